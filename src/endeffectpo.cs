/*
 * Each frame, returns this pooled object to ObjectPoolManager once it sits 2 units below the
 * object tagged "ppppp". It plays psClip when its particles hit a "danger" object and
 * effectsound.soundban is 1.
 */
using UnityEngine;

public class endeffectpo : MonoBehaviour {
	public AudioClip psClip;
	GameObject player;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("ppppp");
	}
	
	// Update is called once per frame
	void Update () {
		// With the player at y = 10, the object is freed at y = 8 or lower.
		if (gameObject.transform.position.y <= player.transform.position.y - 2) {
			Singleton<ObjectPoolManager>.Instance.Free(gameObject);
		}

	}

	void OnParticleCollision (GameObject other)
	{
		if (other.gameObject.CompareTag ("danger")) {
			
			if (effectsound.soundban==1) {
				GetComponent<AudioSource>().clip = psClip;
				GetComponent<AudioSource>().Play ();
				
			}
			
		}
	}
}

using UnityEngine;

public class charecterenned : MonoBehaviour {
	public AudioClip psClip;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnBecameInvisible()
	{

	}

	void OnParticleCollision (GameObject other)
	{
		// Plays only for hits on objects tagged "danger", and only when effectsound.soundban
		// equals 1.
		if (other.gameObject.CompareTag ("danger")) {
			
			if (effectsound.soundban==1) {
				GetComponent<AudioSource>().clip = psClip;
				GetComponent<AudioSource>().Play ();
				
			}
			
		}
	}

}

/*
 * Moves this object to the player and replays the line particle effect, after clearing its old
 * particles.
 */
using UnityEngine;

public class linepasseffect : MonoBehaviour {

	public ParticleSystem lineeffect;

	public GameObject player;
	// Use this for initialization
	void Start () {
	
	}
	
	public void effectpoint () {
		lineeffect.Clear ();
		gameObject.transform.position = player.transform.position;
		lineeffect.Play ();
	}
}

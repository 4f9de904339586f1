/*
 * Sound toggle: cc is 1 for sound on and -1 for muted, loaded from "startcc", with a missing key's
 * 0 read as 1. A click flips the sign, shows or hides the ban sprite, mutes or unmutes mute1's
 * AudioSource and stores cc. Update reapplies the state every frame.
 */
using UnityEngine;

public class soundui : MonoBehaviour {
	public GameObject ban;
	public GameObject mute1;
	private float cc;


	// Use this for initialization
	void Start () {
		cc = PlayerPrefs.GetFloat ("startcc");
		if (cc == 0f) {
			cc = 1f;	
		}

		if (cc == 1) {
			ban.GetComponent<Renderer> ().enabled = false;
			mute1.GetComponent<AudioSource> ().mute = false;
		}
		if (cc == -1) {
			ban.GetComponent<Renderer> ().enabled = true;
			mute1.GetComponent<AudioSource> ().mute = true;
		}

	}

	// Update is called once per frame
	void Update () {
		if (cc == 1) {
			ban.GetComponent<Renderer> ().enabled = false;
			mute1.GetComponent<AudioSource> ().mute = false;
		}
		if (cc == -1) {
			ban.GetComponent<Renderer> ().enabled = true;
			mute1.GetComponent<AudioSource> ().mute = true;
		}
	}



	void OnMouseDown(){
		// Multiplying by -1 turns 1 into -1 and -1 into 1.
		cc = cc * -1f;
		if (cc == -1) {
			ban.GetComponent<Renderer> ().enabled = true;
			mute1.GetComponent<AudioSource> ().mute = true;
		} else {
			ban.GetComponent<Renderer> ().enabled = false;
			mute1.GetComponent<AudioSource> ().mute = false;
		}

		// PlayerPrefs.Save is not called here, so the value reaches disk when Unity writes prefs,
		// for example on quit.
		PlayerPrefs.SetFloat ("startcc", cc);

	}
}

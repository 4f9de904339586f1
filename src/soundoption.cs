using UnityEngine;
using System.Collections;
using DG;
using DG.Tweening;

/// <summary>
/// Plays one of two clips when the option panel opens and closes, driven by the static optionstate
/// flag rather than by menu events.
/// </summary>
public class soundoption : MonoBehaviour {
public static int optionstate;
public AudioClip SopClip = null;
public AudioClip SopClip1 = null;
	// Use this for initialization
	void Start () {
	
		optionstate = 1;

		StartCoroutine (soundop ());

	}
	
	void OnMouseDown () {
		Singleton<menu>.Instance.option1 ();
		sigle.optionopen = true;

		optionstate = 2;

	}

	private IEnumerator soundop(){
		while (true) {
		
			// optionstate 2 means opened; soundop waits for it, then soundop1 waits for the close and
			// returns here, so every open and close plays one clip.
			if (optionstate == 2) {
				if (effectsound.soundban == 1f) {
					GetComponent<AudioSource> ().clip = SopClip;
					GetComponent<AudioSource>().Play ();
				
				}

				yield return StartCoroutine (soundop1 ());

		}
			yield return null;
		}
	}
	private IEnumerator soundop1(){
		while (true) {
			if (optionstate == 1) {
				if (effectsound.soundban == 1f) {
					GetComponent<AudioSource> ().clip = SopClip1;
					GetComponent<AudioSource>().Play ();
				
				}
				yield break;
			}
		yield return null;
	}

}

}

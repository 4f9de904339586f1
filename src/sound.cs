using UnityEngine;

/// <summary>
/// Plays the score clip while effect sound is on.
/// </summary>
public class sound : Singleton<sound> {
	public AudioClip scoreClip;

	public void scoresound () {
		if (effectsound.soundban == 1) {
			GetComponent<AudioSource> ().clip = scoreClip;
			GetComponent<AudioSource> ().Play ();
		}
	}
}

using UnityEngine;

/// <summary>
/// Rewrites the text only when the score changes, avoiding a string allocation each frame.
/// </summary>
public class starscore : MonoBehaviour {
	public int nscore;
	public int oldScore;
	public TextMesh scoretext;

	// Use this for initialization
	void Start () {
		nscore = sigle.selectedpointttt;
		// Starting at 0 while the text is already set means a first score of 0 needs no update.
		oldScore = 0;
		scoretext.text = sigle.selectedpointttt.ToString ();
	}
	void Update(){
		nscore = sigle.selectedpointttt;

		if (nscore != oldScore) {
			scoretext.text = sigle.selectedpointttt.ToString ();
			oldScore = nscore;

		}
	}

}

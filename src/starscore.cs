/*
 * Shows sigle.pointtotal in a TextMesh and rewrites the text only on frames where the total
 * differs from the last one shown.
 */
using UnityEngine;

public class starscore : MonoBehaviour {
	public int nscore;
	public int oldScore;
	public TextMesh scoretext;

	// Use this for initialization
	void Start () {
		nscore = sigle.pointtotal;
		oldScore = 0;
		scoretext.text = sigle.pointtotal.ToString ();
	}
	void Update(){
		nscore = sigle.pointtotal;

		if (nscore != oldScore) {
			scoretext.text = sigle.pointtotal.ToString ();
			oldScore = nscore;

		}
	}

}

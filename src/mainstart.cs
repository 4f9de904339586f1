/*
 * Start button: a click sets the static optionoff to 2, restarts the camera and both trails, and
 * closes the option menu. It then sets the sigle start and pause flags from shopout.shopgouting,
 * and either enters mission mode or shows the hyper particle.
 */
using UnityEngine;
using DG;
using DG.Tweening;

public class mainstart : MonoBehaviour {
	public static int optionoff;
	public bool misionstart;
	public int missionnumber;
	public GameObject hyperparticle;
	public static int nextmissionnumber;
	public GameObject score;
	// Use this for initialization

	void Start () {

		optionoff = 1;

		if (hyperparticle != null) {
			hyperparticle.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown() {
		optionoff = 2;
		Singleton<cameramove>.Instance.camerastart ();
		Singleton<trail>.Instance.trailrestart ();
		Singleton<trailll>.Instance.trailrestart2 ();
		Singleton<menu>.Instance.option2 ();

		// A shopgouting of 2 gives mainstart 1 and a shopgouting of 1 gives mainstart 2; any other
		// value leaves sigle unchanged.
		if (shopout.shopgouting == 2f) {
			sigle.mainstart = 1;
			sigle.mainpause = 2;
		}
		if (shopout.shopgouting == 1f) {
			sigle.mainstart = 2;
			sigle.mainpause = 2;
		
		}

		// In mission mode it hides the score object and copies this button's missionnumber to
		// generater. Otherwise it shows hyperparticle, but only if one is assigned.
		if (misionstart) {
			score.SetActive (false);
			sigle.mission = true;
			generater.missionnumber = missionnumber;
		} else if (hyperparticle != null) {
			hyperparticle.SetActive (true);
		}
}

}

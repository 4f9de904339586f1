/*
 * nextgo runs a coroutine with the same start steps as mainstart's click: set optionoff, start the
 * camera, close the options and set the sigle flags from shopout.shopgouting. When misionstart is
 * set, it also enters mission mode and advances generater.missionnumber by one.
 */
using UnityEngine;
using System.Collections;

public class nextmission : MonoBehaviour {
	public GameObject cameraposion;
	public static int optionoff;
	public bool misionstart;
	public int missionnumber;
	public static int nextmissionnumber;
	public GameObject missiongage;
	// Use this for initialization
	void Start () {
	
	}
	

	public void nextgo(){
		StartCoroutine (missionnext());
	}

	IEnumerator missionnext(){
		yield return StartCoroutine (gonext ());

		while (true) {
			yield return null;
		}

	}

	IEnumerator gonext(){
		
		// Reads the current number before the increment below, so 3 becomes 4.
		missionnumber = generater.missionnumber;

		// This is nextmission's own static, separate from mainstart.optionoff.
		optionoff = 2;
		Singleton<cameramove>.Instance.camerastart ();
		Singleton<menu>.Instance.option2 ();

		if (shopout.shopgouting == 2f) {
			sigle.mainstart = 1;
			sigle.mainpause = 2;
		}
		if (shopout.shopgouting == 1f) {
			sigle.mainstart = 2;
			sigle.mainpause = 2;

		}

		if (misionstart) {
			sigle.mission = true;
			generater.missionnumber = missionnumber +1;
		}
		yield return null;
	}
}

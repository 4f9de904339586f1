/*
 * One-more-restart button: Start loads "adreward" from PlayerPrefs. A click saves the tail
 * settings, sets the returnbuttun, deadline and cameramove flags, stores 2 under "adreward", hides
 * the game-over menu and calls Planeteffectout.
 */
using UnityEngine;
using DG;
using DG.Tweening;
public class onemorerestartad : MonoBehaviour {
	public static int onemorerestartposition;
	// Use this for initialization
	void Start () {

		onemorerestartposition = PlayerPrefs.GetInt ("adreward");
		Debug.Log (onemorerestartposition + "start");


		// GetInt returns 0 for a missing key, so a first run reads as 1; after a click, the stored
		// 2 carries across sessions.
		if (onemorerestartposition == 0) {
			onemorerestartposition = 1;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		PlayerPrefs.SetFloat ("tailtime", paticle.lifetimep);
		PlayerPrefs.Save ();
		PlayerPrefs.SetFloat ("tailmit", paticle.mratep);
		PlayerPrefs.Save ();
		PlayerPrefs.SetFloat("taillong",paticle.sspidin);
		PlayerPrefs.Save ();
		returnbuttun.fgi = 2;
		returnbuttun.fgg = 2;
		returnbuttun.fgpaticle = 2;


		deadline.fgn = 1;

		cameramove.ccc = 2;
		onemorerestartposition = 2;

		PlayerPrefs.SetInt ("adreward", onemorerestartposition);
			Singleton<menu>.Instance.remenu ();
			Singleton<FauxGravityBody>.Instance.Planeteffectout ();


	}
}

/*
 * Restart button: a click saves the three tail-particle settings from paticle's statics to
 * PlayerPrefs, resets the controlv3 values, deadline.fgn and Time.timeScale, and then calls
 * sigle.restart.
 */
using UnityEngine;
using DG;
using DG.Tweening;

public class menubuttun : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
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
		
		
		controlv3.pangle = 3f;
		Debug.Log ("time");
	
		PlayerPrefs.Save ();
		deadline.fgn = 1;
		// Undoes the 0 that menu.stopmenu sets, before the restart runs.
		Time.timeScale = 1;
		controlv3.during = 2;
		controlv3.pangle = 3f;
		sigle.restart ();




	}
}

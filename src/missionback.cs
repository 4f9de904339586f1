/*
 * Leaves the mission screen on click: shows the upper UI, hides the mission UI and eases
 * camaramissionp back to local (0, -0.22, 0.33) in 1 s.
 */
using UnityEngine;
using DG;
using DG.Tweening;



public class missionback : MonoBehaviour {
public GameObject camaramissionp;
	public GameObject UpUi;
	public GameObject missionui;
	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown (){

		backM ();
	
	}

	void backM (){
		UpUi.SetActive (true);
		missionui.SetActive (false);
		iTween.MoveTo(camaramissionp, iTween.Hash("position",new Vector3 (0, -0.22f, 0.33f),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 1f));
	}
}

/*
 * Opens the mission screen on click: hides the upper UI, shows the mission UI and eases the camera
 * holder to local (0, 4.63, 0) in 1 s.
 */
using UnityEngine;
using DG;
using DG.Tweening;



public class missionstart : MonoBehaviour {

	public GameObject UpUi;
	public GameObject missionui;
	public GameObject camaramissionp;
	public controlv3 controlclass;
	// Use this for initialization
	void Start () {
		// Each scene load starts outside mission mode, with the mission UI hidden until startM
		// runs.
		sigle.mission = false;
		missionui.SetActive (false);
	}

	void OnMouseDown (){

		startM ();

	}

	public void startM (){

		UpUi.SetActive (false);
		missionui.SetActive (true);
		iTween.MoveTo(camaramissionp, iTween.Hash("position",new Vector3 (0, 4.63f, 0),"islocal",true,"movetopath",false,"easetype",iTween.EaseType.easeInOutExpo, "time", 1f));
	}
}

using UnityEngine;
using DG.Tweening;

public class auto : MonoBehaviour {

		
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Must be called to refresh; checkmouse is true only while controlv3.distance is below 3.
	/// </summary>
	public void automove(){
		if (controlv3.distance<3) {
			controlv3.checkmouse = true;
		} else
			controlv3.checkmouse = false;
	}
}

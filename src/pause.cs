using UnityEngine;

public class pause : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Resumes from pause: restores time and sets gravity to -10.
	/// </summary>
	void OnMouseDown(){
		UnityEngine.Debug.Log ("time");
		startcharecter.timezerocall = 1;
		Singleton<menu>.Instance.stopmenu2 ();
		startcharecter.timezero = 1;
		Time.timeScale = 1;
		FauxGravityAttractor.gravity = -10f;
	}
}

using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	float time;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Accumulates seconds across frames in which the component is enabled.
		time+=Time.deltaTime;
		Debug.Log (">>>>>>>>>>>>>>delta"+time);
		
	}
}

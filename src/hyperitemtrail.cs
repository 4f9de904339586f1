using UnityEngine;

/// <summary>
/// Callbacks are empty; the class adds nothing beyond its Singleton base.
/// </summary>
public class hyperitemtrail : Singleton<hyperitemtrail> {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * While the object tagged ppppp is between heights 5.6 and 13, keeps this object 0.55 below it,
 * with x and z fixed at their start values.
 */
using UnityEngine;

public class guide : MonoBehaviour {
	private Vector3 guidep;

	void Start () {
		guidep = transform.position;
		
	}
	
	
	void Update () {
		if(GameObject.FindWithTag("ppppp").transform.position.y>=5.6f)
		{
			if(GameObject.FindWithTag("ppppp").transform.position.y<=13)
			{
				Debug.Log("guide");
				guidep.y = GameObject.FindWithTag("ppppp").transform.position.y-0.55f;
				transform.position = guidep;
				
				
				
			}
		}
	}
}

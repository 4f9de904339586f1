/*
 * Two coroutines share the static tscheck: tsstar sets it on a mouse press and tsstar2 clears it
 * on release. While it is set, tsstar2 applies a relative force of (2, 30, 0) every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class testmove : MonoBehaviour {
	
	public static bool tscheck;
	void Start () {
		
		StartCoroutine(tsstar());
		StartCoroutine(tsstar2());
	}
	IEnumerator tsstar()
	{
		while(true)
		{
			if(Input.GetMouseButtonDown(0))
			{
				tscheck = true;
				yield return null;
			}
			yield return null;
		}
	}
	IEnumerator tsstar2()
	{
		while(true)
		{
			if(tscheck)
			{
				Debug.Log("dddd");
				GetComponent<Rigidbody>().AddRelativeForce(2,30,0);
				
				
			}
			if(Input.GetMouseButtonUp(0))
			{
				tscheck = false;
			}
			yield return null;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}

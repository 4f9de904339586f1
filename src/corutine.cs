/*
 * Logs as the player climbs: a() waits until y reaches 3 times ad, raises ad and runs Do(), which
 * prints until y is at least 4, then starts a() again nested inside itself.
 */
using UnityEngine;
using System.Collections;

public class corutine : MonoBehaviour {
public GameObject player;
public float ad;
	// Use this for initialization
	void Start () {
		ad = 1;
		StartCoroutine (a());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator a () 

	
	{

		while (true) { 
			
			// With ad starting at 1 the thresholds are 3, 6, 9 and so on.
			if (player.transform.position.y >= 3 * ad) 
			{	
				ad = ad + 1;
					Debug.Log ("over"); 
				
				yield return StartCoroutine (Do ());
				
			} else 
			{
				Debug.Log ("start");
				yield return null;
			}
			
		}

	}

	IEnumerator Do()
	{
		while (true) {
			if (player.transform.position.y >= 4) 
			{
				print ("1"); 
				yield return StartCoroutine (a ());
			} 
		else
			{
				print ("2"); 
			yield return null;
				}
		}

	}
}

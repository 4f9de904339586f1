using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the obstacle back and forth between its start x and 3 units past it, at a speed of 3.5 per
/// second.
/// </summary>
public class move : MonoBehaviour {
	private Vector3 start1;
	// Use this for initialization
	void Start () {
		start1 = transform.localPosition;
		StartCoroutine (ove ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator ove(){
		while (true) {
			
	
		// Moves left until it reaches the start x.
		transform.Translate (Vector3.left * 5f * Time.deltaTime *0.7f);
			if (transform.localPosition.x - start1.x <= 0) {
				// ove2 returns here at the far turn.
				yield return StartCoroutine (ove2 ());
			}


			yield return null;
		}
	}
	IEnumerator ove2(){
		while (true) {
			
			transform.Translate (Vector3.left * 5f * Time.deltaTime *-0.7f);
			// Turns back once it is 3 units from the start.
			if (transform.localPosition.x - start1.x >= 3f) {
				yield break;
			}


			yield return null;
		}
	}



	/// <summary>
	/// Touching the player ends the game.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag("ppppp")) {
			sigle.GameOver = true;
		}
	
}
}

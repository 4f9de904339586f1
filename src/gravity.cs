/*
 * Gives the rigidbody one random push at start, then runs a coroutine every frame that logs "over"
 * while returnbuttun.fga is 2.
 */
using UnityEngine;
using System.Collections;



public class gravity : MonoBehaviour {
	public Vector3 gra;
	private float deadlineover;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its max, so x is -3 to 2 and y is 9 to 15, with z 0.
		gra = new Vector2(Random.Range(-3,3),Random.Range(9,16));
		GetComponent<Rigidbody> ().AddForce(gra);
		StartCoroutine (brak1 ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator brak1(){
		while(true){

			deadlineover = transform.position.y + 2f;

			if (GameObject.FindWithTag ("ppppp").transform.position.y >= deadlineover) {


			}
			if (returnbuttun.fga == 2) {
				Debug.Log ("over");
			}


			yield return null;
		}



	}



}

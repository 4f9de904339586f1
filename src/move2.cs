/*
 * Spins the object about its forward axis every frame at speed a with a random sign, and pauses
 * while controlv3.checkhyper is true.
 */
using UnityEngine;
using System.Collections;

public class move2 : MonoBehaviour {
	public float a;
	public static int spinm;
	public float spinnm;

	Transform playerp;

	// Use this for initialization
	void Start () {
		playerp = GameObject.FindGameObjectWithTag ("main").GetComponent<Transform> ();

		// Integer Random.Range(1, 3) gives 1 or 2, which map to +1 or -1. spinm is static, so the
		// last instance to start overwrites it, while each spinnm keeps its own sign.
		spinm = Random.Range (1, 3);
		if (spinm == 1) {
			spinm = 1;
		}
		if (spinm == 2) {
			spinm = -1;
		}


		// For example, a = 90 and a sign of -1 give -90 degrees per second.
		spinnm = a * spinm;
	}

	IEnumerator spinstart(){
		while (true) {

		
			if (gameObject.transform.position.y + 4 <= playerp.position.y) 
				yield break;

			if (!controlv3.checkhyper) {
				transform.Rotate (Vector3.forward * Time.deltaTime * spinnm);
			}

			yield return null;
		}
	}
	// Update is called once per frame
	void Update () {
		if (!controlv3.checkhyper) {
			transform.Rotate (Vector3.forward * Time.deltaTime * spinnm);
		}
	}
}

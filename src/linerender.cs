/*
 * Each frame it draws a two-point line from this object to other at sorting order 101, and tiles
 * the texture ten times per world unit of length.
 */
using UnityEngine;

public class linerender : MonoBehaviour {

	LineRenderer lineren;
	public GameObject other;
	public Material[]mat;
	private float distance;
	// Use this for initialization
	void Start () {
		lineren = GetComponent<LineRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		lineren.sortingOrder = 101;
		distance = Vector3.Distance (transform.position, other.transform.position);
		lineren.SetPosition (0, transform.position);
		lineren.SetPosition (1, other.transform.position);
		// For example, a length of 0.5 gives a horizontal tiling of 5.
		GetComponent<LineRenderer> ().material.mainTextureScale = new Vector2 (10f * distance, 1f);
	}
}

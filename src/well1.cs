/*
 * Singleton whose Start sets the static mouseban1 to 1, places the object at local x
 * cameramove.resolutioncontrolposition2, y 0.68, z 10, and caches camaraview's Camera.
 */
using UnityEngine;

public class well1 : Singleton<well1> {
	public static int mouseban1;
	public GameObject welll;

	public GameObject camaraview;
	private	Camera camerazoom;
	public float csize;



	// Use this for initialization
	void Start () {
		mouseban1 = 1;
		transform.localPosition = new Vector3(cameramove.resolutioncontrolposition2,0.68f,10);

		// GetComponent returns null if camaraview has no Camera.
		camerazoom = camaraview.GetComponent<Camera>();
	}


	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag("ppppp")) {
		
		}
	}
	void OnTriggerExit(Collider other){
		if (other.gameObject.CompareTag("ppppp")) {
		}
	}
}

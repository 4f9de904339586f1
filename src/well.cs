/*
 * Singleton whose Start sets the static mouseban to 1, places the object at local x
 * cameramove.resolutioncontrolposition, y 1.2, z 10, and caches camaraview's Camera.
 */
using UnityEngine;

public class well : Singleton<well> {
	public GameObject welll1;
	public static int mouseban;
	public GameObject camaraview;
	public float csize;
private	Camera camerazoom;



	// Use this for initialization
	void Start () {
		mouseban = 1;
		transform.localPosition = new Vector3(cameramove.resolutioncontrolposition,1.2f,10);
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

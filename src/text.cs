using UnityEngine;

public class text : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {

        // The layer name and order let this renderer draw above sprites that sit on lower sorting
        // layers.
        GetComponent<Renderer>().sortingLayerName = "cccc";
        GetComponent<Renderer>().sortingOrder = 200;
    }
	
	// Update is called once per frame
	void Update ()
    {

	}
}

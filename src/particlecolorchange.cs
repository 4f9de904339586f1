using UnityEngine;

public class particlecolorchange : MonoBehaviour {
	private ParticleSystem pcolor;
	// Use this for initialization
	void Start () {
		// Copies the colour at spawn only; later colorseting changes don't apply.
		gameObject.GetComponent<ParticleSystem>().startColor = FauxGravityBody.colorseting;
	}
	
	// Update is called once per frame
	void Update () {

	}


}

using UnityEngine;

public class roundpaticle : MonoBehaviour {
    ParticleSystem roundparticle;
    // Use this for initialization
    void Start () {
        roundparticle = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
        // Copied every frame, so a change to colorseting reaches newly emitted particles at once.
        roundparticle.startColor = FauxGravityBody.colorseting;
	}
}

/*
 * Ensures the persistent IGAWPlugin object exists as soon as this component wakes.
 */
using UnityEngine;

public class crosspromotion : MonoBehaviour {
    public IGAWBootstrap igawclass;
    // Use this for initialization
    void Awake () {
        IGAWBootstrap.Setup();
    }
	
	void Start () {
        
    }
}

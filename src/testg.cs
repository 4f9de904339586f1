/*
 * Mouse-driven test. A press sets gra, sets gravity to 7 and sets the velocity to 4 along the
 * body's left. Each release lowers gasok by 0.05 and sets gravity to -7 + gasok, so the third
 * release gives -7.15.
 */
using UnityEngine;

public class testg : MonoBehaviour {
	float gasok;
	// Use this for initialization
	void Start () {
		GetComponent<Rigidbody>().velocity = new Vector3 (0,3,0);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
     	{
 				FauxGravityBody.gra = true;
                FauxGravityAttractor.gravity = 7;
                GetComponent<Rigidbody>().velocity = transform.right * -4;
      	}
          if(Input.GetMouseButtonUp(0))
         {
               gasok = gasok-0.05f;
               FauxGravityAttractor.gravity = -7;
               FauxGravityAttractor.gravity += gasok;

               Debug.Log(FauxGravityAttractor.gravity);
               Debug.Log(gasok);
         }
	}
}

/*
 * Every frame, points this object's up axis along the velocity of the object tagged ppppp while
 * that object is at height 7.8 or above, and resets its local rotation below that height.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rotation : MonoBehaviour {
    Rigidbody rigi;
    Transform positiony;
    rotation rota;
	// Use this for initialization
	void Start () {
        rota = GetComponent<rotation>();
        positiony = GameObject.FindWithTag("ppppp").transform;
        rigi = GameObject.FindWithTag("ppppp").GetComponent<Rigidbody>();
        StartCoroutine(rotationstart());
      
    }
	
	// Update is called once per frame
	void Update () {
       
    }

  

    IEnumerator rotationstart()
    {
        // The loop never ends on its own, so it runs until this object is deactivated or
        // destroyed.
        while (true) {

           
            if (positiony.position.y >= 7.8f)
            {
                transform.up = rigi.velocity;
            }
            else {
                transform.localRotation = Quaternion.identity;

            }

            

            yield return null;
        }
       
    }

}

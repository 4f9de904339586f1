/*
 * Shows the trail chosen from traillist by path.cchack once the player tagged "ppppp" reaches y
 * 7.2, starting on its own in Start after setting controlv3.pangle to 1. traile then reads pangle
 * each frame. A value of 2 detaches the chosen object at controlv3.endposition, 3 clears the trail
 * and reparents it to the player, and 1 follows the player with tariltime as the trail length.
 */
using UnityEngine;
using System.Collections;

public class trailon : MonoBehaviour {
    public GameObject[] traillist;
    private TrailRenderer trai;
    private Transform playertrailpostion;

   public float tariltime;

	// Use this for initialization
	void Start ()
    {
        // The cast truncates toward zero, so a cchack of 1.9 selects entry 1; the value must index
        // inside traillist.
        trai = traillist[(int)path.cchack].GetComponent<TrailRenderer>();
        playertrailpostion = GameObject.FindWithTag("ppppp").transform;
        controlv3.pangle = 1;

        StartCoroutine(trailestart());
    }
	
	// Update is called once per frame
	void Update ()
    {
     
	}
    IEnumerator trailestart()
    {
        playertrailpostion = GameObject.FindWithTag("ppppp").transform;
        trai = traillist[(int)path.cchack].GetComponent<TrailRenderer>();



        while (true)
        {   trai.enabled = false;
            if (playertrailpostion.position.y >= 7.2f)
            {
                // traile loops forever, so this poll stays suspended here once the height is
                // reached.
                yield return StartCoroutine(traile());
            }
       
          
            yield return null;
        }
    }
    IEnumerator traile()
    {
        playertrailpostion = GameObject.FindWithTag("ppppp").transform;
        trai = traillist[(int)path.cchack].GetComponent<TrailRenderer>();
        trai.enabled = true;
        while (true)
        {
      
            if (controlv3.pangle == 2)
            {

                // The object is looked up by the current cchack each frame, while trai is the
                // renderer fetched on entry to traile.
                traillist[(int)path.cchack].transform.parent = null;
                traillist[(int)path.cchack].transform.position = controlv3.endposition;




            }
            if (controlv3.pangle == 3)
            {
                trai.time = 0;

                traillist[(int)path.cchack].transform.position = playertrailpostion.position;
                traillist[(int)path.cchack].transform.parent = playertrailpostion;




            }
            if (controlv3.pangle == 1)
            {
                traillist[(int)path.cchack].transform.position = playertrailpostion.position;
                trai.time = tariltime;

            }



            yield return null;
        }
    }
}

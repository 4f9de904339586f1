/*
 * Drives a TrailRenderer that stays hidden until trailrestart2 is called and the player tagged
 * "ppppp" reaches y 7.2. starttrail then reads controlv3.pangle each frame. A value of 2 detaches
 * the object and parks it at controlv3.endposition, 3 clears the trail and reparents it to the
 * player, and 1 follows the player with tariltime as the trail length.
 */
using UnityEngine;
using System.Collections;

public class trailll : Singleton<trailll>
{
    private TrailRenderer traiww;
    private Transform playertrailpostionww;

   public float tariltime;

	// Use this for initialization
	void Start ()
    {
        traiww = GetComponent<TrailRenderer>();
        traiww.enabled = false;
        playertrailpostionww = GameObject.FindWithTag("ppppp").transform;



      
    }
    public void trailrestart2()
    {
        traiww = GetComponent<TrailRenderer>();

        // The trail coroutines never end, so the running ones stop before a fresh one starts.
        StopAllCoroutines();
        StartCoroutine( trailestart22());
    }

    IEnumerator trailestart22()
    {
        traiww = GetComponent<TrailRenderer>();
        traiww.enabled = false;
        // A time of zero clears trail points left from a previous run.
        traiww.time = 0;

     
        while (true)
        {

            if(playertrailpostionww.position.y >=7.2f)
            {
                // starttrail loops forever, so this poll suspends here and the 7.2 check is not
                // made again until the next restart.
                yield return StartCoroutine(starttrail());
            }
           
            yield return null;
           
        }



         


        
    }
    IEnumerator starttrail()
    {
        traiww.enabled = true;
        while (true)
        {
      
            if (controlv3.pangle == 2)
            {

                transform.parent = null;
                transform.position = controlv3.endposition;




            }
            if (controlv3.pangle == 3)
            {
                traiww.time = 0;

                transform.position = playertrailpostionww.position;
                transform.parent = playertrailpostionww;




            }
            if (controlv3.pangle == 1)
            {
                transform.position = playertrailpostionww.position;
                traiww.time = tariltime;

            }



            yield return null;
        }
    }

   

   
}

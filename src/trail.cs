using UnityEngine;
using System.Collections;

/// <summary>
/// The trail stays hidden until the tagged player climbs to y 7.2. After that, it follows the phase
/// in controlv3.pangle.
/// </summary>
public class trail : Singleton<trail>
{
    private TrailRenderer trai;
    private Transform playertrailpostion;

   public float tariltime;

	// Use this for initialization
	void Start ()
    {
        trai = GetComponent<TrailRenderer>();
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
        // Start sets these fields the same way, so that trailrestart can be called without Start
        // running again.
        trai = GetComponent<TrailRenderer>();
        playertrailpostion = GameObject.FindWithTag("ppppp").transform;
        controlv3.pangle = 1;

        while (true)
        {   trai.enabled = false;
            // The disable at the top of the loop keeps the trail hidden for every frame that the
            // player is below 7.2.
            if (playertrailpostion.position.y >= 7.2f)
            {
                yield return StartCoroutine(traile());
            }
       
          
            yield return null;
        }
    }

    public void trailrestart()
    {
        trai = GetComponent<TrailRenderer>();

        // The running coroutines never end, so they stop first and only the new one drives the
        // renderer.
        StopAllCoroutines();
        StartCoroutine(trailestart());
    }
    IEnumerator traile()
    {
        trai.enabled = true;
        // This loop never exits, which means the outer coroutine never resumes once the trail is
        // shown.
        while (true)
        {
      
            if (controlv3.pangle == 2)
            {

                // In phase 2 the trail is detached and left at the end position, so its tail stays
                // behind.
                transform.parent = null;
                transform.position = controlv3.endposition;




            }
            if (controlv3.pangle == 3)
            {
                // Setting the time to 0 clears the existing trail before it reparents to the
                // player. This stops a streak from being drawn across the jump.
                trai.time = 0;

                transform.position = playertrailpostion.position;
                transform.parent = playertrailpostion;




            }
            if (controlv3.pangle == 1)
            {
                transform.position = playertrailpostion.position;
                // In phase 1 the trail length comes from trailtime.trailpower, not from this
                // component's own field.
                trai.time = trailtime.trailpower;

            }



            yield return null;
        }
    }
}

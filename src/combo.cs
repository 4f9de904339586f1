/*
 * Watches the player tagged "ppppp" and, once it climbs above 13.5, records the height of the
 * enemy that FauxGravityBody.FindClosestEnemy returns. watchenemy then checks that enemy every
 * frame and logs when it rises above the recorded height. Since watchenemy never returns,
 * watchheight stays suspended from then on.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class combo : MonoBehaviour
{
    // Use this for initialization
    float y;

    GameObject player1;
    FauxGravityBody hyperbodyf;
    Transform hyperbodyf1;
    float yhyper;

    void Start()
    {
        player1 = GameObject.FindGameObjectWithTag("ppppp");

        StartCoroutine(watchheight());

        y = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator watchheight()
    {
        while (true)
        {
            if (player1.transform.position.y >13.5f)
            {
               
                yield return StartCoroutine(watchenemy());
            }
            // y stays 0, so this branch runs once yhyper, which only watchenemy sets, is above
            // zero.
            if(yhyper > y)
            {
               
                yield return StartCoroutine(watchenemy());
            }
            yield return null;
        }
    }
    IEnumerator watchenemy()
    {
        yhyper = GameObject.FindGameObjectWithTag("ppppp").GetComponent<FauxGravityBody>().FindClosestEnemy().transform.position.y;
        hyperbodyf = player1.GetComponent<FauxGravityBody>();
        hyperbodyf1 = hyperbodyf.FindClosestEnemy().transform;
        while (true)
        {

            if (yhyper < hyperbodyf1.position.y)
            {
                Debug.Log("gggggggggggggggggggggggggggggg");
            }
            yield return null;
        }
    }
}

/*
 * Fixed box-collider obstacle that does not move or return itself to the pool. It only reacts to
 * controlv3.hyper and to the tagged player. Hyper 2 makes the collider a trigger, so a touch only
 * spawns a pooled effect at its position. Hyper 1 makes it solid, so a hit saves the score, halves
 * the particle settings and ends the round.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

/// <summary>
/// Variant with a box collider that never moves or recycles itself; it only reacts to player
/// contact.
/// </summary>
public class deadline2 : MonoBehaviour
{
    private Vector3 endposition;
    public static int fgn = 1, fge = 1;

    private Vector3 h;
    public GameObject endd;

    private BoxCollider shphetc;

    private float deadlineover;

    // Use this for initialization
    void Start()
    {
        fgn = 1;
        fge = 1;
        // Cached once here; Update flips this same collider between trigger and solid every frame.
        shphetc = gameObject.GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {

        // Any hyper value other than 1 or 2 leaves the last trigger setting in place.
        if (controlv3.hyper == 2f)
        {
            shphetc.isTrigger = true;
        }
        if (controlv3.hyper == 1f)
        {
            shphetc.isTrigger = false;
        }

    }

    /// <summary>
    /// Polls every half second until wow3 equals exactly 100, then unlocks achievement 4 and stops.
    /// </summary>
    IEnumerator achviedead()
    {
        while (true)
        {
            if (GPGDemo.wow3 == 100)
            {
                GPGDemo.Instance.Unlockachive4();
                break;
            }
            yield return new WaitForSeconds(.5f);
        }
    }

    private void OnTriggerEnter(Collider other) {

        if (other.gameObject.CompareTag("ppppp")){
            endposition = gameObject.transform.position;

            GameObject obj = ObjectPoolManager.Instance.Get("planeteffect");
            obj.transform.position = endposition;
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (controlv3.hyper == 1f)
        {

            if (other.gameObject.CompareTag("ppppp"))
            {
                // The score is raised by one before it is saved, and gamepoint is reset to 0 once
                // the round has been reported.
                sigle.gamepoint++;
                PlayerPrefs.SetInt("score", sigle.gamepoint);
                // Each particle value loses half of itself: a lifetime of 10 becomes 5.
                paticle.lifetimep -= paticle.lifetimep * 0.5f;
                paticle.mratep -= paticle.mratep * 0.5f;
                paticle.sspidin -= paticle.sspidin * 0.5f;



                hiscore.Instance.hiscoree();
                if (GPGDemo.wow3 != 100)
                {
                    // Starting from 0, five hits take wow3 through 20, 40, 60 and 80 to 100, after
                    // which this block is skipped.
                    GPGDemo.wow3 += 20;
                    PlayerPrefs.SetFloat("achive1wow", GPGDemo.wow3);
                    GPGDemo.Instance.Unlockachive4();
                }
                controlv3.deadd();
                GPGDemo.Instance.OnAddScoreToLeaderBorad();
                sigle.gamepoint = 0;
            }
           
        }
        if (controlv3.hyper == 2f)
        {
            if (other.gameObject.tag == "ppppp")
            {

                // A boost-mode touch clears the game-over flag rather than ending the round.
                sigle.GameOver = false;
            }
        }


    }
}

/*
 * Sphere-collider obstacle whose pooled object carries four registered pieces: child 0 and the
 * first child of each of child 1's first three children. It chases the player while checkhyper1 is
 * set. It is returned to the pool when the player is 800 or more units above it, while
 * returnbuttun.fgi is 2, or on a boost-mode touch, and all four pieces leave ObjectPoolManager.gos
 * each time. A solid hit in normal mode saves the score, halves the particle settings and ends the
 * round.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class deadline5 : MonoBehaviour
{
    Transform player;
    Transform planetp1;
    private SphereCollider shphetc;
    private Vector3 endposition;
    public static int fgn = 1, fge = 1;

    private Vector3 h;
    public GameObject endd;

    private float deadlineover;

    // Use this for initialization
    void Start()
    {
        fgn = 1;
        fge = 1;
        // Needs an object tagged ppppp at start; the distance test and the chase both read this
        // cached transform.
        player = GameObject.FindWithTag("ppppp").transform;
        planetp1 = gameObject.transform;
        shphetc = gameObject.GetComponent<SphereCollider>();
    }

    // Update is called once per frame
    void Update()
    {

        // Hyper 2 makes the collider a trigger so contacts reach OnTriggerEnter; hyper 1 makes it
        // solid for OnCollisionEnter; other values keep the last setting.
        if (controlv3.hyper == 2f)
        {
            shphetc.isTrigger = true;
        }
        if (controlv3.hyper == 1f)
        {
            shphetc.isTrigger = false;
        }

        deadlineover = planetp1.position.y + 800f;
        // Freed at 800 or more below the player; all four pieces are taken out of gos so the pool
        // manager keeps none of them.
        if (deadlineover <= player.position.y)
        {
            ObjectPoolManager.Instance.Free(gameObject);

            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(2).GetChild(0).gameObject);
        }
        if (controlv3.checkhyper1)
        {

            // The step is 0.4 units per frame times Time.timeScale, so at timeScale 0 it stops,
            // and it keeps following after passing the player.
            gameObject.transform.position = Vector3.MoveTowards(
            gameObject.transform.position,
           player.position, 0.4f * Time.timeScale
            );
        }

        // While returnbuttun.fgi stays 2, the obstacle and its four pieces are released every
        // frame whatever its distance.
        if (returnbuttun.fgi == 2)
        {
            ObjectPoolManager.Instance.Free(gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(2).GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Polls every half second until wow3 equals exactly 100, then unlocks achievement 4 and ends.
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
            // The position is read before the object is freed, so the effect spawns at the contact
            // point.
            endposition =transform.position;

            GameObject obj = ObjectPoolManager.Instance.Get("planeteffect");
            obj.transform.position = endposition;

            ObjectPoolManager.Instance.Free(gameObject);
            ObjectPoolManager.Instance.Free(gameObject);
            // Drops the same four pieces as the distance test in Update.
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(2).GetChild(0).gameObject);
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (controlv3.hyper == 1f)
        {

            if (other.gameObject.CompareTag("ppppp"))
            {
                // Saved before gamepoint is reset to 0 at the end of this block.
                PlayerPrefs.SetInt("score", sigle.gamepoint);
                // Each particle value keeps half of itself: a rate of 8 drops to 4.
                paticle.lifetimep -= paticle.lifetimep * 0.5f;
                paticle.mratep -= paticle.mratep * 0.5f;
                paticle.sspidin -= paticle.sspidin * 0.5f;



                hiscore.Instance.hiscoree();
                if (GPGDemo.wow3 != 100)
                {
                    // From 0, five hits take wow3 through 20, 40, 60 and 80 to 100, and then the
                    // block is skipped.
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
            if (other.gameObject.CompareTag("ppppp"))
            {

                // During boost, contact with the player clears the game-over flag rather than
                // ending the round.
                sigle.GameOver = false;
            }
        }


    }
}

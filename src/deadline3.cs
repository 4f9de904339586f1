/*
 * Sphere-collider obstacle that chases the tagged player while controlv3.checkhyper1 is set. It
 * goes back to the pool when the player climbs 800 units above it, when returnbuttun.fgi is 2, or
 * on a boost-mode touch. Each return also takes two pieces out of ObjectPoolManager.gos: child 0
 * and the first grandchild of child 1's first child. A solid hit in normal mode ends the round
 * instead. OnDisable rebuilds the child layout so a reused object comes back whole.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class deadline3 : MonoBehaviour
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
        // Needs an object tagged ppppp in the scene at start; every later distance test and move
        // reads this cached transform.
        player = GameObject.FindWithTag("ppppp").transform;
        planetp1 = gameObject.transform;
        shphetc = gameObject.GetComponent<SphereCollider>();
    }

    // Update is called once per frame
    void Update()
    {

        if (controlv3.hyper == 2f)
        {
            shphetc.isTrigger = true;
        }
        if (controlv3.hyper == 1f)
        {
            shphetc.isTrigger = false;
        }

        deadlineover = planetp1.position.y + 800f;
        // Freed once the player is 800 or more units above it, same rule as deadline.
        if (deadlineover <= player.position.y)
        {
            // The object is freed first, then both of its registered pieces are dropped from gos
            // so the pool manager stops tracking them.
            ObjectPoolManager.Instance.Free(gameObject);

            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
        }
        // Unlike deadline, movement here has no height check, so it follows the player even after
        // passing it.
        if (controlv3.checkhyper1)
        {

            // The step is 0.4 units per frame times Time.timeScale, not per second: at timeScale 0
            // it holds still and at 2 it moves 0.8.
            gameObject.transform.position = Vector3.MoveTowards(
            gameObject.transform.position,
           player.position, 0.4f * Time.timeScale
            );
        }

        // While returnbuttun.fgi stays 2, the obstacle is returned every frame whatever its
        // distance.
        if (returnbuttun.fgi == 2)
        {
            ObjectPoolManager.Instance.Free(gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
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

            // The position is read before Free so the effect appears at the contact point.
            endposition =transform.position;

            GameObject obj = ObjectPoolManager.Instance.Get("planeteffect");
            obj.transform.position = endposition;

            ObjectPoolManager.Instance.Free(gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);

        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (controlv3.hyper == 1f)
        {

            if (other.gameObject.CompareTag("ppppp"))
            {

                // Saved here because gamepoint is reset to 0 at the end of this block.
                PlayerPrefs.SetInt("score", sigle.gamepoint);
                paticle.lifetimep -= paticle.lifetimep * 0.5f;
                paticle.mratep -= paticle.mratep * 0.5f;
                paticle.sspidin -= paticle.sspidin * 0.5f;



                hiscore.Instance.hiscoree();
                // Starting from 0, five hits raise wow3 to 20, 40, 60, 80 and 100; after that the
                // counter stops growing.
                if (GPGDemo.wow3 != 100)
                {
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

                sigle.GameOver = false;
            }
        }


    }
    void OnDisable()
    {
        // The true argument includes inactive children, so pieces hidden during play are switched
        // back on for the next use.
        Transform[] trs = this.GetComponentsInChildren<Transform>(true);
        if (trs != null)
        {
            for (int i = 0; i < trs.Length; i++)
            {
                if (trs[i] != this.transform)
                {
                    trs[i].gameObject.SetActive(true);
                }
            }
            // Puts the first grandchild of child 1 back at local height 1.4, so a reused obstacle
            // starts with that piece in place.
            if( gameObject.transform.GetChild(1).GetChild(0) != null)
            gameObject.transform.GetChild(1).GetChild(0).transform.localPosition = new Vector3(0, 1.4f, 0);
        }
    }
}

/*
 * Sphere-collider obstacle whose pooled object carries three registered pieces: child 0 and the
 * first child of each of child 1's first two children. It chases the player while checkhyper1 is
 * set. It is returned to the pool when the player is 800 or more units above it, while
 * returnbuttun.fgi is 2, or on a boost-mode touch, and the three pieces leave
 * ObjectPoolManager.gos each time. A solid hit in normal mode ends the round.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class deadline6 : MonoBehaviour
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
        // Needs an object tagged ppppp at start; later distance tests and moves read this cached
        // transform.
        player = GameObject.FindWithTag("ppppp").transform;
        planetp1 = gameObject.transform;
        shphetc = gameObject.GetComponent<SphereCollider>();
    }

    // Update is called once per frame
    void Update()
    {

        // Hyper 2 sends player contacts to OnTriggerEnter, hyper 1 to OnCollisionEnter; other
        // values keep the last setting.
        if (controlv3.hyper == 2f)
        {
            shphetc.isTrigger = true;
        }
        if (controlv3.hyper == 1f)
        {
            shphetc.isTrigger = false;
        }

        // Example: player at y = 1000 and obstacle at y = 150 gives 950 and it stays; at y = 200
        // it gives 1000 and is freed.
        deadlineover = planetp1.position.y + 800f;
        if (deadlineover <= player.position.y)
        {
            ObjectPoolManager.Instance.Free(gameObject);

            // After Free, the three registered pieces are removed so the pool manager tracks none
            // of them.
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
        }
        if (controlv3.checkhyper1)
        {

            // Moves 0.4 units per frame times Time.timeScale with no height check, so it follows
            // the player even after passing it.
            gameObject.transform.position = Vector3.MoveTowards(
            gameObject.transform.position,
           player.position, 0.4f * Time.timeScale
            );
        }

        // While returnbuttun.fgi stays 2, this release runs every frame regardless of distance.
        if (returnbuttun.fgi == 2)
        {
            ObjectPoolManager.Instance.Free(gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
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
            // Read before Free so the effect appears at the contact point.
            endposition =transform.position;

            GameObject obj = ObjectPoolManager.Instance.Get("planeteffect");
            obj.transform.position = endposition;

            ObjectPoolManager.Instance.Free(gameObject);
            ObjectPoolManager.Instance.Free(gameObject);
            // Drops the same three pieces as the distance test in Update.
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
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
                // Each value keeps half of itself: a speed of 6 drops to 3.
                paticle.lifetimep -= paticle.lifetimep * 0.5f;
                paticle.mratep -= paticle.mratep * 0.5f;
                paticle.sspidin -= paticle.sspidin * 0.5f;



                hiscore.Instance.hiscoree();
                if (GPGDemo.wow3 != 100)
                {
                    // From 0, five hits take wow3 through 20, 40, 60 and 80 to 100, after which
                    // this block is skipped.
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

                // During boost, contact with the player clears the game-over flag instead of
                // ending the round.
                sigle.GameOver = false;
            }
        }


    }
}

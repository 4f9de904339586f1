using System.Collections;
using Random = UnityEngine.Random;
using UnityEngine;

/// <summary>
/// Obstacle that drifts toward the tagged player while checkhyper1 is set, is handed back to the
/// pool once it lies 800 units or more below the player, and ends the round when it hits the player
/// outside boost mode.
/// </summary>
public class deadline : Singleton<deadline>
{
    Transform player;
    Transform planetp1;
    private SphereCollider shphetc;
    private Vector3 endposition;

    public static int fgn = 1, fge = 1;
    private GPGDemo gps1;

    public static Vector3 h;
    public GameObject endd;

    private SphereCollider myColliders;

    public static float deadlineover;

    // Use this for initialization
    void Start()
    {
        fgn = 1;
        fge = 1;
        deadlineover = 0;
        player = GameObject.FindWithTag("ppppp").transform;
        planetp1 = gameObject.transform;
        shphetc=gameObject.GetComponent<SphereCollider>();
    }

    // Update is called once per frame
    void Update()
    {

        // With hyper at 2 the collider becomes a trigger, so a player contact goes to
        // OnTriggerEnter (effect and recycle) instead of OnCollisionEnter; with hyper at 1 solid
        // collisions resume. Any other hyper value leaves the last setting in place.
        if (controlv3.hyper == 2f)
        {
            shphetc.isTrigger = true;
        }
        if (controlv3.hyper == 1f)
        {
            shphetc.isTrigger = false;
        }

        // Recycle test: with the player at y = 1000, an obstacle at y = 150 gives 950 and stays,
        // while one at y = 200 gives 1000 and is freed.
        deadlineover = planetp1.position.y + 800f;
        if (deadlineover <= player.position.y)
        {
            // A direct child named "platibl" means the child registered in gos is child 0;
            // otherwise it is the first grandchild. The index paths assume that hierarchy.
            Transform go = gameObject.transform.Find("platibl");
            if (go != null)
            {
                // The child must also leave gos, or the pool manager keeps a reference to a piece
                // that has gone back to the pool.
                ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.Free(gameObject);
            }
            else
            {
                ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).GetChild(0).gameObject);
                ObjectPoolManager.Instance.Free(gameObject);

            }
        }
        if (controlv3.checkhyper1)
        {
            // Only moves while the obstacle is at or above the player's height, so it never drifts
            // after passing it.
            if (deadlineover - 800f >= player.position.y)
            {
            // The step of 0.4 units per frame is scaled by Time.timeScale, so a paused game
            // (timeScale 0) also stops the drift.
            gameObject.transform.position = Vector3.MoveTowards(
            gameObject.transform.position,
           player.position, 0.4f * Time.timeScale
            );
            }
        }

        // fgi equal to 2 is the round-reset signal; every active obstacle frees itself each frame
        // while it holds.
        if (returnbuttun.fgi == 2)
        {
            ObjectPoolManager.Instance.Free(gameObject);
            // The same rule as the recycle test above: a direct "platibl" child means child 0 is
            // the piece registered in gos, otherwise the first grandchild is.
            Transform go = gameObject.transform.Find("platibl");
            if (go != null)
            {
                ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            }
            else
            {
                ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).GetChild(0).gameObject);
            }
        }
    }

    /// <summary>
    /// Polls every half second until wow3 reaches exactly 100, then unlocks once and stops; a value
    /// that jumps past 100 keeps it polling forever.
    /// </summary>
    IEnumerator achviedead()
    {
        while (true)
        {
            if (GPGDemo.wow3 == 100)
            {
                gps1.Unlockachive4();
                break;
            }
            yield return new WaitForSeconds(.5f);
        }
    }

    private void OnTriggerEnter(Collider other) {

        // Reached only while the collider is a trigger (hyper 2): spawns the planet effect where
        // the obstacle was and recycles it without ending the round.
        if (other.gameObject.CompareTag("ppppp")){
            endposition = transform.position;

            GameObject obj = ObjectPoolManager.Instance.Get("planeteffect");
            obj.transform.position = endposition;

            ObjectPoolManager.Instance.Free(gameObject);
            Transform go = gameObject.transform.Find("platibl");
            if (go != null)
            {
                ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).gameObject);
            }
            else
            {
                ObjectPoolManager.Instance.gos.Remove(gameObject.transform.GetChild(0).GetChild(0).gameObject);
            }
        }
    }

    void OnCollisionEnter(Collision other)
    {
        // A solid hit (hyper 1) by the player ends the round.
        if (controlv3.hyper == 1f)
        {

            if (other.gameObject.CompareTag("ppppp"))
            {

                // The score is stored before the end-of-round calls so that hiscoree and the
                // leaderboard submission see it.
                PlayerPrefs.SetInt("score", sigle.gamepoint);
                // Halves lifetime, rate and speed on every death, so after three deaths each is
                // one eighth of its start value.
                paticle.lifetimep -= paticle.lifetimep * 0.5f;
                paticle.mratep -= paticle.mratep * 0.5f;
                paticle.sspidin -= paticle.sspidin * 0.5f;


                hiscore.Instance.hiscoree();
                // Adds 20 per death until exactly 100 is reached: 0, 20, 40, 60, 80, 100. A
                // starting value that is not a multiple of 20 steps over 100 and never stops
                // climbing.
                if (GPGDemo.wow3 != 100)
                {
                    GPGDemo.wow3 += 20;
                    PlayerPrefs.SetFloat("achive1wow", GPGDemo.wow3);
                    GPGDemo.Instance.Unlockachive4();
                }

                controlv3.deadd();
                GPGDemo.Instance.OnAddScoreToLeaderBorad();
            }

            
        }
        if (controlv3.hyper == 2f)
        {
            if (other.gameObject.CompareTag("ppppp"))
            {

                // In boost mode a player contact clears the game-over flag instead of ending the
                // round.
                sigle.GameOver = false;
            }
        }


    }
    /// <summary>
    /// Pooled objects come back with some children switched off; reactivating every descendant
    /// except the root restores the full obstacle before its next use.
    /// </summary>
    void OnDisable()
    {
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
        }
    }
}

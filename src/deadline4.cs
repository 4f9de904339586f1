/*
 * Sphere-collider obstacle that chases the player while checkhyper1 is set and ends the round on a
 * solid hit in normal mode. It does not call Free itself. When the player is 800 or more units
 * above it, while returnbuttun.fgi is 2, or on a boost-mode touch, it only removes its registered
 * piece from ObjectPoolManager.gos. That piece is child 0 if a direct child named platibl exists,
 * and otherwise the first grandchild.
 */
using UnityEngine;
using System.Collections;
using Random = UnityEngine.Random;

public class deadline4 : MonoBehaviour
{
    Transform player;
    Transform planetp1;
    private SphereCollider shphetc;
    private Vector3 endposition;
    public static int fgn = 1, fge = 1;

    private Vector3 h;
    public GameObject endd;

    private SphereCollider myColliders;

    /// <summary>
    /// Static, so every deadline4 writes the same field and it holds whichever instance updated
    /// last.
    /// </summary>
    public static float deadlineover;

    // Use this for initialization
    void Start()
    {
        fgn = 1;
        fge = 1;
        // Reset on each start because the static keeps its value between rounds.
        deadlineover = 0;
        player = GameObject.FindWithTag("ppppp").transform;
        planetp1 = gameObject.transform;
        shphetc = gameObject.GetComponent<SphereCollider>();
    }
    // Update is called once per frame
    void Update()
    {
        // Example: with the player at y = 1000 and the obstacle at y = 200, this gives 1000, which
        // meets the test.
        deadlineover = planetp1.position.y + 800f;
        if (deadlineover <= player.position.y)
        {
            // Find with a plain name searches only direct children, so a platibl nested deeper
            // falls to the grandchild branch.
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
        if (controlv3.checkhyper1)
        {
            // There is no height check, so it keeps closing on the player after passing it, by 0.4
            // times Time.timeScale per frame.
            gameObject.transform.position = Vector3.MoveTowards(
            gameObject.transform.position,
           player.position, 0.4f * Time.timeScale
            );

        }

        if (returnbuttun.fgi == 2)
        {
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

        
        // Runs after the move; hyper 2 routes player contacts to OnTriggerEnter, hyper 1 to
        // OnCollisionEnter, and other values keep the current setting.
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
            // Stores the obstacle's position so the pooled effect appears where the contact
            // happened.
            endposition = gameObject.transform.position;

            GameObject obj = ObjectPoolManager.Instance.Get("planeteffect");
            obj.transform.position = endposition;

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
        if (controlv3.hyper == 1f)
        {

            if (other.gameObject.CompareTag("ppppp"))
            {
                // Saved first because gamepoint is reset to 0 at the end of this block.
                PlayerPrefs.SetInt("score", sigle.gamepoint);
                // Each value keeps half of itself: a lifetime of 4 drops to 2.
                paticle.lifetimep -= paticle.lifetimep * 0.5f;
                paticle.mratep -= paticle.mratep * 0.5f;
                paticle.sspidin -= paticle.sspidin * 0.5f;



                hiscore.Instance.hiscoree();
                if (GPGDemo.wow3 != 100)
                {
                    // From 0, five hits step wow3 through 20, 40, 60 and 80 to 100, after which
                    // the block is skipped.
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

                // When boosting, contact with the player clears the game-over flag instead of
                // ending the round.
                sigle.GameOver = false;
            }
        }


    }
}

/*
 * Shows which of fourteen lockable items are already open and lets the player open more by
 * clicking their lock objects and spending points. Start loads the open flags and a progress
 * counter from PlayerPrefs and sets each pair of objects in the two inspector arrays to match. It
 * then starts the unlock coroutine, which checks for a left click every frame. When a ray from the
 * main camera hits a collider tagged lock2 to lock15 and the player has enough of
 * sigle.pointtotal, the item is opened: the points are deducted, the progress counter rises, an
 * effect is spawned, and everything is written back to PlayerPrefs. The static fields keep these
 * values for the rest of the session, shared by every instance of the class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Needs one camera tagged MainCamera so that Camera.main works. It also needs one object tagged
/// "main" carrying GPGDemo, which is looked up again on every click once the counter reaches 100.
/// </summary>
public class lockedch : MonoBehaviour
{
    private int selecnumber;
    /// <summary>
    /// Lock objects, parallel to selectshppe. Index i belongs to flag selecch(i+2) and tag
    /// "lock(i+2)", so lock2 maps to 0 and lock15 maps to 13. At least 14 entries are needed, or
    /// indexing throws once a flag is set.
    /// </summary>
    public GameObject[] selectshppp;
    /// <summary>
    /// Items revealed on unlock, indexed like selectshppp. Every entry must have a Renderer,
    /// because Start and each unlock branch call GetComponent&lt;Renderer&gt;() on it without a
    /// null check.
    /// </summary>
    public GameObject[] selectshppe;
    private int unselecnumber;
    /// <summary>
    /// Progress counter saved under "achivech". Each unlock adds 25 until the value is exactly 100,
    /// so from 0 four unlocks reach 100 (0→25→50→75→100) and a fifth leaves it at 100.
    /// </summary>
    public static int wow2 = 0;
    /// <summary>
    /// Open flags: 0 means locked and 1 means opened. PlayerPrefs.GetInt returns 0 for a missing
    /// key, so a fresh install starts with everything locked. selecch2 is stored under "unlockch",
    /// while selecch3 to selecch15 use "unlockch" plus their number.
    /// </summary>
    public static int selecch2 = 0;
    public static int selecch3 = 0;
    public static int selecch4 = 0;
    public static int selecch5 = 0;
    public static int selecch6 = 0;
    public static int selecch7 = 0;
    public static int selecch8 = 0;
    public static int selecch9 = 0;
    public static int selecch10 = 0;
    public static int selecch11 = 0;
    public static int selecch12 = 0;
    public static int selecch13 = 0;
    public static int selecch14 = 0;
    public static int selecch15 = 0;
    /// <summary>
    /// Color of the most recent unlock. Each branch sets it before Instantiate, and Unity runs
    /// Awake on the new object inside Instantiate, so any code that reads it from there already
    /// sees the new color.
    /// </summary>
    public static Color opencolor;
    /// <summary>
    /// Prefab spawned at world position (0, -18, 12) each time an item is unlocked.
    /// </summary>
    public GameObject openeffect;

    // Use this for initialization
    void Start()
    {
        // Only values saved by an earlier unlock can make this differ from 0, since the counter is
        // written back only in the click branches.
        wow2 = PlayerPrefs.GetInt("achivech");

        // Loading these before the display pass below lets that pass rebuild the visible state
        // from saved data alone.
        selecch2 = PlayerPrefs.GetInt("unlockch");
        selecch3 = PlayerPrefs.GetInt("unlockch3");
        selecch4 = PlayerPrefs.GetInt("unlockch4");
        selecch5 = PlayerPrefs.GetInt("unlockch5");
        selecch6 = PlayerPrefs.GetInt("unlockch6");
        selecch7 = PlayerPrefs.GetInt("unlockch7");
        selecch8 = PlayerPrefs.GetInt("unlockch8");
        selecch9 = PlayerPrefs.GetInt("unlockch9");
        selecch10 = PlayerPrefs.GetInt("unlockch10");
        selecch11 = PlayerPrefs.GetInt("unlockch11");
        selecch12 = PlayerPrefs.GetInt("unlockch12");
        selecch13 = PlayerPrefs.GetInt("unlockch13");
        selecch14 = PlayerPrefs.GetInt("unlockch14");
        selecch15 = PlayerPrefs.GetInt("unlockch15");

        // All items are hidden first. Each one whose flag is exactly 1 is then shown again, so any
        // other saved value leaves the item hidden.
        foreach (var item1 in selectshppe)
        {
            item1.GetComponent<Renderer>().enabled = false;
        }

        // An item opened in an earlier session has its lock object deactivated, whereas the click
        // path moves it away instead. Either way the pair ends up showing the item without the
        // lock.
        if (selecch2 == 1)
        {
            selectshppe[0].GetComponent<Renderer>().enabled = true;
            selectshppp[0].SetActive(false);
        }
        if (selecch3 == 1)
        {
            selectshppe[1].GetComponent<Renderer>().enabled = true;
            selectshppp[1].SetActive(false);
        }
        if (selecch4 == 1)
        {
            selectshppe[2].GetComponent<Renderer>().enabled = true;
            selectshppp[2].SetActive(false);
        }
        if (selecch5 == 1)
        {
            selectshppe[3].GetComponent<Renderer>().enabled = true;
            selectshppp[3].SetActive(false);
        }
        if (selecch6 == 1)
        {
            selectshppe[4].GetComponent<Renderer>().enabled = true;
            selectshppp[4].SetActive(false);
        }
        if (selecch7 == 1)
        {
            selectshppe[5].GetComponent<Renderer>().enabled = true;
            selectshppp[5].SetActive(false);
        }
        if (selecch8 == 1)
        {
            selectshppe[6].GetComponent<Renderer>().enabled = true;
            selectshppp[6].SetActive(false);
        }
        if (selecch9 == 1)
        {
            selectshppe[7].GetComponent<Renderer>().enabled = true;
            selectshppp[7].SetActive(false);
        }
        if (selecch10 == 1)
        {
            selectshppe[8].GetComponent<Renderer>().enabled = true;
            selectshppp[8].SetActive(false);
        }
        if (selecch11 == 1)
        {
            selectshppe[9].GetComponent<Renderer>().enabled = true;
            selectshppp[9].SetActive(false);
        }
        if (selecch12 == 1)
        {
            selectshppe[10].GetComponent<Renderer>().enabled = true;
            selectshppp[10].SetActive(false);
        }
        if (selecch13 == 1)
        {
            selectshppe[11].GetComponent<Renderer>().enabled = true;
            selectshppp[11].SetActive(false);
        }
        if (selecch14 == 1)
        {
            selectshppe[12].GetComponent<Renderer>().enabled = true;
            selectshppp[12].SetActive(false);
        }
        if (selecch15 == 1)
        {
            selectshppe[13].GetComponent<Renderer>().enabled = true;
            selectshppp[13].SetActive(false);
        }

        // Started last, so the arrays and flags are already in their loaded state before any click
        // is processed.
        StartCoroutine(unlock());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Runs for the lifetime of this object and handles at most one click per frame. A click that
    /// hits nothing, or hits an object with another tag, changes no state.
    /// </summary>
    IEnumerator unlock()
    {
        // The yield at the bottom returns control to Unity once per frame. Without it this loop
        // would never give up the frame and the game would hang.
        while (true)
        {
            // GetMouseButtonDown is true only in the frame the button goes down, so holding the
            // button does not repeat an unlock.
            if (Input.GetMouseButtonDown(0))
            {
                // This check runs before the raycast, so when an unlock raises the counter to 100
                // the achievement call happens on the next click rather than on that one. After
                // that it repeats on every click, whatever the ray hits.
                if (wow2 == 100)
                {
                    GameObject.FindWithTag("main").GetComponent<GPGDemo>().Unlockachive3();
                }
                RaycastHit hit;
                // The ray is built from the mouse position in screen pixels through the main
                // camera. Physics.Raycast only finds 3D colliders, so each lock object needs a
                // Collider to be clickable.
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);


                // With an infinite distance, the nearest collider along the ray is reported,
                // however far it is.
                if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                {
                    // Each tag is tested with its own if, but a collider has only one tag, so at
                    // most one branch acts per click. lock1 only logs and changes nothing.
                    if (hit.collider.CompareTag("lock1"))
                    {
                        Debug.Log("lock1");
                    }
                    // Every unlock branch below follows the same pattern: a locked flag and enough
                    // points are required; then the item is shown, the counter raised, the lock
                    // moved, the cost deducted and saved, an effect spawned with its color, and
                    // the flag set to 1 and saved. Prices by tag are 15 for lock2 and lock3, 50
                    // for lock4 to lock6, 90 for lock7 to lock10, then 150, 160, 260, 320 and 400
                    // for lock11 to lock15.
                    if (hit.collider.CompareTag("lock2"))
                    {
                        // Checking the flag first makes a second click on an opened lock do
                        // nothing, so points are never charged twice.
                        if (selecch2 == 0)
                        {
                            Debug.Log("lock21");
                            // Equal to the price is enough. With exactly 15 points the unlock goes
                            // ahead and leaves 0.
                            if (sigle.pointtotal >= 15 )
                            {
                                selectshppe[0].GetComponent<Renderer>().enabled = true;
                                // The test is for exactly 100, not at least 100. The cap holds
                                // because the counter starts at a multiple of 25 no higher than
                                // 100.
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }

                                // Unlike Start, which deactivates the lock object, this moves it
                                // to (-30, 0, 0) and leaves it active. Its collider can still be
                                // hit there, but the flag check above blocks a repeat.
                                selectshppp[0].transform.position = new Vector3(-30, 0, 0);

                                // Deducted before the write below, so "selecpoint1" stores the
                                // balance after the purchase: for example, 40 points minus 15
                                // saves 25.
                                sigle.pointtotal -= 15;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);

                                // Components are given in the 0 to 1 range that UnityEngine.Color
                                // expects. Later branches write them as x/255f to get the same
                                // scale from byte values.
                                opencolor = new Color(0.9451f, 0.3529f, 0.1412f, 1f);
                                // The effect is created with no rotation and is not parented to
                                // this object.
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                // The flag is set in memory and saved, so a restart restores this
                                // item through Start.
                                selecch2 = 1;
                                PlayerPrefs.SetInt("unlockch", selecch2);
                            }
                        }
                    }

                    // A cost of 15 here: the only branch besides lock2 at that price. It also logs
                    // sigle.gamepoint alongside the unlock.
                    if (hit.collider.CompareTag("lock3"))
                    {
                        Debug.Log("lock3");
                        if (selecch3 == 0)
                        {
                            if (sigle.pointtotal >= 15 )
                            {
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }
                                selectshppe[1].GetComponent<Renderer>().enabled = true;
                                selectshppp[1].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 15;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock3");
                                Debug.Log(sigle.gamepoint);


                                opencolor = new Color(0.03137f, 0.94902f, 0.9451f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                // Besides the integer "selecpoint1", branches lock3 to lock15 also
                                // store the remaining balance as a float under "lockch". The lock2
                                // branch does not write this key.
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch3 = 1;
                                PlayerPrefs.SetInt("unlockch3", selecch3);
                                Debug.Log(selecch3);
                            }
                        }
                    }

                    // Prices step up from here. lock4 needs 50 points, so a balance of 49 leaves
                    // the click with no effect at all.
                    if (hit.collider.CompareTag("lock4"))
                    {
                        if (selecch4 == 0)
                        {
                            Debug.Log("lock4");
                            // sigle.pointtotal is written to the int key "selecpoint1", so the
                            // arithmetic here is whole numbers.
                            if (sigle.pointtotal >= 50)
                            {
                                selectshppe[2].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }

                                selectshppp[2].transform.position = new Vector3(-30, 0, 0);
                                // Written as an explicit subtraction, but the result is the same
                                // as the -= used in the other branches.
                                sigle.pointtotal = sigle.pointtotal - 50;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock4");

                                opencolor = new Color(0.9253f, 0.0941f, 0.4235f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch4 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch4", selecch4);
                                Debug.Log(selecch4);
                            }
                        }
                    }

                    // Uses index 3, flag selecch5 and key "unlockch5", keeping the
                    // tag-number-minus-two mapping.
                    if (hit.collider.CompareTag("lock5"))
                    {
                        Debug.Log("lock5");
                        if (selecch5 == 0)
                        {
                            if (sigle.pointtotal >= 50)
                            {
                                selectshppe[3].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }
                                selectshppp[3].transform.position = new Vector3(-30, 0, 0);
                                sigle.pointtotal -= 50;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock5");

                                opencolor = new Color(23f / 255f, 196f / 255f, 133f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch5 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch5", selecch5);
                                Debug.Log(selecch5);
                            }
                        }
                    }

                    // Same sequence as the other branches, except that the color and effect come
                    // before the point deduction. Both happen within the same frame, so the order
                    // does not change the result.
                    if (hit.collider.CompareTag("lock6"))
                    {
                        Debug.Log("lock6");
                        if (selecch6 == 0)
                        {
                            if (sigle.pointtotal >= 50)
                            {
                                selectshppe[4].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }
                                selectshppp[4].transform.position = new Vector3(-30, 0, 0);

                                // 0f / 255f is just a zero component. The alpha of 1 keeps the
                                // color fully opaque.
                                opencolor = new Color(236f / 255f, 81f / 255f, 0f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);

                                sigle.pointtotal -= 50;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock6");
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch6 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch6", selecch6);
                                Debug.Log(selecch6);
                            }
                        }
                    }

                    // lock7 to lock10 all cost 90. Unlocking all four needs 360 points, taken one
                    // click at a time.
                    if (hit.collider.CompareTag("lock7"))
                    {
                        Debug.Log("lock7");
                        if (selecch7 == 0)
                        {
                            if (sigle.pointtotal >= 90)
                            {
                                selectshppe[5].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }

                                selectshppp[5].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 90;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock7");

                                opencolor = new Color(96f / 255f, 68f / 255f, 245f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch7 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch7", selecch7);
                                Debug.Log(selecch7);
                            }
                        }
                    }

                    // This branch writes "achivech" right after the deduction rather than near the
                    // end. It saves the same value either way.
                    if (hit.collider.CompareTag("lock8"))
                    {
                        Debug.Log("lock8");
                        if (selecch8 == 0)
                        {
                            if (sigle.pointtotal >= 90)
                            {
                                selectshppe[6].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }

                                selectshppp[6].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 90;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock8");

                                opencolor = new Color(211f / 255f, 36f / 255f, 15f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch8 = 1;
                                PlayerPrefs.SetInt("unlockch8", selecch8);
                                Debug.Log(selecch8);
                            }
                        }
                    }

                    // Uses index 7 and the same color components as lock11 below.
                    if (hit.collider.CompareTag("lock9"))
                    {
                        Debug.Log("lock9");
                        if (selecch9 == 0)
                        {
                            if (sigle.pointtotal >= 90)
                            {
                                selectshppe[7].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }

                                selectshppp[7].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 90;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock9");


                                opencolor = new Color(251f / 255f, 212f / 255f, 59f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch9 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch9", selecch9);
                                Debug.Log(selecch9);
                            }
                        }
                    }

                    // The last of the 90-point items. It maps to selectshppe[8] and
                    // selectshppp[8].
                    if (hit.collider.CompareTag("lock10"))
                    {
                        Debug.Log("lock10");
                        if (selecch10 == 0)
                        {
                            if (sigle.pointtotal >= 90)
                            {
                                selectshppe[8].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }
                                selectshppp[8].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 90;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock10");


                                opencolor = new Color(233f / 255f, 36f / 255f, 238f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch10 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch10", selecch10);
                                Debug.Log(selecch10);
                            }
                        }
                    }

                    // Needs 150 points. It reuses the lock9 color values, so the two effects get
                    // identical colors.
                    if (hit.collider.CompareTag("lock11"))
                    {
                        Debug.Log("lock11");
                        if (selecch11 == 0)
                        {
                            if (sigle.pointtotal >= 150)
                            {
                                selectshppe[9].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }
                                selectshppp[9].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 150;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock11");


                                opencolor = new Color(251f / 255f, 212f / 255f, 59f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch11 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch11", selecch11);
                                Debug.Log(selecch11);
                            }
                        }
                    }

                    // Needs 160 points, and it reuses the lock8 color components.
                    if (hit.collider.CompareTag("lock12"))
                    {
                        Debug.Log("lock12");
                        if (selecch12 == 0)
                        {
                            if (sigle.pointtotal >= 160)
                            {
                                selectshppe[10].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }

                                selectshppp[10].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 160;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock12");

                                opencolor = new Color(211f / 255f, 36f / 255f, 15f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch12 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch12", selecch12);
                                Debug.Log(selecch12);
                            }
                        }
                    }

                    // Needs 260 points. The indentation inside the counter block is uneven, but
                    // the braces give the same logic as the other branches.
                    if (hit.collider.CompareTag("lock13"))
                    {
                        Debug.Log("lock13");
                        if (selecch13 == 0)
                        {
                            if (sigle.pointtotal >= 260)
                            {
                                selectshppe[11].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {

                                 
                                wow2 += 25;
                            }

                                selectshppp[11].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 260;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                Debug.Log("lock13");

                                opencolor = new Color(0f, 89f / 255f, 255f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch13 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch13", selecch13);
                            }
                        }
                    }

                    // Needs 320 points. Unlike most branches, it does not log again after the
                    // purchase.
                    if (hit.collider.CompareTag("lock14"))
                    {
                        Debug.Log("lock14");

                        if (selecch14 == 0)
                        {
                            if (sigle.pointtotal >= 320)
                            {
                                selectshppe[12].GetComponent<Renderer>().enabled = true;
                                if (wow2 != 100)
                                {

                               
                                wow2 += 25;
                            }

                                selectshppp[12].transform.position = new Vector3(-30, 0, 0);

                                sigle.pointtotal -= 320;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);
                                opencolor = new Color(255f / 255f, 0f / 255f, 86f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch14 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch14", selecch14);
                            }
                        }
                    }

                    // The most expensive item at 400 points. It fills the last array slot, index
                    // 13, so both arrays need at least 14 entries.
                    if (hit.collider.CompareTag("lock15"))
                    {
                        Debug.Log("lock15");
                        if (selecch15 == 0)
                        {
                            if (sigle.pointtotal >= 400)
                            {
                                selectshppe[13].GetComponent<Renderer>().enabled = true;

                                if (wow2 != 100)
                                {
                                    wow2 += 25;
                                }

                                selectshppp[13].transform.position = new Vector3(-30, 0, 0);

                                // Because the >= 400 test guards this, the balance cannot go below
                                // zero through this branch. The same holds for every branch, since
                                // each subtracts exactly the price it checked.
                                sigle.pointtotal -= 400;
                                PlayerPrefs.SetInt("selecpoint1", sigle.pointtotal);

                                opencolor = new Color(239f / 255f, 0f / 255f, 208f / 255f, 1f);
                                Instantiate(openeffect, new Vector3(0, -18, 12), Quaternion.identity);
                                PlayerPrefs.SetFloat("lockch", sigle.pointtotal);
                                selecch15 = 1;
                                PlayerPrefs.SetInt("achivech", wow2);
                                PlayerPrefs.SetInt("unlockch15", selecch15);
                            }
                        }
                    }
                }
            }
            // Yielding null resumes the loop on the next frame, after that frame's Update calls,
            // which is when the mouse state is read again.
            yield return null;
        }
    }
}

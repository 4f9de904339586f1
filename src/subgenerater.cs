/*
 * Spawns level pieces near the current height by reading three codes from generater (i, i1, i2)
 * and, for each recognised code, taking objects from ObjectPoolManager by key and placing them at
 * depth 10, mostly about five units above generater.High. It usually calls linemake on each
 * object's linestarather and registers child objects in the pool manager's gos list. Set1 lays out
 * one code and hands off to wait, and wait starts a fresh Set1 once High has risen past the value
 * it saw on entry. Both coroutines keep the shared fields ch, ch1 and ch2 in step with generater.
 * sigle.gameitemmake chooses between plain and item layouts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// A MonoBehaviour whose only active work is the Set1 and wait coroutine pair started in Start;
/// Update is empty, so nothing here runs per frame outside those coroutines.
/// </summary>
public class subgenerater : MonoBehaviour
{
    /// <summary>
    /// Public static counter that this class only ever resets to zero, once in Start and again each
    /// time code 12 is laid out; nothing in this class increments it.
    /// </summary>
    public static int listnumber;
    private linestarather lineNumber;
    public float atherrange;
    /// <summary>
    /// Spawn anchor derived from the camera's x at the top of each Set1 pass: the x pulled 0.8
    /// toward zero, so 3 gives 2.2 and -1.5 gives -0.7. It keeps its previous value when the camera
    /// sits at exactly x = 0, and it starts at 0.
    /// </summary>
    private float cameraPositionChange;
    /// <summary>
    /// Object whose transform.position.x is read at the top of every Set1 pass without a null
    /// check, so it needs a value before Start runs.
    /// </summary>
    public GameObject cameraposition;

    /// <summary>
    /// Copy of generater.i, the primary layout code, tested first in every Set1 pass. It is
    /// refreshed from generater after each layout, at the bottom of each idle pass and on every
    /// frame that wait runs.
    /// </summary>
    private int ch;
    /// <summary>
    /// Copy of generater.i1, the second code; its layouts are only reached in a Set1 pass where ch
    /// matched none of its own values.
    /// </summary>
    private int ch1;
    /// <summary>
    /// Copy of generater.i2, tested last, so it only spawns in a pass where neither ch nor ch1
    /// matched.
    /// </summary>
    private int ch2;
    /// <summary>
    /// Height threshold used by wait. The 12.3 start value is overwritten with generater.High as
    /// soon as wait begins, before any comparison reads it.
    /// </summary>
    private float df = 12.3f;

    public GameObject[] nemiee;

    /// <summary>
    /// Public static list of world positions that this class only appends to: one point per code 12
    /// layout and eight per code 16 layout. Because it is static, its contents outlive this
    /// component and are shared by every instance.
    /// </summary>
    public static List<Vector3> vertexposion = new List<Vector3>();
    
    /// <summary>
    /// Resets listnumber, starts the spawning loop, then copies the three codes. StartCoroutine
    /// runs Set1 synchronously up to its first yield, so that first pass still sees ch, ch1 and ch2
    /// at their default 0, matches no branch, and falls through to the refresh at the bottom of the
    /// loop before yielding a frame.
    /// </summary>
    void Start()
    {
        // Reset here because a static field keeps its value across scene loads and across
        // instances of this component.
        listnumber = 0;
        StartCoroutine(Set1());

        // These copies repeat what Set1's first pass has just read from generater; the next Set1
        // pass, a frame later, uses whatever these fields hold when it resumes.
        ch = generater.i;
        ch1 = generater.i1;
        ch2 = generater.i2;
    }

    void Update()
    {
    }

    /// <summary>
    /// Each pass of the endless loop recomputes the camera anchor, then tests ch against its codes,
    /// then ch1, then ch2. The first matching code lays out its objects, refreshes that code and
    /// yields into wait. Because wait loops forever and only ever starts another Set1, this
    /// instance never resumes past that yield. A pass with no match refreshes all three codes and
    /// retries next frame, so unknown codes, including 0, are polled once per frame.
    /// </summary>
    IEnumerator Set1()
    {
        while (true)
        {
            // The two sign tests move the anchor 0.8 units toward the centre. A camera at exactly
            // x = 0 passes neither test, so the anchor keeps its last value.
            if (cameraposition.transform.position.x < 0)
            {
                cameraPositionChange = cameraposition.transform.position.x + 0.8f;
            }
            if (cameraposition.transform.position.x > 0)
            {
                // There is no clamp at zero: for 0 < x < 0.8 the result crosses to the other side,
                // so x = 0.5 gives -0.3.
                cameraPositionChange = cameraposition.transform.position.x - 0.8f;
            }

            // Code 1: one planetgraw, or its planetgrawo variant, at the camera anchor plus or
            // minus 2 in x. The same two-level test recurs in most layouts below. The variant is
            // used only when sigle.gameitemmake is at least 3 and a multiple of 5, such as 5, 10
            // or 15. 0 is a multiple of 5 but is kept out by the first test, and 3, 4 or 6 give
            // the plain object.
            if (ch == 1)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        // All three paths of code 1 place the object the same way and call
                        // linemake on the linestarather of the grandchild GetChild(0).GetChild(0),
                        // so each prefab used here needs that grandchild and component.
                        planetObj = ObjectPoolManager.Instance.Get("planetgrawo");
                        // x is the anchor plus a draw from -2 to 2, so an anchor of 2.2 gives x
                        // between 0.2 and 4.2. y is fixed at High + 5 and z at 10, as in most
                        // layouts in this method.
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planetgraw");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planetgraw");
                    planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                // Child 0 of the spawned object, not the object itself, is what gets registered in
                // gos. This runs after whichever of the three paths was taken.
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                // wait holds here until generater.High rises above the height it records on entry,
                // then starts the next Set1. This call never completes, so nothing after it in
                // this loop runs again for this instance.
                yield return StartCoroutine(wait());
            }
            // Code 2: the same pattern as code 1, using planet3graw and its planet3grawo variant.
            if (ch == 2)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 3: the same pattern as code 1, using planet2graw and its planet2grawo variant.
            if (ch == 3)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 4: the item variant spawns at the camera anchor, while both plain paths use a
            // narrow x band from -0.3 to 0.3 instead of the anchor. Unlike the neighbouring codes,
            // this layout adds nothing to gos.
            if (ch == 4)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("item");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("two starw");
                        // This x ignores the camera, so even with a scrolled camera two starw
                        // appears near world x = 0.
                        planetObj.transform.position = new Vector3(Random.Range(-0.3f, 0.3f), generater.High + 5f, 10f);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("two starw");
                    planetObj.transform.position = new Vector3(Random.Range(-0.3f, 0.3f), generater.High + 5f, 10f);
                }
                
                // Called after the branch, so both the item prefab and the two starw prefab need
                // the linestarather grandchild.
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 5: the plain paths ignore the camera anchor and draw x from -1.9 to 2 directly.
            // Only the path where gameitemmake is below 3 adds vertical jitter, so at 3, 4 or 6
            // the object sits exactly at High + 5.
            if (ch == 5)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planetgrawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planetgraw");
                        planetObj.transform.position = new Vector3(Random.Range(-1.9f, 2f), generater.High + 5f, 10f);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planetgraw");
                    // The jitter is a draw from -0.35 to 0.35, so with High = 40 the y lies
                    // between 44.65 and 45.35.
                    planetObj.transform.position = new Vector3(Random.Range(-1.9f, 2f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                }
                
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 6: the same shape as code 5, using planet2graw and its planet2grawo variant.
            if (ch == 6)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj.transform.position = new Vector3(Random.Range(-1.9f, 2f), generater.High + 5f, 10f);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj.transform.position = new Vector3(Random.Range(-1.9f, 2f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                }
                
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 7: the same shape as code 5, using the planet3 keys.
            if (ch == 7)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                        planetObj.transform.position = new Vector3(Random.Range(-1.9f, 2f), generater.High + 5f, 10f);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj.transform.position = new Vector3(Random.Range(-1.9f, 2f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                }
                
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 8: an orbit object. Both plain paths register two children, child 0 and the
            // deeper GetChild(1).GetChild(0).GetChild(0), while the item variant registers only
            // child 0. The path below 3 adds plus or minus 0.35 of vertical jitter.
            if (ch == 8)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit settleowwitem");
                        planetObj.transform.position = new Vector3(Random.Range(-0.5f, 0.55f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit ww");
                        planetObj.transform.position = new Vector3(Random.Range(-0.65f, 0.6f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        // The second registered object sits three levels down, under
                        // GetChild(1).GetChild(0), so the prefab must keep that hierarchy for this
                        // lookup to succeed.
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("ordit ww");
                    planetObj.transform.position = new Vector3(Random.Range(-0.65f, 0.6f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                }
                
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 9 swaps the roles seen in code 8: here the item variant registers two children
            // and the plain settleoww orbit registers one.
            if (ch == 9)
            {
                GameObject planetObj = null;

                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit wwitem");
                        planetObj.transform.position = new Vector3(Random.Range(-0.5f, 0.55f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit settleoww");
                        planetObj.transform.position = new Vector3(Random.Range(-0.65f, 0.6f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("ordit settleoww");
                    // This path uses a wider jitter of plus or minus 0.85, so with High = 40 the y
                    // lies between 44.15 and 45.85.
                    planetObj.transform.position = new Vector3(Random.Range(-0.65f, 0.6f), generater.High + 5f + Random.Range(-0.85f, 0.85f), 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                }
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 10: a fixed pair with no gameitemmake test. Random.Range with integer bounds
            // excludes the maximum, so plus is 0 or 1, and it only decides which of the two
            // linemake calls runs first.
            if (ch == 10)
            {
                int plus = Random.Range(0, 2);
                GameObject planetObj = null;
                GameObject planetObj0 = null;
                planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                planetObj0 = ObjectPoolManager.Instance.Get("planet3graw");
                // The left planet sits at High + 4.5 and the right at High + 5.2, so with High =
                // 10 they land at y = 14.5 and 15.2.
                planetObj.transform.position = new Vector3(-1f, generater.High + 4.5f, 10f);
                planetObj0.transform.position = new Vector3(1.2f, generater.High + 5.2f, 10f);
                if (plus == 0)
                {
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                if (plus == 1)
                {
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                // Both child objects are registered after the linemake calls, in fetch order
                // whatever plus was.
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Codes 11, 13 and 14 each place a single planetgraw at a fixed x (0.8, 2 and 0.7),
            // with no randomness and no item variant.
            if (ch == 11)
            {
                GameObject planetObj = null;
                planetObj = ObjectPoolManager.Instance.Get("planetgraw");
                planetObj.transform.position = new Vector3(0.8f, generater.High + 5f , 10f);
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 12: places planetgrawaguidetime at x = 1.65, records that position in
            // vertexposion and resets listnumber. No linemake call is made for this object.
            if (ch == 12)
            {
                GameObject planetObj = null;
                
                planetObj = ObjectPoolManager.Instance.Get("planetgrawaguidetime");
                planetObj.transform.position = new Vector3(1.65f, generater.High + 5f, 10f);
                // The point is copied into the list after the position is set, so the list holds
                // the final spawn point. Vector3 is a value type, so later moves of the object
                // leave the stored point unchanged.
                vertexposion.Add(planetObj.transform.position);
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                
                ch = generater.i;
                listnumber = 0;
                yield return StartCoroutine(wait());
            }
            if (ch == 13)
            {
                GameObject planetObj = null;
                planetObj = ObjectPoolManager.Instance.Get("planetgraw");
                planetObj.transform.position = new Vector3(2f, generater.High + 5f, 10f);
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 14)
            {
                GameObject planetObj = null;
                planetObj = ObjectPoolManager.Instance.Get("planetgraw");
                planetObj.transform.position = new Vector3(0.7f, generater.High + 5f, 10f);
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 16: seven planets at fixed offsets from High + 10 up to High + 36.6, with x
            // ranging from -2 to 6.6. There is no branch for 15, so that code falls through to the
            // idle refresh at the bottom of the loop.
            if (ch == 16)
            {
                GameObject planetObj = null;
                GameObject planetObj1 = null;
                GameObject planetObj2 = null;
                GameObject planetObj3 = null;
                GameObject planetObj4 = null;
                GameObject planetObj5 = null;
                GameObject planetObj6 = null;
                planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                planetObj1 = ObjectPoolManager.Instance.Get("planet3graw");
                planetObj2 = ObjectPoolManager.Instance.Get("planet2graw");
                planetObj3 = ObjectPoolManager.Instance.Get("planetgraw");
                planetObj4 = ObjectPoolManager.Instance.Get("planet2graw");
                planetObj5 = ObjectPoolManager.Instance.Get("planet3graw");
                planetObj6 = ObjectPoolManager.Instance.Get("planet2graw");
                
                // With High = 20, for example, the lowest planet lands at (0, 30) and the highest
                // at (2.4, 56.6).
                planetObj.transform.position = new Vector3(0f, generater.High + 10, 10f);
                planetObj1.transform.position = new Vector3(3.3f, generater.High + 14.7f, 10f);
                planetObj2.transform.position = new Vector3(3.5f, generater.High + 20.3f, 10f);
                planetObj3.transform.position = new Vector3(1.2f, generater.High + 26.9f, 10f);
                planetObj4.transform.position = new Vector3(6.6f, generater.High + 29.2f, 10f);
                planetObj5.transform.position = new Vector3(-2f, generater.High + 34.2f, 10f);
                planetObj6.transform.position = new Vector3(2.4f, generater.High + 36.6f, 10f);
                
                // Eight points are appended in the order 3, 5, 6, 4, 3, 2, 1, 0, so planetObj3's
                // position appears twice, first and fifth, and planetObj's comes last.
                vertexposion.Add(planetObj3.transform.position);
                vertexposion.Add(planetObj5.transform.position);
                vertexposion.Add(planetObj6.transform.position);
                vertexposion.Add(planetObj4.transform.position);
                vertexposion.Add(planetObj3.transform.position);
                vertexposion.Add(planetObj2.transform.position);
                vertexposion.Add(planetObj1.transform.position);
                vertexposion.Add(planetObj.transform.position);
                
                // Each lineposition from 0 to 6 is assigned to exactly one planet, and all are
                // assigned before any linemake call in this block. The calls then run in the order
                // 4, 6, 5, 0, 1, 2, 3.
                planetObj6.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().lineposition = 1;
                planetObj5.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().lineposition = 0;
                planetObj4.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().lineposition = 2;
                planetObj3.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().lineposition = 3;
                planetObj2.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().lineposition = 4;
                planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().lineposition = 5;
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().lineposition = 6;
                planetObj4.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                planetObj6.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                planetObj5.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                planetObj2.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                planetObj3.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj1.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj2.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj3.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj4.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj5.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj6.transform.GetChild(0).gameObject);
                // High is overwritten with 99 only after all seven positions have been computed
                // from its old value, and before wait records it. The next layout therefore waits
                // until High reaches at least 99.01, unless deadline.fgn is 2.
                generater.High = 99;
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Codes 17 to 20 place objects below High rather than above it, each together with a
            // goal object. The goal is never added to gos, and none of these objects gets a
            // linemake call here.
            if (ch == 17)
            {
                GameObject planetObj = null;
                GameObject planetObj1 = null;
                GameObject planetObj2 = null;
                planetObj = ObjectPoolManager.Instance.Get("mplanetgraw");
                planetObj1 = ObjectPoolManager.Instance.Get("goal");
                planetObj2 = ObjectPoolManager.Instance.Get("mplanet3graw");
                
                // With High = 30 this puts mplanetgraw at (-0.5, 15), the goal at (0, 19) and
                // mplanet3graw at (0.7, 17), so the goal sits highest.
                planetObj.transform.position = new Vector3(-0.5f, generater.High - 15, 10f);
                planetObj1.transform.position = new Vector3(0f, generater.High - 11, 10f);
                planetObj2.transform.position = new Vector3(0.7f, generater.High - 13f, 10f);
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj2.transform.GetChild(0).gameObject);
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 18 adds mplanet2graw as a third registered planet, and all three planets sit
            // below the goal at High - 11.
            if (ch == 18)
            {
                GameObject planetObj = null;
                GameObject planetObj1 = null;
                GameObject planetObj2 = null;
                GameObject planetObj3 = null;
                planetObj = ObjectPoolManager.Instance.Get("mplanetgraw");
                planetObj1 = ObjectPoolManager.Instance.Get("goal");
                planetObj2 = ObjectPoolManager.Instance.Get("mplanet3graw");
                planetObj3 = ObjectPoolManager.Instance.Get("mplanet2graw");
                
                planetObj.transform.position = new Vector3(-0.5f, generater.High - 16.5f, 10f);
                planetObj1.transform.position = new Vector3(0f, generater.High - 11, 10f);
                planetObj2.transform.position = new Vector3(-1f, generater.High - 13.5f, 10f);
                planetObj3.transform.position = new Vector3(1.5f, generater.High - 13f, 10f);
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj2.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj3.transform.GetChild(0).gameObject);
                
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 19 puts an ordit ww orbit at High - 16, between the planets at High - 20 and
            // High - 13, and registers two of its children as the orbit layouts above do. The goal
            // here is at High - 10.
            if (ch == 19)
            {
                GameObject planetObj = null;
                GameObject planetObj1 = null;
                GameObject planetObj2 = null;
                GameObject planetObj4 = null;
                planetObj = ObjectPoolManager.Instance.Get("mplanetgraw");
                planetObj1 = ObjectPoolManager.Instance.Get("goal");
                planetObj2 = ObjectPoolManager.Instance.Get("mplanet3graw");
                planetObj4 = ObjectPoolManager.Instance.Get("ordit ww");
                planetObj4.transform.position = new Vector3(0f, generater.High - 16, 10f);
                ObjectPoolManager.Instance.gos.Add(planetObj4.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj4.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                planetObj.transform.position = new Vector3(1f, generater.High - 20, 10f);
                planetObj1.transform.position = new Vector3(0f, generater.High - 10, 10f);
                planetObj2.transform.position = new Vector3(-1f, generater.High - 13f, 10f);
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj2.transform.GetChild(0).gameObject);
                
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Code 20 uses a mordit settleoww orbit at High - 15 and registers only its child 0.
            // The goal is at High - 12, one unit lower than in codes 17 and 18.
            if (ch == 20)
            {
                GameObject planetObj = null;
                GameObject planetObj1 = null;
                GameObject planetObj2 = null;
                GameObject planetObj3 = null;
                GameObject planetObj4 = null;
                planetObj = ObjectPoolManager.Instance.Get("mplanetgraw");
                planetObj1 = ObjectPoolManager.Instance.Get("goal");
                planetObj2 = ObjectPoolManager.Instance.Get("mplanet3graw");
                planetObj3 = ObjectPoolManager.Instance.Get("mplanet2graw");
                planetObj4 = ObjectPoolManager.Instance.Get("mordit settleoww");
                planetObj.transform.position = new Vector3(-0.5f, generater.High - 21, 10f);
                planetObj1.transform.position = new Vector3(0f, generater.High - 12, 10f);
                planetObj2.transform.position = new Vector3(-1f, generater.High - 17.5f, 10f);
                planetObj3.transform.position = new Vector3(1.5f, generater.High - 19f, 10f);
                planetObj4.transform.position = new Vector3(0f, generater.High - 15f, 10f);
                ObjectPoolManager.Instance.gos.Add(planetObj4.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj2.transform.GetChild(0).gameObject);
                ObjectPoolManager.Instance.gos.Add(planetObj3.transform.GetChild(0).gameObject);
                
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            // Codes 30 to 40000 in ch spawn nothing: they refresh ch and go straight into wait, so
            // no new layout happens until High rises again, and ch1 and ch2 are not tested in this
            // pass.
            if (ch == 30)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 40)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 50)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
                  
            // Like 30, 40 and 50, each of these codes is a pause with no layout.
            if (ch == 100)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 200)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 300)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 400)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            
            if (ch == 1000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 2000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 3000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 4000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            
            if (ch == 10000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 20000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 30000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            if (ch == 40000)
            {
                ch = generater.i;
                yield return StartCoroutine(wait());
            }
            
            
            // ch1 code 1 is reached only when ch matched nothing in this pass. The plain paths
            // spawn triangle1 and register child 0 plus three nested children,
            // GetChild(1).GetChild(k).GetChild(0) for k = 0, 1 and 2.
            if (ch1 == 1)
            {
                GameObject planetObj = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        // The item path is the same in ch1 codes 1 to 4: an ordit wwitem orbit
                        // with two registered children and a linemake call on its grandchild.
                        planetObj = ObjectPoolManager.Instance.Get("ordit wwitem");
                        planetObj.transform.position = new Vector3(Random.Range(-0.5f, 0.55f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("triangle1");
                        planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(2).GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("triangle1");
                    planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(2).GetChild(0).gameObject);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            // ch1 code 2 follows code 1 with triangle2, but its plain paths register only the
            // three nested children, not child 0.
            if (ch1 == 2)
            {
                GameObject planetObj = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit wwitem");
                        planetObj.transform.position = new Vector3(Random.Range(-0.5f, 0.55f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("triangle2");
                        planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(2).GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("triangle2");
                    planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(2).GetChild(0).gameObject);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            // ch1 code 3 uses twin and registers child 0 plus two nested children, for k = 0 and
            // 1.
            if (ch1 == 3)
            {
                GameObject planetObj = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit wwitem");
                        planetObj.transform.position = new Vector3(Random.Range(-0.5f, 0.55f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("twin");
                        planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("twin");
                    planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(1).GetChild(0).gameObject);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            // ch1 code 4: three planets at fixed spots, (-1.2, High + 4.5), (1.4, High + 5.2) and
            // (0, High + 4.5). plus is drawn before the branches and, with an exclusive integer
            // maximum, is 0, 1 or 2. It only picks one of three linemake orders and goes unused on
            // the item path.
            if (ch1 == 4)
            {
                GameObject planetObj = null;
                int plus = Random.Range(0, 3);
                
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit wwitem");
                        planetObj.transform.position = new Vector3(Random.Range(-0.5f, 0.55f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        GameObject planetObj0 = null;
                        GameObject planetObj1 = null;
                        planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj0 = ObjectPoolManager.Instance.Get("planet3graw");
                        planetObj1 = ObjectPoolManager.Instance.Get("planet3graw");
                        planetObj.transform.position = new Vector3(-1.2f, generater.High + 4.5f, 10f);
                        planetObj0.transform.position = new Vector3(1.4f, generater.High + 5.2f, 10f);
                        planetObj1.transform.position = new Vector3(0f, generater.High + 4.5f, 10f);
                        // Registration order in gos is planetObj, planetObj1, then planetObj0,
                        // which differs from the order in which the objects were fetched.
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj1.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                        if(plus == 0)
                        {
                            planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                            planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                            planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        }
                        if(plus == 1)
                        {
                            planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                            planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                            planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        }
                        if(plus == 2)
                        {
                            planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                            planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                            planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        }
                    }
                }
                else
                {

                    // The path below 3 repeats the plain layout above exactly, with no added
                    // jitter.
                    GameObject planetObj0 = null;
                    GameObject planetObj1 = null;
                    planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj0 = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj1 = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj.transform.position = new Vector3(-1.2f, generater.High + 4.5f, 10f);
                    planetObj0.transform.position = new Vector3(1.4f, generater.High + 5.2f, 10f);
                    planetObj1.transform.position = new Vector3(0f, generater.High + 4.5f, 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj1.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                    if(plus == 0)
                    {
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    if(plus == 1)
                    {
                        planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    if(plus == 2)
                    {
                        planetObj1.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            // ch1 code 5: an orbit on the left and a planet2graw on the right at High + 5.2. The
            // plain paths put the orbit at x from -1.2 to -0.8 with plus or minus 0.35 of vertical
            // jitter, and draw the planet's x from 0.8 to 1.5.
            if (ch1 == 5)
            {
                GameObject planetObj = null;
                GameObject planetObj0 = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit wwitem");
                        planetObj.transform.position = new Vector3(Random.Range(-1.2f, -1.8f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj0.transform.position = new Vector3(Random.Range(0.8f, 1.5f), generater.High + 5.2f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit ww");
                        planetObj.transform.position = new Vector3(Random.Range(-1.2f, -0.8f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj0.transform.position = new Vector3(Random.Range(0.8f, 1.5f), generater.High + 5.2f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("ordit ww");
                    planetObj.transform.position = new Vector3(Random.Range(-1.2f, -0.8f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                    planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj0.transform.position = new Vector3(Random.Range(0.8f, 1.5f), generater.High + 5.2f, 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            // ch1 code 6 mirrors code 5, with the orbit on the right and planet2graw on the left.
            if (ch1 == 6)
            {
                GameObject planetObj = null;
                GameObject planetObj0 = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit wwitem");
                        planetObj.transform.position = new Vector3(Random.Range(1.2f, 1.8f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj0.transform.position = new Vector3(Random.Range(-0.8f, -1.5f), generater.High + 5.2f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("ordit ww");
                        planetObj.transform.position = new Vector3(Random.Range(1.2f, 0.8f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                        planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj0.transform.position = new Vector3(Random.Range(-0.8f, -1.5f), generater.High + 5.2f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("ordit ww");
                    planetObj.transform.position = new Vector3(Random.Range(1.2f, 0.8f), generater.High + 5f + Random.Range(-0.35f, 0.35f), 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(1).GetChild(0).GetChild(0).gameObject);
                    planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj0.transform.position = new Vector3(Random.Range(-0.8f, -1.5f), generater.High + 5.2f, 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }
                
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            // ch1 code 20: jupiter on every path, because all three branches run the same
            // statements; x is drawn from -0.95 to 1.
            if (ch1 == 20)
            {
                GameObject planetObj = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("jupiter");
                        planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("jupiter");
                        planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("jupiter");
                    planetObj.transform.position = new Vector3(Random.Range(-0.95f, 1f), generater.High + 5f, 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                }
                planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            // ch1 codes 30, 40 and 50 lay out nothing and only pause in wait, which also stops ch2
            // from being tested in this pass.
            if (ch1 == 30)
            {
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            if (ch1 == 40)
            {
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
            if (ch1 == 50)
            {
                ch1 = generater.i1;
                yield return StartCoroutine(wait());
            }
    
            // ch2 codes 1 to 4 place a pair, one planet left of centre and one right, each at High
            // + 5 with its own vertical jitter of plus or minus 1. Code 1 pairs planet2graw on the
            // left with planet3graw on the right. The item variant replaces the pair with a single
            // planet2grawo at the camera anchor.
            if (ch2 == 1)
            {
                GameObject planetObj = null;
                GameObject planetObj0 = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj0 = ObjectPoolManager.Instance.Get("planet3graw");
                        // With High = 50 the left planet lands at x from -1.76 to -0.56 and y from
                        // 54 to 56. The right one draws its own x from 0.56 to 1.71 and its own y
                        // in the same band.
                        planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.56f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        planetObj0.transform.position = new Vector3(Random.Range(0.56f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj0 = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.56f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    planetObj0.transform.position = new Vector3(Random.Range(0.56f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                }

                ch2 = generater.i2;
                yield return StartCoroutine(wait());
            }
            // ch2 code 2 uses planet2graw on both sides, with x ranges from -1.76 to -0.58 and
            // from 0.54 to 1.71.
            if (ch2 == 2)
            {
                GameObject planetObj = null;
                GameObject planetObj0 = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.58f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        planetObj0.transform.position = new Vector3(Random.Range(0.54f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.58f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    planetObj0.transform.position = new Vector3(Random.Range(0.54f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                }

                ch2 = generater.i2;
                yield return StartCoroutine(wait());
            }
            // ch2 code 3 uses planet3graw on both sides, and its item variant is planet3grawo.
            if (ch2 == 3)
            {
                GameObject planetObj = null;
                GameObject planetObj0 = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                        planetObj0 = ObjectPoolManager.Instance.Get("planet3graw");
                        planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.58f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        planetObj0.transform.position = new Vector3(Random.Range(0.54f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj0 = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.58f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    planetObj0.transform.position = new Vector3(Random.Range(0.54f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                }

                ch2 = generater.i2;
                yield return StartCoroutine(wait());
            }
            // ch2 code 4 reverses code 1, with planet3graw on the left and planet2graw on the
            // right; the left range ends at -0.54 and the right starts at 0.58.
            if (ch2 == 4)
            {
                GameObject planetObj = null;
                GameObject planetObj0 = null;
                if (sigle.gameitemmake >= 3)  
                {
                    if (sigle.gameitemmake % 5 == 0)
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3grawo");
                        planetObj.transform.position = new Vector3(cameraPositionChange + Random.Range(-2f, 2f), generater.High + 5f, 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                    else
                    {
                        planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                        planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                        planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.54f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        planetObj0.transform.position = new Vector3(Random.Range(0.58f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                        ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                        ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                        planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                        planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    }
                }
                else
                {
                    planetObj = ObjectPoolManager.Instance.Get("planet3graw");
                    planetObj0 = ObjectPoolManager.Instance.Get("planet2graw");
                    planetObj.transform.position = new Vector3(Random.Range(-1.76f, -.54f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    planetObj0.transform.position = new Vector3(Random.Range(0.58f, 1.71f), generater.High + 5f + Random.Range(-1f, 1f), 10f);
                    ObjectPoolManager.Instance.gos.Add(planetObj.transform.GetChild(0).gameObject);
                    ObjectPoolManager.Instance.gos.Add(planetObj0.transform.GetChild(0).gameObject);
                    planetObj.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                    planetObj0.transform.GetChild(0).GetChild(0).gameObject.GetComponent<linestarather>().linemake();
                }

                ch2 = generater.i2;
                yield return StartCoroutine(wait());
            }
            // Reached only when no branch matched in this pass. All three codes are re-read here,
            // and none of them is tested again until the next pass.
            ch2 = generater.i2;
            ch1 = generater.i1;
            ch = generater.i;
            // Yielding null resumes Set1 on the next frame, which restarts the while loop and
            // recomputes the camera anchor first.
            yield return null;
        }
    }
    /// <summary>
    /// Pauses the spawner until generater.High has risen at least 0.01 above its value when wait
    /// started, then starts a new Set1 instead of returning. On every frame, matched or not, it
    /// copies i, i1 and i2 into ch, ch1 and ch2, so the new Set1 begins with the current codes. The
    /// loop has no exit, so a wait never finishes once started.
    /// </summary>
    IEnumerator wait()
    {
        // The baseline is taken once on entry. With High = 25 here, the next layout starts on the
        // first frame that High reaches 25.01.
        df = generater.High;
        while (true)
        {
            // While deadline.fgn is 2, the threshold drops below the reset High of 8, so after
            // one frame a fresh Set1 starts, which waits for the next code generater chooses and
            // lays it out as at the first start.
            if (deadline.fgn == 2)
            {
                df = 7;
                yield return null;
            }
            // The 0.01 margin means High must actually grow: a High that stays equal, or drops,
            // keeps wait idling frame after frame. With df = 7, any High of 7.01 or more passes at
            // once.
            if (generater.High >= df + 0.01f)
            {
                // Copying before the nested start matters, because the new Set1 tests ch, ch1 and
                // ch2 straight away and would otherwise act on whatever codes were stored on an
                // earlier frame.
                ch = generater.i;
                ch1 = generater.i1;
                ch2 = generater.i2;
                // The nested Set1 runs immediately up to its first yield, so it lays out its first
                // matching code in this same frame and then enters its own wait. Each layout
                // therefore adds another level of waiting coroutines.
                yield return StartCoroutine(Set1());
            }
            else
            {
                // Refreshing here on every idle frame keeps the fields current, so the next Set1
                // lays out whatever generater holds on the frame that High crosses the threshold.
                ch = generater.i;
                ch1 = generater.i1;
                ch2 = generater.i2;
                yield return null;
            }
        }
    }
}

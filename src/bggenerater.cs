/*
 * Spawns copies of the first background prefab as generater.High climbs. bgs places one 10 units
 * above the current height and hands off to waitbg, which rebases bgdf and polls every 0.2 s. When
 * controlv3.hyper turns 2, spawning moves to bgset2, which waits for hyper 1 and a shorter gap.
 */
using UnityEngine;
using System.Collections;

public class bggenerater : MonoBehaviour {
    float bgdf;

    public GameObject[] bg;
	// Use this for initialization
	void Start ()
    {
        StartCoroutine(bgs());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator bgs()
    {

        Debug.Log("bg22");


        Instantiate(bg[0], new Vector3(0, generater.High + 10, 20), Quaternion.identity);

       
        yield return StartCoroutine(waitbg());
    }
    IEnumerator waitbg()
    {
        WaitForSeconds longWait = new WaitForSeconds(0.2f);
        bgdf = generater.High;
        while (true)
        {
            if(controlv3.hyper == 2)
            {
                yield return StartCoroutine(bgset2());
            }
            // With High at 100 when the last background spawned, the next one spawns once High
            // reaches 140.
            if (generater.High >= bgdf + 40)
            {
                yield return StartCoroutine(bgs());
            }
            else
            {
              yield return longWait;
            }
        }
    }
    IEnumerator bgset2()
    {
        WaitForSeconds longWait = new WaitForSeconds(0.2f);
        while (true)
        {
            if(controlv3.hyper == 1)
            {   Debug.Log("bg");

                // Here the gap is 8 instead of 40, so with bgdf at 100 a spawn comes at 108.
                if (generater.High >= bgdf + 8)
                {
                    yield return StartCoroutine(bgs());
                }
               




            }
            yield return longWait;
        }
    }
}

/*
 * Shows the reward panel chosen by the static rewardnumber and pays its points: values 1 to 3 map
 * to panels 0 to 2 and to 30, 70 or 200 points.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class rewardchoose : Singleton<rewardchoose>
{
    public GameObject[] rewardselect;
    public static int rewardnumber;
    // Use this for initialization
    void Start()
    {
        // Expects at least three panels. All of them are hidden before the chosen one is shown.
        for (int k = 0; k < 3; k++)
        {
            rewardselect[k].SetActive(false);
        }
        if (rewardnumber >= 1)
        {
            rewardselect[rewardnumber - 1].SetActive(true);

        }
    }


    public void rewardstart()
    {

        StartCoroutine(returnrewardcheck());
    }

    IEnumerator returnrewardcheck()
    {
        if (rewardnumber >= 1)
        {
            rewardselect[rewardnumber - 1].SetActive(true);

        }
        // Each branch resets rewardnumber to 0, so a repeated call pays nothing more. All of this
        // runs inside StartCoroutine, before the first yield.
        if (rewardnumber == 1)
        {
          
            sigle.pointtotal += 30;
            rewardnumber = 0;
        }
        else if (rewardnumber == 2)
        {
         
            sigle.pointtotal += 70;
            rewardnumber = 0;
        }
        else if (rewardnumber == 3)
        {
          
            sigle.pointtotal += 200;
            rewardnumber = 0;
        }




        yield return null;

    }
}

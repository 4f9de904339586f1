/*
 * Grants login gifts from the time since the previous launch, kept in PlayerPrefs under PlayDate.
 */
using UnityEngine;
using System;

public class dailyreward : MonoBehaviour {

    // Use this for initialization
    void Start () {
        dayCheck();
    }

    public void dayCheck()
    {
        string playDateStr = PlayerPrefs.GetString("PlayDate");
        // Saved before comparing, so the gap is measured from the previous start.
        PlayerPrefs.SetString("PlayDate", DateTime.Now.ToString());

        // Nothing saved yet (the first start) counts as today. Convert.ToDateTime throws
        // FormatException on a saved value in the wrong form, which stops this check.
        DateTime playDate = playDateStr == "" ? DateTime.Now : Convert.ToDateTime(playDateStr);

        DateTime dateTimeNow = DateTime.Now;

        Debug.Log("LastDay: " + playDate);
        Debug.Log("CurrDay: " + dateTimeNow);

        System.TimeSpan diff = dateTimeNow.Subtract(playDate);

        // Days counts whole 24-hour spans, so a 23-hour gap gives no gift even across midnight.
        if(diff.Days >= 1)
        {
            
            giveGift();
        }

        // The checks stack: a gap of 7 days or more runs all three gifts, adding 100 + 200 + 300 =
        // 600 points and leaving rewardnumber at 2.
        if (diff.Days >= 3)
        {           
            giveGift3days();
        }

        if (diff.Days >= 7)
        {
            giveGift7days();
        }
        
    }



    private void giveGift()
    {
        rewardchoose.rewardnumber = 0;

        Singleton<menu>.Instance.rewardup();

        sigle.pointtotal += 100;
        

    }
    private void giveGift3days()
    {
        rewardchoose.rewardnumber = 1;

        Singleton<menu>.Instance.rewardup();

        sigle.pointtotal += 200;
    }

    private void giveGift7days()
    {
        rewardchoose.rewardnumber = 2;

        Singleton<menu>.Instance.rewardup();

        sigle.pointtotal += 300;
    }

}

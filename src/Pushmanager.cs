/*
 * Reads the saved launch count, reward step and first-start day, then requests the network UTC
 * time. When the reply succeeds, the first launch stores its day number and schedules three
 * notifications. Later launches compare today with that stored day to grant return rewards and
 * save the step they reach.
 */
using System;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using Assets.UTime;
public class pushmanager : MonoBehaviour
{
   
    /// <summary>
    /// Mirrors the "daynext" key: it holds 0, 1 or 2 for the tiers already given, and 3 once all
    /// three are given.
    /// </summary>
    int daycheck;
    int firststartdate;
    bool once;
  
    int playcheck;
    
    string h;
    
    int interval;
    public NotificationExample noticclass;
    // Use this for initialization
    void Start()
    {
        playcheck = PlayerPrefs.GetInt("pushcount");
        daycheck = PlayerPrefs.GetInt("daynext");
        firststartdate = PlayerPrefs.GetInt("firststartdate");


        UTime.GetUtcTimeAsync(OnTimeReceived);
        UTime.HasConnection(connection => {
         
            Debug.Log("Connection: " + connection);
            
        });
    }
    

    private void OnTimeReceived(bool success, string error, DateTime time)
    {
        // Hours from now until 20:00 local time, for example 11 at 09:xx. The schedules below add
        // 24, 48 and 120 to it.
        interval = 20- time.ToLocalTime().Hour;
        // Days counted from year 1, so the tiers below hold across a month's or a year's end.
        int today = (int)(time.ToLocalTime().Date.Ticks / TimeSpan.TicksPerDay);

        if (success)
        {
            // Only a launch count of zero reaches this, and the count is saved as 1 right after,
            // so the schedules are set up once for each install.
            if (playcheck == 0)
            {
               
                firststartdate = today;
                PlayerPrefs.SetInt("firststartdate", firststartdate);
                noticclass.ScheduleCustom0(interval+24);
                noticclass.ScheduleCustom1(interval + 48);
                noticclass.ScheduleCustom2(interval + 120);

                playcheck++;
                PlayerPrefs.SetInt("pushcount",playcheck);
                
                

            }

            // Day tiers from the first start's day: 1-2 days on give reward 1, 3-4 days on give
            // reward 2, 6 days on gives reward 3. Each tier needs the previous one recorded in
            // daynext, and the returns grant at most one per launch.
            if (firststartdate < today   )
            {
                // With the first start on day D, tier one fires on D+1 or D+2. The first launch
                // itself never qualifies, since its stored day equals today.
                if (today <= firststartdate +2  &&daycheck == 0)
                {
                    daycheck++;
                    PlayerPrefs.SetInt("daynext", daycheck);
                    menu.reward = true;
                    rewardchoose.rewardnumber = 1;
                    Singleton<rewardchoose>.Instance.rewardstart();
                    Singleton<menu>.Instance.rewardup();
                    return;
                }
            }
            if ((firststartdate + 2) < today   )
            {
                if (today <= firststartdate + 4 &&  daycheck == 1)
                {
                    daycheck++;
                    PlayerPrefs.SetInt("daynext", daycheck);
                    menu.reward = true;
                    rewardchoose.rewardnumber = 2;
                    Singleton<rewardchoose>.Instance.rewardstart();
                    Singleton<menu>.Instance.rewardup();
                    return;
                }
            }
            // This tier has no upper day bound, so step 2 is paid on any later launch after D+5.
            if ((firststartdate + 5) < today &&  daycheck == 2)
            {

                daycheck++;
                PlayerPrefs.SetInt("daynext", daycheck);
                menu.reward = true;
                rewardchoose.rewardnumber = 3;
                Singleton<rewardchoose>.Instance.rewardstart();
                Singleton<menu>.Instance.rewardup();




            }


        }


    }
    
}

/*
 * Wraps the Unity Social API on Google Play Games. Start activates the platform, loads a saved
 * float for achievement 4 and fixes achievement 2's progress at 100, then signs in. Each
 * UnlockachiveN reports progress for the Inspector-set id in achiveN. The value comes from a
 * static here, a static on generater or lockedch, or the method's argument. The UI methods cast
 * Social.Active to PlayGamesPlatform, so they only work after Activate has run.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GPGDemo : Singleton<GPGDemo>
{
    private void Start()
    {
        PlayGamesPlatform.Activate();
        // PlayerPrefs.GetFloat returns 0 when "achive1wow" was never saved, so Unlockachive4 then
        // reports 0.
        GPGDemo.wow3 = PlayerPrefs.GetFloat("achive1wow");
        GPGDemo.wow1 = 100f;
        // Sign-in is asynchronous; achievement 2 is reported once it has succeeded.
        this.LogIn();
    }

    public void LogIn()
    {
        // The sign-in result arrives in this callback. On success achievement 2 is reported; on
        // failure only a log line is written.
        Social.localUser.Authenticate(delegate(bool success)
        {
            Debug.Log("login");
            if (success)
            {
                Debug.Log("Login Sucess");
                this.Unlockachive2();
                return;
            }
            Debug.Log("Login failed");
        });
    }

    public void OnShowAchievementsUI()
    {
        ((PlayGamesPlatform)Social.Active).ShowAchievementsUI();
    }

    public void OnShowLeaderBoard()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(this.leaderboard);
    }

    public void OnAddScoreToLeaderBorad()
    {
        // This is the best score that hiscore.hiscoree saves under "hisco". It is 0 when nothing
        // was saved.
        int highScore = PlayerPrefs.GetInt("hisco");
        // When the user is not signed in, nothing is sent and nothing is logged.
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(highScore, this.leaderboard, delegate(bool success)
            {
                if (success)
                {
                    Debug.Log("Update Score Success");
                    return;
                }
                Debug.Log("Update Score Fail");
            });
        }
    }

    public void Unlockachive1()
    {
        Debug.Log("achvi");
        Social.ReportProgress(this.achive1, generater.wow, delegate(bool success)
        {
        });
    }

    public void Unlockachive2()
    {
        Debug.Log("achvi2");
        Social.ReportProgress(this.achive2, GPGDemo.wow1, delegate(bool success)
        {
        });
    }

    public void Unlockachive3()
    {
        Social.ReportProgress(this.achive3, lockedch.wow2, delegate(bool success)
        {
        });
    }

    public void Unlockachive4()
    {
        Social.ReportProgress(this.achive4, GPGDemo.wow3, delegate(bool success)
        {
        });
    }

    public void Unlockachive5()
    {
        Debug.Log("achvi5");
        Social.ReportProgress(this.achive5, generater.wow5, delegate(bool success)
        {
        });
    }

    /// <summary>
    /// The int argument is converted to the double progress value. The empty callbacks here and
    /// above ignore whether reporting succeeded.
    /// </summary>
    public void Unlockachive6(int wow6)
    {
        Social.ReportProgress(this.achive6, wow6, delegate(bool success)
        {
        });
    }

    public void Unlockachive7(int wow7)
    {
        Social.ReportProgress(this.achive7, wow7, delegate(bool success)
        {
        });
    }

    public void OnLogOut()
    {
        ((PlayGamesPlatform)Social.Active).SignOut();
    }

    /// <summary>
    /// The same leaderboard id is used both to show the board and to report scores.
    /// </summary>
    public string leaderboard;

    public string achivement;

    public static float wow1;

    public static float wow3;

    public string achive1;

    public string achive2;

    public string achive3;

    public string achive4;

    public string achive5;

    public string achive6;

    public string achive7;
}

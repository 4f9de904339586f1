// Stand-in for Google Play Games' PlayGamesPlatform: no service; signs in a local player and logs what it is asked.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        /// <summary>How often the achievements screen was asked for, and the last leaderboard shown.</summary>
        public int achievementsUIShown;
        public string lastLeaderboardShown;

        public ILocalUser localUser { get { return Social.localUser; } }

        public static PlayGamesPlatform Activate()
        {
            var platform = new PlayGamesPlatform();
            Social.Active = platform;
            Debug.Log("PlayGamesPlatform: activated");
            return platform;
        }

        public void ShowAchievementsUI()
        {
            achievementsUIShown++;
            Debug.Log("PlayGamesPlatform: ShowAchievementsUI");
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            lastLeaderboardShown = leaderboardId;
            Debug.Log("PlayGamesPlatform: ShowLeaderboardUI '" + leaderboardId + "'");
        }

        public void SignOut()
        {
            Debug.Log("PlayGamesPlatform: SignOut");
            ((LocalUser)Social.localUser).SignOut();
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// GPGDemo.cs has `using GooglePlayGames.BasicApi;` but uses nothing from it; a namespace only
    /// exists in C# if it holds a type, so this one marker type keeps that using directive valid.
    /// </summary>
    public static class BasicApiNamespace
    {
    }
}

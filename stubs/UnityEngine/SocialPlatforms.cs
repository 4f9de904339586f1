// Stand-in for Unity's Social API: no service; a local player signs in, reported scores and progress are kept and logged.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
    }

    /// <summary>The one player on this machine. Authenticate always succeeds; SignOut undoes it.</summary>
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }
        public string userName { get { return "Local Player"; } }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("Social: signed in as " + userName);
            if (callback != null) callback(true);
        }

        public void SignOut()
        {
            authenticated = false;
            Debug.Log("Social: " + userName + " signed out");
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static readonly LocalUser user = new LocalUser();

        /// <summary>Last score reported per leaderboard id.</summary>
        public static readonly Dictionary<string, long> reportedScores = new Dictionary<string, long>();
        /// <summary>Last progress (percent) reported per achievement id.</summary>
        public static readonly Dictionary<string, double> reportedProgress = new Dictionary<string, double>();

        public static ILocalUser localUser { get { return user; } }

        /// <summary>Null until a platform is activated (e.g. PlayGamesPlatform.Activate()).</summary>
        public static ISocialPlatform Active { get; set; }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Debug.Log("Social: ReportScore " + score + " to '" + board + "'");
            reportedScores[board ?? ""] = score;
            if (callback != null) callback(true);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Debug.Log("Social: ReportProgress '" + achievementID + "' " + progress + "%");
            reportedProgress[achievementID ?? ""] = progress;
            if (callback != null) callback(true);
        }
    }
}

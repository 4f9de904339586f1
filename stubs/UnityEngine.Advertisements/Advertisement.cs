// Stand-in for Unity Ads (UnityEngine.Advertisements): no network; ready after Initialize, Show answers Finished unless a test sets another result.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static string gameId { get; private set; }
        public static bool testMode { get; private set; }
        /// <summary>Placement ids shown so far, in order.</summary>
        public static readonly System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();

        /// <summary>Test hook: the result the next Show answers with (used once, then back to Finished).</summary>
        public static ShowResult? nextResult;

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
            Advertisement.testMode = testMode;
            isInitialized = true;
            Debug.Log("Advertisement: initialized game " + gameId + (testMode ? " (test mode)" : ""));
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            ShowResult result;
            if (!isInitialized)
            {
                result = ShowResult.Failed;
                Debug.Log("Advertisement: Show '" + placementId + "' before Initialize");
            }
            else
            {
                result = nextResult ?? ShowResult.Finished;
                nextResult = null;
                shown.Add(placementId);
                Debug.Log("Advertisement: showed '" + placementId + "' -> " + result);
            }
            if (options != null && options.resultCallback != null) options.resultCallback(result);
        }
    }
}

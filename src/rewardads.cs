/*
 * Initializes Unity Ads at start and shows the rewardedVideo placement through two methods that
 * differ only in their result callback: one just logs the outcome, and the other also adds points
 * when the ad is watched to the end. Since the class is a Singleton of itself, it can be reached
 * through Singleton<rewardads>.Instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class rewardads :Singleton<rewardads> {
    // Use this for initialization
    void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
    }
    public void ShowRewardedAd()
    {
        // Check if UnityAds ready before calling Show method:
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // If the placement isn't ready, the method returns without showing anything, and no
            // result callback runs.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    public void ShowRewardedAdMovie()
    {
        // Check if UnityAds ready before calling Show method:
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResultather };
            Advertisement.Show("rewardedVideo", options);
        }
    }
    void HandleShowResultather(ShowResult result)
    {
  
        switch (result)
        {
            case ShowResult.Finished:
                {
              
                // Only a finished ad pays 70 points; skipped or failed ones just log.
                sigle.pointtotal += 70;
                    break;
                
            }
            
            
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
            default:
               
                break;
            
        }
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Unlike HandleShowResultather, a finished ad here grants nothing.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
             
                
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}

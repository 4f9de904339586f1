/*
 * Ads, store, social and analytics calls, checked through the log lines the game writes to the
 * console that Game captures. Count counts lines that start with a prefix. Option opens the
 * options panel, waits 60 frames for it, clicks a button and waits 30 more. A new Game resets the
 * store's receipts and the next ad result, so each test starts unpaid with watched videos.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

public class ServiceTests
{
    static int Count(Game game, string line) => game.Log.Split('\n').Count(l => l.StartsWith(line));
    static string Points(Game game) => game.Get<TextMesh>("starscore").text;

    static void Option(Game game, string button)
    {
        game.Click("soundoption");
        game.Frames(60);
        game.Click(button);
        game.Frames(30);
    }

    [Fact]
    public void Banner_at_start_and_interstitial_on_every_fifth_call_on_the_way_to_a_new_run()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        Assert.Equal(1, Count(game, "BannerView: shown"));
        game.Click("mainstart");
        game.Frames(500);
        Assert.Equal(0, Count(game, "InterstitialAd: shown"));
        game.Click("returnbuttun");
        game.Frames(120);
        int calls = PlayerPrefs.GetInt("counts");
        Assert.True(calls > 5);
        // The interstitial shows on calls 1, 6, 11 and so on, which is (calls + 4) / 5 times; e.g.
        // 7 calls give 11 / 5 = 2 shows. Loads are always one more than shows.
        Assert.Equal((calls + 4) / 5, Count(game, "InterstitialAd: shown"));
        Assert.Equal(1 + (calls + 4) / 5, Count(game, "InterstitialAd: loaded"));
    }

    [Fact]
    public void Rewarded_video_gives_70_when_watched_and_nothing_when_skipped()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        // A watched video pays at once, so the points are read without frames. Setting nextResult
        // to Skipped makes the next video pay nothing.
        game.Click("RewardMovie");
        Assert.Equal("70", Points(game));
        Advertisement.nextResult = ShowResult.Skipped;
        game.Click("RewardMovie");
        Assert.Equal("70", Points(game));
        Assert.Contains("Advertisement: showed 'rewardedVideo' -> Skipped", game.Log);
    }

    [Fact]
    public void Ad_removal_is_refused_unpaid_and_removes_the_ads_when_paid()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        Option(game, "adremove");
        // The first purchase is declined. PayNextPurchase lets only the following one through.
        Assert.Contains("Store: purchase of 'startaleremovead' unpaid, payment declined", game.Log);
        Assert.True(game.Find("adremove").activeSelf);
        Assert.False(PlayerPrefs.HasKey("adremovee"));

        StoreStandIn.PayNextPurchase();
        Option(game, "adremove");
        Assert.Contains("BannerView: destroyed", game.Log);
        Assert.Contains("InterstitialAd: destroyed", game.Log);
        Assert.False(game.Find("adremove").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("adremovee"));

        // The store reports the purchase at the next start, so the ads stay away.
        game.Start();
        game.Frames(2);
        // On the new start the banner is destroyed a second time and the button stays hidden.
        Assert.Equal(2, Count(game, "BannerView: destroyed"));
        Assert.False(game.Find("adremove").activeSelf);
    }

    [Fact]
    public void Points_are_refused_unpaid_and_given_when_paid()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        Option(game, "pointsell");
        Assert.Contains("Store: purchase of 'startalepointgain' unpaid, payment declined", game.Log);
        Assert.Equal("0", Points(game));

        StoreStandIn.PayNextPurchase();
        Option(game, "pointsell");
        // A paid points purchase gives 500 points.
        Assert.Equal("500", Points(game));
    }

    [Fact]
    public void Restore_achievements_leaderboard_and_sign_out_are_asked_of_the_services()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        foreach (string button in new[] { "RestorePurchase", "achivement", "leaderbord", "OnLogOut" })
            Option(game, button);
        // Restore reports failure on Android, and the other three buttons are passed on to the
        // services, as their log lines show.
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", game.Log);
        Assert.Contains("PlayGamesPlatform: ShowAchievementsUI", game.Log);
        Assert.Contains("PlayGamesPlatform: ShowLeaderboardUI 'leaderboard_best'", game.Log);
        Assert.Contains("Social: Local Player signed out", game.Log);
    }

    [Fact]
    public void Analytics_session_ends_on_pause_and_quit_and_starts_on_launch_and_resume()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        game.Run("pause");
        game.Run("resume");
        Assert.ThrowsAny<Exception>(() => game.Run("quit"));
        FrameDriver.ApplicationQuit(); // what the host does once "quit" stops its input loop
        // The stand-in's open-session flag outlives a test's start in this process, hence " (...)" notes are cut.
        string[] sessions = game.Log.Split('\n').Where(l => l.StartsWith("Igaworks: ") && l.Contains("Session")).Select(l => l.Split(" (")[0].Trim()).ToArray();
        // The expected order is a start at launch, an end on pause, a start on resume and an end
        // on quit.
        Assert.Equal(new[] { "Igaworks: startSession", "Igaworks: endSession", "Igaworks: startSession", "Igaworks: endSession" }, sessions);

        // The user id is this install's: kept across starts, another on another install.
        string id = IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.userId;
        // game.Start keeps the prefs file, so the user id stays the same. A new Game has its own
        // prefs file and gets another id.
        game.Start();
        Assert.Equal(id, IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.userId);
        using (new Game())
            Assert.NotEqual(id, IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.userId);
    }
}

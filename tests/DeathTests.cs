/*
 * Kills a run and checks the game-over screen and each way out of it. Die starts seed 3 from the
 * main menu and can first swing with RunTests.Swing. It then waits for deadline.fgn to reach 2 and
 * lets the panels slide in. Each test takes that settled Game and clicks one panel button. Results
 * are read straight from PlayerPrefs, the statics and the log, since every new Game starts them
 * afresh. At compares a local position with z fixed at -1.
 */
using UnityEngine;
using Xunit;

// Die, see the game-over screen, and go on (return, retry, continue).
public class DeathTests
{
    // Seed 3: without swinging the player drifts into the next obstacle (score 1); swinging first
    // and then letting go ends the run later with a score over 5. The game-over panels take 2 s.
    static Game Die(int swing = 0)
    {
        var game = new Game(3);
        game.Click("mainstart");
        game.Frames(200);
        if (swing > 0) { RunTests.Swing(game, swing); game.Run("release"); }
        // The loop stops after 600 frames at most, so the assertion below turns a run that never
        // dies into a failure instead of a hang.
        for (int k = 0; k < 600 && deadline.fgn != 2; k++) game.Frames(1);
        Assert.Equal(2, deadline.fgn);
        // At 60 frames a second, 130 frames covers the panels' 2 s with a little to spare.
        game.Frames(130);
        return game;
    }

    /// <summary>
    /// The whole vector is compared, so the checked object's local z must be -1 as well as its x
    /// and y within 0.01.
    /// </summary>
    static void At(Game game, string name, float x, float y) =>
        Assert.True(Vector3.Distance(new Vector3(x, y, -1), game.Find(name).transform.localPosition) < 0.01f, name + " at " + game.Find(name).transform.localPosition);

    [Fact]
    public void Hitting_an_obstacle_saves_the_score_and_slides_in_the_game_over_panels()
    {
        using var game = Die();
        // The prefs file starts empty, so the first score of 1 is also the high score.
        Assert.Equal(1, PlayerPrefs.GetInt("score"));
        Assert.Equal(1, PlayerPrefs.GetInt("hisco"));
        Assert.Equal("1", game.Get<TextMesh>("hiscore").text);
        Assert.Equal(20f, PlayerPrefs.GetFloat("achive1wow"));
        Assert.Contains("ReportProgress 'achievement_4' 20%", game.Log);
        Assert.Contains("ReportScore 1 to 'leaderboard_best'", game.Log);
        Assert.True(game.Find("endeffectp(Clone)") != null);
        At(game, "gameo", 0.63f, 2.62f);
        At(game, "manuo", 0.37f, -2.2f);
        At(game, "onemore", -12f, -0.85f); // score not over 5: no continue offer
    }

    [Fact]
    public void Return_clears_the_run_and_a_tap_starts_a_new_one_from_13_5()
    {
        using var game = Die();
        // After return the deadline object is gone and gameo has slid off to x 12. A tail time is
        // still kept in prefs.
        game.Click("returnbuttun");
        game.Frames(30);
        Assert.True(PlayerPrefs.HasKey("tailtime"));
        Assert.True(Object.FindObjectOfType(typeof(deadline)) == null);
        At(game, "gameo", 12f, 2.62f);
        game.Frames(200); // the camera settles; the interstitial's every-fifth rule runs meanwhile
        Assert.Contains("InterstitialAd: shown", game.Log);
        Assert.True(PlayerPrefs.GetInt("counts") > 0);
        // Press, one frame, release is a single tap, and it starts a new run with the points back
        // at 0.
        game.Run("press"); game.Frames(1); game.Run("release");
        Assert.Equal(0, sigle.gamepoint);
        Transform player = game.Find("player").transform;
        // The loop waits up to 150 frames for the player to climb to 13.5 and then requires the
        // exact position.
        for (int k = 0; k < 150 && player.position.y < 13.5f; k++) game.Frames(1);
        Assert.Equal(new Vector3(0, 13.5f, 10), player.position);
    }

    [Fact]
    public void Menu_button_starts_the_scene_again()
    {
        using var game = Die();
        // The reference is taken before the click, so the null check below shows that the old
        // player was destroyed by the scene start.
        GameObject player = game.Find("player");
        game.Click("menubuttun");
        game.Frames(2);
        Assert.True(player == null);
        Assert.Equal(new Vector3(0, 2.22f, 10), game.Find("player").transform.position);
        At(game, "gameo", 12f, 2.62f);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(PlayerPrefs.HasKey("tailtime"));
    }

    [Fact]
    public void Continue_keeps_the_score_rises_to_the_death_point_and_pays_with_the_next_death()
    {
        // 1500 frames of swinging push the score past 5, which slides the continue offer in to x
        // -0.67 instead of leaving it at -12.
        using var game = Die(swing: 1500);
        int score = PlayerPrefs.GetInt("score");
        Assert.True(score > 5);
        At(game, "onemore", -0.67f, -0.85f);
        // The player's onemore field holds the death point that the continued run climbs back to.
        float diedAt = game.Get<controlv3>("player").onemore.y;
        game.Click("onemorerestartad");
        // Continuing sets adreward to 2 but shows no video. The video plays only at the next
        // death, which brings adreward down to 1.
        Assert.Equal(2, PlayerPrefs.GetInt("adreward"));
        Assert.Equal(score, sigle.gamepoint);
        Transform player = game.Find("player").transform;
        for (int k = 0; k < 600 && player.position.y < diedAt; k++) game.Frames(1);
        Assert.Equal(diedAt, player.position.y, 3);
        Assert.DoesNotContain("rewardedVideo", game.Log);
        for (int k = 0; k < 600 && deadline.fgn != 2; k++) game.Frames(1);
        Assert.Contains("Advertisement: showed 'rewardedVideo' -> Finished", game.Log);
        Assert.Equal(1, PlayerPrefs.GetInt("adreward"));
    }
}

/*
 * Missions at seed 3. Start17 opens the mission screen, waits 70 frames for the camera and clicks
 * mainstart1, which starts mission 17. The tests then read the generator's statics (i, High,
 * gsped, missionnumber) and the slid panels. Goal looks through the goal pool's clones, inactive
 * ones included, for one at exactly x 0, that y and z 10, and gives null if none is there.
 */
using UnityEngine;
using Xunit;

// Missions: open, play, fail, reach the goal, next, back.
public class MissionTests
{
    // Opens the mission screen and starts mission 17 (mainstart1); seed 3.
    static Game Start17()
    {
        var game = new Game(3);
        game.Click("missionstart");
        game.Frames(70);
        game.Click("mainstart1");
        return game;
    }

    static Vector3 Local(Game game, string name) => game.Find(name).transform.localPosition;

    // The goal the generator laid at that height (the goal pool's clones).
    static GameObject Goal(Game game, float y)
    {
        foreach (Transform t in game.Find("goal pool").GetComponentsInChildren<Transform>(true))
            if (t.name == "goal(Clone)" && t.position == new Vector3(0, y, 10)) return t.gameObject;
        return null;
    }

    [Fact]
    public void Mission_screen_opens_and_goes_back()
    {
        using var game = new Game(3);
        game.Click("missionstart");
        game.Frames(70);
        Assert.False(game.Find("UpUi").activeSelf);
        Assert.True(game.Find("missionui").activeSelf);
        // The mission screen moves the camera to local (0, 4.63, 0). Going back returns it to (0,
        // -0.22, 0.33).
        Assert.Equal(new Vector3(0, 4.63f, 0), Local(game, "Main Camera"));
        game.Click("missionback");
        game.Frames(70);
        Assert.True(game.Find("UpUi").activeSelf);
        Assert.False(game.Find("missionui").activeSelf);
        Assert.Equal(new Vector3(0, -0.22f, 0.33f), Local(game, "Main Camera"));
    }

    [Fact]
    public void A_mission_run_hides_the_score_and_lays_out_its_goal_cluster_at_each_High()
    {
        using var game = Start17();
        game.Frames(150);
        Assert.True(sigle.mission);
        Assert.False(game.Find("scorecanvas").activeSelf);
        Assert.Equal(17, generater.i);
        Assert.True(sigle.gamepoint >= 1);
        Assert.Equal(38f, generater.High);
        Assert.True(generater.gsped < 5); // a step per threshold, not per frame spent above it
        // Each goal lies 11 below a High value: 8 - 11 = -3 and 38 - 11 = 27, the second for the
        // High of 38 reached after 150 frames.
        Assert.True(Goal(game, 8 - 11).activeSelf);
        Assert.True(Goal(game, 38 - 11).activeSelf);
    }

    [Fact]
    public void Touching_a_missionfalse_planet_shows_the_mission_fail_panels()
    {
        using var game = Start17();
        // Under seed 3 the untouched run meets a missionfalse planet within 400 frames.
        for (int k = 0; k < 400 && deadline.fgn != 2; k++) game.Frames(1);
        Assert.Equal(2, deadline.fgn);
        game.Frames(40);
        // The two fail panels slide in while gameo stays at x 12, so the normal game-over screen
        // is not used.
        Assert.Equal(new Vector3(0.03f, 1.98f, -1), Local(game, "missionfail"));
        Assert.Equal(new Vector3(-0.31f, -1.54f, -1), Local(game, "missionfail1"));
        Assert.Equal(12f, Local(game, "gameo").x);
    }

    [Fact]
    public void Touching_the_goal_ends_the_run_and_frees_the_goal()
    {
        using var game = Start17();
        game.Frames(150);
        GameObject goal = Goal(game, 27);
        // The player is placed on the goal at y 27 to force the touch. 3 frames let the contact
        // register.
        game.Find("player").transform.position = goal.transform.position;
        game.Frames(3);
        Assert.Equal(2, deadline.fgn);
        // The touched goal is deactivated, which frees it in the pool. No fail panel shows
        // afterwards.
        Assert.False(goal.activeSelf);
        game.Frames(40);
        Assert.Equal(12f, Local(game, "missionfail").x);
    }

    [Fact]
    public void Next_after_a_fail_starts_the_following_mission()
    {
        using var game = Start17();
        for (int k = 0; k < 400 && deadline.fgn != 2; k++) game.Frames(1);
        game.Frames(40);
        // returnbuttun1 hides both fail panels and moves missionnumber from 17 to 18.
        game.Click("returnbuttun1");
        game.Frames(40);
        Assert.Equal(12f, Local(game, "missionfail").x);
        Assert.Equal(-12f, Local(game, "missionfail1").x);
        Assert.Equal(18, generater.missionnumber);
        game.Frames(150); // the camera settles, then a tap starts the run
        game.Run("press"); game.Frames(1); game.Run("release");
        game.Frames(100);
        Assert.True(sigle.mission);
        Assert.Equal(18, generater.i);
        // Mission 18's own planet clone is active, so the generator has laid out the next cluster.
        Assert.True(game.Find("mplanet2graw(Clone)").activeSelf); // mission 18's cluster is laid out
        Assert.True(sigle.gamepoint >= 1);
    }
}

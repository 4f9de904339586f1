/*
 * Tests the shop screen: spending points to open a lock, refusing a lock the points can't pay for,
 * and choosing a character that persists. Each test enters the shop through InShop, clicks objects
 * by name, steps frames, then checks scene objects and PlayerPrefs, sometimes after game.Start()
 * begins a new start.
 */
using UnityEngine;
using Xunit;

// The shop, with points saved from earlier runs.
public class ShopTests
{
    // sigle reads the saved points only when the program starts; the harness keeps one process.
    static Game InShop(int points, params (string, object)[] saved)
    {
        var game = new Game(1, saved);
        // Both the live total and the saved key are set, so the points are right both now and
        // after game.Start().
        sigle.pointtotal = points;
        PlayerPrefs.SetInt("selecpoint1", points);
        game.Click("shop");
        game.Frames(90);
        // After 90 frames the camera sits at the shop's height, which confirms the shop is open.
        Assert.Equal(-20f, game.Find("Main Camera").transform.position.y, 2);
        return game;
    }

    [Fact]
    public void A_lock_opens_when_the_points_cover_its_cost()
    {
        using var game = InShop(20);
        game.Click("lock2");
        game.Frames(2);
        // 20 points leave 5, so lock2 costs 15.
        Assert.Equal("5", game.Get<TextMesh>("starscore").text);
        Assert.True(game.Get<SpriteRenderer>("unlocked2").enabled);
        Assert.Equal(new Color(0.9451f, 0.3529f, 0.1412f, 1f), game.Get<ParticleSystem>("openeffect(Clone)").startColor);
        // Starts over, so the checks below read what was saved.
        game.Start();
        Assert.Equal(5, PlayerPrefs.GetInt("selecpoint1"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockch"));
        Assert.Equal(25, PlayerPrefs.GetInt("achivech"));
        Assert.False(game.Find("lock2").activeSelf);
    }

    [Fact]
    public void A_lock_stays_shut_with_too_few_points()
    {
        using var game = InShop(40);
        game.Click("lock4");
        game.Frames(2);
        // The points are unchanged, so lock4 costs more than 40.
        Assert.Equal("40", game.Get<TextMesh>("starscore").text);
        Assert.False(game.Get<SpriteRenderer>("unlocked4").enabled);
        Assert.Null(game.Find("openeffect(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("unlockch4"));
    }

    [Fact]
    public void The_chosen_character_is_shown_and_kept_across_a_new_start()
    {
        // The saved unlockch of 1 lets cube1 be chosen with no points.
        using var game = InShop(0, ("unlockch", 1));
        game.Click("cube1");
        game.Frames(60);
        Assert.True(game.Find("cube1").transform.localScale.x > 1.2f);
        Assert.Equal(0.7f, game.Find("cube2").transform.localScale.x, 2);
        game.Click("shopout");
        game.Frames(90);
        // Leaving the shop returns the camera to the play height.
        Assert.Equal(-0.22f, game.Find("Main Camera").transform.position.y, 2);
        Assert.True(game.Find("charecter1").activeSelf);
        Assert.False(game.Find("charecter0").activeSelf);
        Assert.Equal(new Color(0.9451f, 0.3529f, 0.1412f, 1f), startcharecter.trailercolor);
        Assert.Same(game.Find("charecter1").transform.Find("hyperm"), controlv3.hyperp);
        // The choice must survive the new start through the saved ccc value.
        game.Start();
        Assert.Equal(1f, PlayerPrefs.GetFloat("ccc"));
        Assert.True(game.Find("charecter1").activeSelf);
        Assert.False(game.Find("charecter0").activeSelf);
    }
}

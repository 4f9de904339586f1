/*
 * A scripted player and the run checks built on it. Swing reads FauxGravityBody.planete as the
 * planet being circled. It presses and releases a frame at a time and is also used by DeathTests.
 * The tests check scoring and the tail's emission after a hold. They check the speed cap at a
 * forced game speed. They also check that a double start and reused pool pickups never leave two
 * coroutines or tweens running, counted through Game.Running and Game.Tweens.
 */
using UnityEngine;
using Xunit;

public class RunTests
{
    // Plays as a person would: holds when above the planet it circles or when about to hit it, and
    // lets go once another planet is the nearest.
    public static void Swing(Game game, int frames)
    {
        Transform player = game.Find("player").transform, home = null;
        bool holding = false;
        int held = 0;
        for (int k = 0; k < frames; k++)
        {
            Transform near = FauxGravityBody.planete;
            Vector3 v = player.GetComponent<Rigidbody>().velocity;
            // Falling means closing on the planet faster than 1.5 along the line to it while
            // within 0.6 of it.
            bool falling = near != null && Vector3.Dot(v, (near.position - player.position).normalized) > 1.5f && Vector3.Distance(player.position, near.position) < 0.6f;
            if (!holding && near != null && (falling || player.position.y - near.position.y > 0.25f && Vector3.Distance(player.position, near.position) < 1.5f))
            {
                game.Run("press"); holding = true; home = near; held = 0;
            }
            else if (holding && (near != home || ++held > 60))
            {
                game.Run("release"); holding = false;
            }
            game.Frames(1);
        }
    }

    [Fact]
    public void A_run_climbs_from_planet_to_planet_and_scores()
    {
        using var game = new Game(seed: 3);
        Assert.Equal(new Vector3(0, 2.22f, 10), game.Find("player").transform.position);
        Assert.False(game.Get<Canvas>("scorecanvas").enabled);
        game.Click("mainstart");
        game.Frames(200);
        // The start sets the trail power to 1.5, and the camera has risen above y 9.
        Assert.Equal(1.5f, trailtime.trailpower, 2);
        Assert.True(game.Find("Main Camera").transform.position.y > 9);
        Swing(game, 1500);
        Assert.True(sigle.gamepoint > 2);
        Assert.True(generater.High > 20);
        Assert.True(game.Get<Canvas>("scorecanvas").enabled);
        Assert.Equal(sigle.gamepoint.ToString(), game.Get<UnityEngine.UI.Text>("scoretext").text);
        // When the hold ends, the tail's emission eases back to its resting rate.
        var tail = game.Get<ParticleSystem>("tail");
        // Holding sets the tail to emit 300 a second. 30 frames after release it has eased to
        // between 20 and 40.
        game.Run("press"); game.Frames(5);
        Assert.Equal(300f, tail.emission.rateOverTime.constant);
        game.Run("release"); game.Frames(30);
        Assert.InRange(tail.emission.rateOverTime.constant, 20f, 40f);
        Assert.Equal(0.8f + paticle.sspidin, tail.main.startSpeed.constant, 3); // with the pickups' upgrade
    }

    [Fact]
    public void At_a_high_game_speed_the_swing_speed_stays_capped_at_5_2()
    {
        using var game = new Game(seed: 3);
        game.Click("mainstart");
        game.Frames(200);
        generater.gsped = 200; // 3.5 + 200 * 0.014 is past 5.3
        var body = game.Find("player").GetComponent<Rigidbody>();
        for (int k = 0; k < 25; k++)
        {
            game.Frames(1);
            // 5.21 leaves a small margin over the 5.2 cap, and every one of the 25 frames must
            // stay under it.
            Assert.True(body.velocity.magnitude < 5.21f, "speed " + body.velocity.magnitude);
        }
    }

    [Fact]
    public void A_double_tap_on_start_and_pooled_pickups_leave_nothing_running_twice()
    {
        using var game = new Game(seed: 3);
        game.Click("mainstart");
        game.Click("mainstart");
        // Two clicks in a row still leave only one coroutine running on trailll.
        Assert.Equal(1, Game.Running(game.Get<trailll>("trailll")));
        for (int k = 0; k < 3; k++)
        {
            // The pickup is taken from the pool directly. 20 frames let its one tween start, and
            // deactivating it ends that tween within a frame. Three rounds reuse pooled pickups.
            item pickup = ObjectPoolManager.Instance.Get("item").GetComponent<item>();
            game.Frames(20);
            Assert.Equal(1, Game.Tweens(pickup));
            pickup.gameObject.SetActive(false); // collected
            game.Frames(1);
            Assert.Equal(0, Game.Tweens(pickup));
        }
    }
}

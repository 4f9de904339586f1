/*
 * Long frame runs from a fresh start with today's PlayDate saved. One test counts scene starts by
 * the "BannerView: shown" lines, which appear once per start. The other counts the frames each
 * music track plays before the next one begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class IdleTests
{
    [Fact]
    public void Two_minutes_without_a_click_start_the_scene_again_and_a_click_restarts_the_count()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        int starts() => game.Log.Split('\n').Count(l => l.StartsWith("BannerView: shown"));
        game.Frames(60 * 100);
        // The click at 100 s restarts the idle count. At 200 s only 100 s have passed since it, so
        // there is still one start. 21 s more makes 121 s, past the two minutes, and brings the
        // second start.
        game.Click("soundoption");
        game.Frames(60 * 100);
        Assert.Equal(1, starts());
        // Options are still open here (x above -2). After the new start they are back at -5.68.
        Assert.True(game.Find("option").transform.position.x > -2f);
        game.Frames(60 * 21);
        Assert.Equal(2, starts());
        Assert.Equal(-5.68f, game.Find("option").transform.position.x, 2);
    }

    [Fact]
    public void Music_moves_to_another_track_each_time_one_has_played_its_length()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()));
        AudioSource music = game.Get<AudioSource>("bgm");
        Assert.Equal("bgm1", music.playing.name);
        var changes = new List<(string from, int frames)>();
        AudioClip current = music.playing;
        int since = 1;
        // It plays up to 130 s of frames and stops after four changes. since starts at 1 because
        // the first counted frame is already played when it is compared.
        for (int k = 0; k < 60 * 130 && changes.Count < 4; k++, since++)
        {
            game.Frames(1);
            if (music.playing == current) continue;
            changes.Add((current.name, since));
            current = music.playing;
            since = 0;
        }
        Assert.Equal(4, changes.Count);
        var seconds = new Dictionary<string, int> { ["bgm1"] = 20, ["bgm2"] = 25, ["bgm3"] = 30, ["bgm4"] = 35 };
        foreach (var (from, frames) in changes)
            Assert.InRange(frames, seconds[from] * 60 - 3, seconds[from] * 60 + 3);
    }
}

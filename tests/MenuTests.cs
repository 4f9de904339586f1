/*
 * Pause, options, exit and info screens as a player clicks them. Running starts a seed 3 run and
 * plays 200 frames. The other tests stay on the start menu. Panels and the camera slide, so checks
 * read positions after 60 to 70 frames. Sounds are checked by the clip name an AudioSource is
 * playing. game.Start restarts on the same prefs file, which shows which switches are saved.
 */
using UnityEngine;
using Xunit;

// Pause, options, sound switches, exit dialog, info and credits, as a player clicks them.
public class MenuTests
{
    /// <summary>
    /// The name is null when the source plays no clip.
    /// </summary>
    static string Playing(Game game, string name) => game.Get<AudioSource>(name).playing?.name;

    static Game Running()
    {
        var game = new Game(seed: 3);
        game.Click("mainstart");
        game.Frames(200);
        return game;
    }

    [Fact]
    public void Stop_pauses_the_run_and_pause_resumes_it()
    {
        using var game = Running();
        Transform player = game.Find("player").transform;
        // The first 30 frames let the pause take hold. The position is then required to stay the
        // same over 30 more frames at timeScale 0.
        game.Click("STOP");
        game.Frames(30);
        Vector3 held = player.position;
        game.Frames(30);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(held, player.position);
        // The pause menu sits at x 0.44 when shown and returns to -12 on resume.
        Assert.Equal(0.44f, game.Find("manupause").transform.localPosition.x, 2);
        game.Click("pause");
        game.Frames(5);
        Assert.Equal(1f, Time.timeScale);
        Assert.NotEqual(held, player.position);
        Assert.Equal(-12f, game.Find("manupause").transform.localPosition.x, 2);
    }

    [Fact]
    public void Escape_during_a_run_pauses_it()
    {
        using var game = Running();
        game.Run("key", "Escape");
        game.Frames(10);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0.44f, game.Find("manupause").transform.localPosition.x, 2);
    }

    [Fact]
    public void Options_open_with_a_sound_and_each_close_button_closes_them()
    {
        using var game = new Game();
        // Each close button goes through the same open and close cycle. The open and close sounds
        // are checked only on the first pass.
        foreach (string closer in new[] { "input", "input2", "keep" })
        {
            game.Click("soundoption");
            game.Frames(60);
            Assert.True(sigle.optionopen);
            Assert.Equal(-1.84f, game.Find("option").transform.position.x, 2);
            if (closer == "input") Assert.Equal("open", Playing(game, "soundoption"));
            game.Click(closer);
            game.Frames(60);
            Assert.False(sigle.optionopen);
            Assert.Equal(-5.68f, game.Find("option").transform.position.x, 2);
            if (closer == "input") Assert.Equal("close", Playing(game, "soundoption"));
        }
    }

    [Fact]
    public void Effect_sound_switch_is_kept_across_a_new_start()
    {
        using var game = new Game();
        game.Click("soundoption");
        game.Frames(60);
        game.Click("effectsound");
        game.Frames(2);
        Assert.True(game.Get<SpriteRenderer>("ban").enabled);
        Assert.True(game.Get<AudioSource>("sound").mute);
        // The restart reads the effect switch back from startcc1, where -1 means off. After the
        // restart the generator's source is muted too, and switching back stores 1.
        game.Start();
        game.Frames(2);
        Assert.Equal(-1f, PlayerPrefs.GetFloat("startcc1"));
        Assert.True(game.Get<SpriteRenderer>("ban").enabled);
        Assert.True(game.Get<AudioSource>("generater").mute);
        game.Click("soundoption");
        game.Frames(60);
        game.Click("effectsound");
        game.Frames(2);
        Assert.False(game.Get<SpriteRenderer>("ban").enabled);
        Assert.False(game.Get<AudioSource>("sound").mute);
        Assert.Equal(1f, PlayerPrefs.GetFloat("startcc1"));
    }

    [Fact]
    public void Music_switch_is_kept_across_a_new_start()
    {
        using var game = new Game();
        game.Click("soundoption");
        game.Frames(60);
        game.Click("soundui");
        game.Frames(2);
        Assert.True(game.Get<AudioSource>("bgm").mute);
        game.Start();
        game.Frames(2);
        // The music switch is saved under startcc, apart from the effect key, so the effect sound
        // stays unmuted.
        Assert.Equal(-1f, PlayerPrefs.GetFloat("startcc"));
        Assert.True(game.Get<SpriteRenderer>("musicban").enabled);
        Assert.True(game.Get<AudioSource>("bgm").mute);
        Assert.False(game.Get<AudioSource>("sound").mute);
    }

    [Fact]
    public void Exit_bar_opens_with_a_click_sound_and_exitclose_closes_it()
    {
        using var game = new Game();
        game.Click("soundoption");
        game.Frames(60);
        game.Click("close");
        game.Frames(60);
        // Close in the options panel closes the options and slides the exit bar to x 0.
        Assert.True(sigle.closeopen);
        Assert.Equal(0f, game.Find("Exitbar").transform.position.x, 2);
        Assert.Equal("click", Playing(game, "close"));
        Assert.False(sigle.optionopen);
        game.Click("Exitclose");
        game.Frames(60);
        Assert.False(sigle.closeopen);
        Assert.Equal(-5.68f, game.Find("Exitbar").transform.position.x, 2);
    }

    [Fact]
    public void Close1_in_the_exit_bar_quits()
    {
        using var game = new Game();
        game.Click("soundoption");
        game.Frames(60);
        game.Click("close");
        game.Frames(60);
        // The click is expected to throw, and the quit is still written to the log.
        Assert.ThrowsAny<System.Exception>(() => game.Click("close1"));
        Assert.Contains("Application.Quit", game.Log);
    }

    [Fact]
    public void Information_screen_slides_in_and_out()
    {
        using var game = new Game();
        game.Click("Informationtuto");
        game.Frames(70);
        // Information moves the camera to x 8.2 and credits to -8.2. Each has its own button back
        // to 0.
        Assert.Equal(8.2f, game.Find("Main Camera").transform.position.x, 2);
        game.Click("Informationout");
        game.Frames(70);
        Assert.Equal(0f, game.Find("Main Camera").transform.position.x, 2);
    }

    [Fact]
    public void Credits_screen_slides_in_and_infoout_brings_it_back()
    {
        using var game = new Game();
        game.Click("namecredit");
        game.Frames(70);
        Assert.Equal(-8.2f, game.Find("Main Camera").transform.position.x, 2);
        game.Click("infoout");
        game.Frames(70);
        Assert.Equal(0f, game.Find("Main Camera").transform.position.x, 2);
    }
}

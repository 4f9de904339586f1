/*
 * Daily gifts, checked from saved prefs: PlayDate as a date string, pushcount, and firststartdate
 * as a whole-day count. The panel sits at x 0.16 when shown and at -8 when hidden. Points reads
 * the starscore text. A second start on the same prefs checks that a gift comes only once, as the
 * first start updates what it is keyed on.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests
{
    static float PanelX(Game game) => game.Find("dailyreward").transform.position.x;
    static string Points(Game game) => game.Get<TextMesh>("starscore").text;
    /// <summary>
    /// Ticks divided by ticks per day gives the number of whole days since DateTime's zero. Today -
    /// 3 is therefore three calendar days back on any date.
    /// </summary>
    static int Today => (int)(DateTime.Now.Date.Ticks / TimeSpan.TicksPerDay);

    [Fact]
    public void Three_days_away_gives_the_daily_gift_once()
    {
        using var game = new Game(1, ("PlayDate", DateTime.Now.AddDays(-3).ToString()), ("pushcount", 1), ("firststartdate", Today));
        game.Frames(60);
        Assert.Equal("300", Points(game));
        Assert.Equal(0.16f, PanelX(game), 2);
        Assert.Equal(DateTime.Now.Date, Convert.ToDateTime(PlayerPrefs.GetString("PlayDate")).Date);

        game.Start();
        game.Frames(60);
        Assert.Equal("0", Points(game));
        Assert.Equal(-8f, PanelX(game), 2);
    }

    [Fact]
    public void First_start_schedules_reminders_and_a_return_three_days_on_gives_panel_2_once()
    {
        using (var first = new Game(1, ("PlayDate", DateTime.Now.ToString())))
        {
            string[] due = first.Log.Split('\n').Where(l => l.StartsWith("Notifications: custom reminder")).Select(l => l.Substring(l.IndexOf("due ") + 4).Trim()).ToArray();
            // Reminders are due 1, 2 and 5 days ahead at hour 20. The first 13 characters keep
            // "yyyy-MM-dd HH", that is 10 for the date, 1 space and 2 for the hour.
            Assert.Equal(new[] { 1, 2, 5 }.Select(d => DateTime.Now.Date.AddDays(d).ToString("yyyy-MM-dd") + " 20"), due.Select(d => d.Substring(0, 13)));
            Assert.Equal(1, PlayerPrefs.GetInt("pushcount"));
            Assert.Equal(Today, PlayerPrefs.GetInt("firststartdate"));
        }

        // Whole days: a first start three days ago counts on any day, across a month's end too.
        using var game = new Game(1, ("PlayDate", DateTime.Now.ToString()), ("pushcount", 1), ("firststartdate", Today - 3), ("daynext", 1));
        game.Frames(60);
        Assert.True(game.Find("reward2").activeSelf);
        Assert.Equal(0.16f, PanelX(game), 2);
        Assert.Equal("70", Points(game));
        // Panel 2 gives 70 points and moves daynext from 1 to 2.
        Assert.Equal(2, PlayerPrefs.GetInt("daynext"));
        // With pushcount already 1, no reminders are logged after the "UTime:" line on this start.
        Assert.DoesNotContain("Notifications:", game.Log.Substring(game.Log.IndexOf("UTime:")));

        game.Start();
        game.Frames(60);
        Assert.Equal("0", Points(game));
        Assert.Equal(-8f, PanelX(game), 2);
    }
}

/*
 * Runs the built host as its own dotnet process, writes commands to its standard input and reads
 * what it prints. The prefs file and seed go in through the PREFS_FILE and RANDOM_SEED variables,
 * so the start-up path is tested as a player meets it and not through Game.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

public class HostTests
{
    // The start as a player uses it: the host program on its own prefs file, fed the README's kind of input.
    static string Start(string prefs, string input)
    {
        // The test assembly's location is the program passed to dotnet.
        var info = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location)
        { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
        info.Environment["PREFS_FILE"] = prefs;
        info.Environment["RANDOM_SEED"] = "3";
        using Process host = Process.Start(info);
        // Closing input after writing ends the command stream. Output is read to its end before
        // waiting, so a full output pipe cannot stall the child.
        host.StandardInput.Write(input);
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        return output;
    }

    [Fact]
    public void The_start_reads_the_saved_points_and_a_click_starts_a_run()
    {
        string prefs = Path.GetTempFileName();
        // The prefs line has the same form Game writes: a type letter, a tab, the key, a tab and
        // the value.
        File.WriteAllText(prefs, "i\tselecpoint1\t42\n");
        string output = Start(prefs, "show player\nshow sigle.pointtotal\nclick mainstart\nframes 120\nshow player\nshow planetgrawaguidetime(Clone)\nquit\n");
        Assert.Contains("> player at (0.00, 2.22, 10.00) active", output);
        Assert.Contains("> sigle.pointtotal = 42", output);
        // After the click and 120 frames the player has risen from y 2.22 to 10.76.
        Assert.Contains("> player at (0.00, 10.76, 10.00) active", output);
        Assert.Contains("> planetgrawaguidetime(Clone) at (1.65, 17.00, 10.00) active", output);
        File.Delete(prefs);
    }
}

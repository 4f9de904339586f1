// The start: does Unity's part. Loads scene "df", runs frames of 1/60 s and reads input commands,
// one a line, from standard input (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        PlayerPrefs.FilePath = Environment.GetEnvironmentVariable("PREFS_FILE") ?? "prefs.txt";
        string seed = Environment.GetEnvironmentVariable("RANDOM_SEED");
        // With RANDOM_SEED set, Unity's random generator starts from that integer, so the same
        // seed and input draw the same numbers.
        if (seed != null) UnityEngine.Random.InitState(int.Parse(seed));
        // The builder must be registered before LoadScene asks for "df"; the Step after it runs
        // one frame so the scene's scripts have started before the first command is read.
        Scene.Register();
        FrameDriver.Reset();
        FrameDriver.LoadScene("df");
        FrameDriver.Step();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // At most two parts, the command and the rest of the line, e.g. "frames 30" gives
            // "frames" and "30"; a blank line gives none.
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            // A failing command prints its message after "> " and the loop goes on; the filter
            // lets QuitException pass to the second catch, which ends the loop.
            try { Run(words[0], words.Length > 1 ? words[1] : ""); }
            catch (Exception e) when (!(e is QuitException)) { Console.WriteLine("> " + e.Message); }
            catch (QuitException) { break; }
        }
        FrameDriver.ApplicationQuit();
        return 0;
    }

    class QuitException : Exception { }

    static void Frames(int n)
    {
        for (int k = 0; k < n; k++)
        {
            FrameDriver.Step();
            // Checked after each frame, so a quit the game requests stops the rest of the
            // command's frames.
            if (FrameDriver.QuitRequested) throw new QuitException();
        }
    }

    public static void Run(string command, string arg)
    {
        switch (command)
        {
            case "frames": Frames(int.Parse(arg)); break;
            case "click":
                // The press and the release land on separate frames, so a click always runs two
                // frames.
                Input.SetPointer(PointOf(arg));
                Input.SetButton(true); Frames(1);
                Input.SetButton(false); Frames(1);
                break;
            // press and release only change the button; scripts see the change once a later
            // command runs frames.
            case "press": Input.SetButton(true); break;
            case "release": Input.SetButton(false); break;
            // The argument must match a KeyCode member name exactly, or Enum.Parse throws and the
            // loop prints its message.
            case "key": Input.HoldKey(Enum.Parse<KeyCode>(arg)); Frames(1); break;
            case "pause": FrameDriver.ApplicationPause(true); break;
            case "resume": FrameDriver.ApplicationPause(false); break;
            case "prefs": Console.WriteLine("> " + string.Join(", ", PlayerPrefs.Dump())); break;
            case "show": Show(arg); break;
            case "quit": throw new QuitException();
            default: Console.WriteLine("> unknown command: " + command); break;
        }
    }

    /// <summary>The screen point of an active object through the main camera; it must be on screen.</summary>
    static Vector3 PointOf(string name)
    {
        // GameObject.Find skips inactive objects, so a hidden object is reported as not active.
        GameObject g = GameObject.Find(name) ?? throw new ArgumentException(name + " is not an active object");
        Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
        if (p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height) throw new ArgumentException(name + " is off screen");
        return p;
    }

    static void Show(string what)
    {
        int dot = what.LastIndexOf('.');
        // Text before the last dot is tried as a type in the assembly holding controlv3, e.g.
        // "path.put" reads path's static put; with no dot, a leading dot or no such type, the text
        // is taken as an object name.
        Type type = dot > 0 ? typeof(controlv3).Assembly.GetType(what.Substring(0, dot)) : null;
        if (type != null)
        {
            FieldInfo f = type.GetField(what.Substring(dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            Console.WriteLine("> " + what + " = " + (f == null ? "(no such static field)" : Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture)));
            return;
        }
        GameObject g = FrameDriver.FindAny(what);
        Console.WriteLine("> " + what + (g == null ? " not found" : " at " + g.transform.position + (g.activeInHierarchy ? " active" : " inactive")));
    }
}

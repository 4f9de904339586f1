using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does (scene "df", a prefs file of its own) and drives it through the
/// host's input commands. Each start forgets the last one, as a new start of the program does.
/// </summary>
public sealed class Game : IDisposable
{
    public readonly string Prefs = Path.Combine(Path.GetTempPath(), "df-test-" + Guid.NewGuid().ToString("N") + ".txt");
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    public Game(int seed = 1, params (string key, object value)[] saved)
    {
        File.WriteAllLines(Prefs, saved.Select(p => (p.value is int ? "i" : p.value is float ? "f" : "s") + "\t" + p.key + "\t" + Convert.ToString(p.value, System.Globalization.CultureInfo.InvariantCulture)));
        Console.SetOut(log);
        // The store's receipts outlive a start of the program; a new Game is a new device.
        UnityEngine.Purchasing.StoreStandIn.Reset();
        UnityEngine.Advertisements.Advertisement.nextResult = null;
        Start(seed);
    }

    /// <summary>Quits and starts the program again on the same prefs file.</summary>
    public void Start(int seed = 1)
    {
        ForgetStatics();
        PlayerPrefs.FilePath = Prefs;
        UnityEngine.Random.InitState(seed);
        Scene.Register();
        FrameDriver.Reset();
        FrameDriver.LoadScene("df");
        FrameDriver.Step();
    }

    // The game keeps its state in statics, which a new process starts afresh: their first values are
    // kept once and put back at each start (sigle's point total, read when the program starts, is
    // checked through the host in HostTests).
    static readonly (FieldInfo field, object value)[] firstValues = typeof(controlv3).Assembly.GetTypes()
        .Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => new[] { t, t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.Assembly == t.Assembly ? t.BaseType : null })
        .Where(t => t != null).Distinct()
        .SelectMany(t => { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly); })
        .Where(f => !f.IsLiteral && !f.IsInitOnly && f.Name != "_lock")
        .Select(f => (f, f.GetValue(null))).ToArray();

    static void ForgetStatics()
    {
        foreach (var (field, value) in firstValues)
            field.SetValue(null, value is IList list && !(value is Array) ? Activator.CreateInstance(value.GetType(), list) : value);
    }

    // What the engine keeps running for a script: its tweens, and its coroutines that are not
    // waiting on a nested one.
    static IList Driver(string field) => (IList)typeof(FrameDriver).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    public static int Tweens(MonoBehaviour owner) => Driver("tickers").Cast<Func<bool>>().Count(t => t.Target is DG.Tweening.Tweener && ReferenceEquals(Field(t.Target, "target"), owner));
    public static int Running(MonoBehaviour owner) => Driver("coroutines").Cast<Coroutine>().Count(c => ReferenceEquals(Field(c, "owner"), owner));

    public void Run(string command, string arg = "") => Program.Run(command, arg);
    public void Frames(int n) => Run("frames", n.ToString());
    public void Click(string name) => Run("click", name);
    public string Log => log.ToString();
    public GameObject Find(string name) => FrameDriver.FindAny(name);
    public T Get<T>(string name) where T : Component => Find(name).GetComponent<T>();

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(Prefs);
    }
}

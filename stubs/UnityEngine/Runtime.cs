// Stand-in for Unity's Time, Input, PlayerPrefs, Debug, Application, Screen and SceneManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }
        public static float timeScale { get => scale; set => scale = value < 0 ? 0 : value; }
        internal static void BeginFrame(float dt) { frameCount++; unscaledDeltaTime = dt; deltaTime = dt * scale; time += deltaTime; }
        internal static void Reset() { scale = 1f; deltaTime = 0; time = 0; fixedDeltaTime = 0.02f; }
    }

    public enum KeyCode { None, Escape, Home, Menu, Space, Return }

    public static class Input
    {
        static bool held, wasHeld, down, up;
        static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; private set; }

        /// <summary>Host and tests: where the pointer is, in screen pixels.</summary>
        public static void SetPointer(Vector3 screenPosition) => mousePosition = screenPosition;
        /// <summary>Host and tests: the button is held from the next frame on, or let go.</summary>
        public static void SetButton(bool pressed) => held = pressed;
        /// <summary>Host and tests: the key is held during the next frame.</summary>
        public static void HoldKey(KeyCode key) => nextKeys.Add(key);

        internal static void BeginFrame()
        {
            down = held && !wasHeld; up = !held && wasHeld; wasHeld = held;
            keys.Clear(); keys.UnionWith(nextKeys); nextKeys.Clear();
        }
        internal static void Reset() { held = wasHeld = down = up = false; keys.Clear(); nextKeys.Clear(); }

        /// <summary>
        /// Only button 0 is modelled, so any other button index always gives false, while Unity
        /// also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        /// <summary>
        /// This gives the same answer as GetKey, true on every frame the key is held, unlike Unity,
        /// where GetKeyDown is true only on the first frame of a press.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
    }

    /// <summary>Kept in a file (FilePath, named by the host), so a later start reads an earlier one's saves.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static bool dirty;
        public static string FilePath { get; set; }

        internal static void Reload()
        {
            values.Clear(); dirty = false;
            if (FilePath == null || !File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string v = p[2].Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");
                values[p[1]] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture)
                    : p[0] == "f" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
            }
        }

        static T Get<T>(string key, T fallback) => values.TryGetValue(key, out object v) && v is T t ? t : fallback;
        static void Set(string key, object value) { values[key] = value; dirty = true; }
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        /// <summary>Host: every key and value, for the prefs command.</summary>
        public static IEnumerable<string> Dump() => values.OrderBy(p => p.Key).Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() { values.Clear(); dirty = true; }
        public static void Save() { dirty = true; Flush(); }

        internal static void Flush()
        {
            if (!dirty || FilePath == null) return;
            dirty = false;
            File.WriteAllLines(FilePath, values.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Key + "\t" +
                Convert.ToString(p.Value, CultureInfo.InvariantCulture).Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t")));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception e) => Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// This is fixed to Android, so scripts that branch on the platform always take the Android
        /// path.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void Quit() { Debug.Log("Application.Quit"); FrameDriver.QuitRequested = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// The width and height can be set here, while Unity's Screen.width and Screen.height are
        /// read-only.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>As in Unity, the scene is swapped at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => FrameDriver.RequestLoad(sceneName);
    }
}

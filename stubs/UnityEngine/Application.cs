// Stand-in for the Unity engine (UnityEngine): Application, Screen, Input (keys the
// player injects), PlayerPrefs (a file in persistentDataPath), Debug (standard output), AsyncOperation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        public static string dataPath => Path.Combine(PlayerLoop.ProjectRoot, "SolriRix", "Assets").Replace('\\', '/');
        public static string persistentDataPath => PlayerLoop.PersistentDataPath.Replace('\\', '/');
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// A fixed value; Unity returns the version set for the project.
        /// </summary>
        public static string version => "1.0";
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Builds the scene from the player's scene table at the end of the frame.</summary>
        public static void LoadLevel(string name) => PlayerLoop.RequestLoad(name, false);
        /// <summary>Progress stops at 0.9 until allowSceneActivation; the scene is built at the end of a frame.</summary>
        public static AsyncOperation LoadLevelAsync(string name) => PlayerLoop.RequestLoad(name, true);
        public static void Quit() => PlayerLoop.RequestQuit();

        internal static void ResetAll() { targetFrameRate = -1; loadedLevelName = ""; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
    public static class Handheld
    {
        /// <summary>
        /// Plays nothing and always returns true; on handheld devices Unity plays the movie full
        /// screen.
        /// </summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode mode) => true;
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Menu = 319, Mouse0 = 323, Mouse1, Mouse2
    }

    /// <summary>No device input: the player injects key presses for the next frame; no mouse button is pressed.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        /// <summary>The key reads as pressed (GetKeyDown, GetKey, GetKeyUp) during the next frame.</summary>
        public static void SimulateKeyDown(KeyCode key) => pending.Add(key);

        /// <summary>
        /// Always the origin, and no button ever reads as pressed; Unity reports the real mouse.
        /// </summary>
        public static Vector3 mousePosition => Vector3.zero;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetMouseButtonDown(int button) => false;

        internal static void BeginFrame()
        {
            down.Clear(); down.UnionWith(pending); pending.Clear();
        }
        internal static void EndFrame() { down.Clear(); }
        internal static void ResetAll() { pending.Clear(); down.Clear(); }
    }

    /// <summary>Kept in the file PlayerPrefs.txt in persistentDataPath, written on every change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string FilePath => Path.Combine(PlayerLoop.PersistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        var p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Unescape(p[1]), v = Unescape(p[2]);
                        if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                        else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                        else values[key] = v;
                    }
                return values;
            }
        }
        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        internal static void Unload() { values = null; }

        /// <summary>
        /// Every set writes the whole file at once; Unity keeps changes in memory until Save or
        /// quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in Values)
            {
                string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
        }
    }

    /// <summary>Prints to <see cref="PlayerLoop.LogOutput"/> (standard output unless the player changes it).</summary>
    public static class Debug
    {
        static void Write(string prefix, string msg) => PlayerLoop.LogOutput?.WriteLine(prefix + msg);
        static string Str(object o) => o == null ? "Null" : o.ToString();
        public static void Log(object message) => Write("", Str(message));
        public static void Log(object message, Object context) => Write("", Str(message));
        public static void LogWarning(object message) => Write("Warning: ", Str(message));
        public static void LogWarning(object message, Object context) => Write("Warning: ", Str(message));
        public static void LogError(object message) => Write("Error: ", Str(message));
        public static void LogError(object message, Object context) => Write("Error: ", Str(message));
        public static void LogErrorFormat(string format, params object[] args) => Write("Error: ", string.Format(format, args));
        public static void LogException(Exception exception) => Write("Exception: ", exception?.ToString());
    }
}

// Stand-in for Unity's value types and static services: Vector3, Color, Time, Input, Application, PlayerPrefs, Resources, Debug, Random...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider.transform; } }
        public float distance { get; internal set; }
    }

    public enum KeyCode { None, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, E, F, I, Escape }

    public enum SystemLanguage { English, Turkish, Unknown }

    /// <summary>A fixed 0.02 s a frame (50 frames a second).</summary>
    public static class Time
    {
        public static int frameCount { get; internal set; }
        public static float deltaTime { get { return 0.02f; } }
        public static float time { get { return (float)(frameCount * 0.02); } }
    }

    /// <summary>Keys and mouse axes that the host sets for the next frame.</summary>
    public static class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
        /// <summary>
        /// Reads the same set as GetKeyDown, so a pressed key reports up in the same frame it
        /// reports down; Unity reports up in the frame the key is released.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return pressed.Contains(key); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
        /// <summary>Presses and releases the key within the next frame.</summary>
        public static void PressKey(KeyCode key) { pressed.Add(key); }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
        internal static void Clear() { pressed.Clear(); axes.Clear(); }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = string.Empty;
        /// <summary>False once Quit is called.</summary>
        public static bool isPlaying { get; internal set; } = true;
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                return lang == "tr" ? SystemLanguage.Turkish : lang == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
            }
        }
        public static void LoadLevel(string name) { Engine.LoadAtEnd(name); }
        public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.LoadAtEnd(levelName); }
        public static void Quit() { isPlaying = false; }
    }

    /// <summary>Kept in PlayerPrefs.txt beside the program, one "type key=value" line a key, written on every change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string FilePath { get { return Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"); } }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int space = line.IndexOf(' '), eq = line.IndexOf('=');
                        if (space < 0 || eq < space) continue;
                        string type = line.Substring(0, space), key = line.Substring(space + 1, eq - space - 1), value = line.Substring(eq + 1);
                        prefs[key] = type == "int" ? int.Parse(value) : type == "float" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
                    }
                return prefs;
            }
        }

        static void Set(string key, object value)
        {
            if (Prefs.TryGetValue(key, out object old) && old.Equals(value)) return;
            Prefs[key] = value;
            Save();
        }
        static void Save()
        {
            File.WriteAllLines(FilePath, Prefs.Select(p => (p.Value is int ? "int " : p.Value is float ? "float " : "string ") + p.Key + "="
                + (p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : p.Value.ToString())));
        }

        public static int GetInt(string key) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : 0; }
        public static string GetString(string key) { return Prefs.TryGetValue(key, out object v) && v is string s ? s : string.Empty; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
    }

    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; }
    }

    public class Font : Object { }

    public class Sprite : Object { }

    public static class Resources
    {
        /// <summary>Reads Resources/path.txt beside the program; null when absent.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            // systemTypeInstance is not read, so any existing file comes back as a TextAsset,
            // whereas Unity returns only an asset of the type asked for, or null.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(file) } : null;
        }
        /// <summary>
        /// Always gives a new Font named by path, whatever type is asked for and whether or not
        /// such a resource exists; Unity returns the built-in asset of that type.
        /// </summary>
        public static Object GetBuiltinResource(Type type, string path) { return new Font { name = path }; }
    }

    /// <summary>Prints each message on a line; the same message straight again is not printed again (the console's Collapse).</summary>
    public static class Debug
    {
        static string last;
        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            if (line == last) return;
            last = line;
            Console.WriteLine(line);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        /// <summary>The integer overload excludes max.</summary>
        public static int Range(int min, int max) { return min >= max ? min : random.Next(min, max); }
        /// <summary>
        /// Seeds System.Random, so a seed gives a different sequence from Unity's generator given
        /// the same seed.
        /// </summary>
        public static void InitState(int seed) { random = new System.Random(seed); }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static int sleepTimeout { get; set; }
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class QualitySettings
    {
        static int level = 5;
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
    }
}

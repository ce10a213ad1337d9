// Stand-in for the Unity engine's value types and services that the game's scripts call: vectors,
// Mathf, Random, Time, Debug, Application, PlayerPrefs (kept in a plain file), Input, Animator,
// AudioSource, colliders, AnimationCurve and scene loading's AsyncOperation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return a + (b - a) * t;
        }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public static class Mathf
    {
        public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Clamp01(float f) { return Math.Clamp(f, 0f, 1f); }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// <summary>
        /// Never returns max itself, while Unity's float Range can return either bound.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
        internal static double elapsed;
        /// <summary>Scaled seconds since the start (summed in double, so 180 frames of 1/60 s make 3 s).</summary>
        public static float time { get { return (float)elapsed; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Runtime.Log("log: " + message); }
        public static void LogError(object message) { Runtime.Log("error: " + message); }
    }

    public static class Application
    {
        public static int targetFrameRate;
        /// <summary>
        /// Only logs the address, where Unity would open it.
        /// </summary>
        public static void OpenURL(string url) { Runtime.Log("url: " + url); }
        public static void Quit() { Runtime.QuitRequested = true; Runtime.Log("quit"); }
    }

    /// <summary>Saved values; a missing key reads 0, 0f or "". Kept in FilePath (a line a key) when it is set.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        public static string FilePath
        {
            get { return path; }
            set
            {
                path = value;
                values.Clear();
                if (path == null || !File.Exists(path)) return;
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] part = line.Split('\t');
                    if (part.Length != 3) continue;
                    values[part[1]] = part[0] == "i" ? int.Parse(part[2]) : part[0] == "f" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)Uri.UnescapeDataString(part[2]);
                }
            }
        }

        public static void Save()
        {
            // Without a FilePath, nothing is written, whereas Unity always stores prefs in the
            // platform's own storage.
            if (path == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in values)
                lines.Add(kv.Value is int i ? "i\t" + kv.Key + "\t" + i
                    : kv.Value is float f ? "f\t" + kv.Key + "\t" + f.ToString("R", CultureInfo.InvariantCulture)
                    : "s\t" + kv.Key + "\t" + Uri.EscapeDataString((string)kv.Value));
            File.WriteAllLines(path, lines);
        }

        public static void DeleteKey(string key) { values.Remove(key); }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value ?? ""; }
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        static KeyCode key;
        static int frame = -1;
        /// <summary>The host's key press: GetKeyDown answers true during the next frame only.</summary>
        public static void Press(KeyCode k) { key = k; frame = Runtime.Frame + 1; }
        public static bool GetKeyDown(KeyCode k) { return k == key && frame == Runtime.Frame; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation = true;
    }

    /// <summary>Records the last trigger set.</summary>
    public class Animator : Behaviour
    {
        public string lastTrigger = "";
        /// <summary>
        /// Only records the name: no state changes and no animation events follow, as they would
        /// with Unity's Animator.
        /// </summary>
        public void SetTrigger(string name) { lastTrigger = name; }
    }

    public class AudioClip : Object { }

    /// <summary>Records the clip it last played and prints it unless muted.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float pitch = 1f;
        public string lastPlayed = "";

        void Played(AudioClip c)
        {
            lastPlayed = c == null ? "" : c.name;
            if (!mute) Runtime.Log("sound: " + lastPlayed + " (" + gameObject.name + ")");
        }

        public void Play() { Played(clip); }
        /// <summary>
        /// Does nothing, so lastPlayed keeps the last clip's name, whereas Unity's Stop halts the
        /// clip that is playing.
        /// </summary>
        public void Stop() { }
        public void PlayOneShot(AudioClip c) { Played(c); }
    }

    public class Collider2D : Behaviour { }

    public class Collision2D
    {
        public GameObject gameObject { get; set; }
    }

    public struct Keyframe
    {
        public float time, value;
        /// <summary>
        /// Drops both tangents, which Unity keeps on each key to shape the curve between keys, so
        /// any curve whose tangents bend it runs as straight lines here.
        /// </summary>
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; }
    }

    public class AnimationCurve
    {
        readonly Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        /// <summary>Straight lines between the keys (the tangents are not followed).</summary>
        public float Evaluate(float t)
        {
            if (keys.Length == 0) return t;
            if (t <= keys[0].time) return keys[0].value;
            for (int i = 1; i < keys.Length; i++)
                if (t <= keys[i].time)
                    return keys[i - 1].value + (keys[i].value - keys[i - 1].value) * (t - keys[i - 1].time) / (keys[i].time - keys[i - 1].time);
            return keys[keys.Length - 1].value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The switch happens at the end of the frame; the old scene's objects are destroyed then.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation { sceneName = sceneName };
            Runtime.loads.Add(op);
            return op;
        }

        public static void LoadScene(string sceneName) { LoadSceneAsync(sceneName); }
    }
}

// Namespaces that the scripts only name in a using directive (a namespace needs a type to exist).
namespace UnityEngine.UI { static class Marker { } }
namespace UnityEngine.Networking { static class Marker { } }
namespace UnityEngine.Purchasing { static class Marker { } }
namespace Vectrosity { static class Marker { } }

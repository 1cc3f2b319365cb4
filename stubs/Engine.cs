// Stand-in for Unity's input, PlayerPrefs, Debug, Application, Handheld, audio, animation and
// rendering components. No renderer, sound output or animation clip is rebuilt: the components
// keep what the scripts set, so the host can read it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode { Space = 32, E = 101, M = 109, P = 112, Q = 113 }
    public enum TouchPhase { Began, Moved, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static readonly List<Touch> touches = new List<Touch>();

        public static bool GetKey(KeyCode k) => held.Contains(k);
        /// <summary>True only on the frame of the press.</summary>
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];

        internal static void Press(KeyCode k)
        {
            if (held.Add(k)) down.Add(k);
        }
        internal static void Release(KeyCode k) => held.Remove(k);
        internal static void EndFrame() => down.Clear();
        internal static void Clear()
        {
            held.Clear();
            down.Clear();
            touches.Clear();
        }
    }

    /// <summary>Saved values, kept in a file (PLAYERPREFS_FILE, or PlayerPrefs.txt in the working folder).</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string file;

        /// <summary>The file that holds the values; setting it reads that file.</summary>
        public static string path
        {
            get => file ??= Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
            set { file = value; values = null; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                    }
                return values;
            }
        }

        static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in Values) lines.Add(kv.Key + "\t" + kv.Value);
            File.WriteAllLines(path, lines);
        }

        static string Get(string key) => Values.TryGetValue(key, out string v) ? v : "0";
        public static int GetInt(string key) => (int)double.Parse(Get(key), CultureInfo.InvariantCulture);
        public static float GetFloat(string key) => float.Parse(Get(key), CultureInfo.InvariantCulture);
        public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
    }

    public enum FullScreenMovieControlMode { Hidden }

    /// <summary>No video device: playing a movie logs the file it would play.</summary>
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("PlayFullScreenMovie: " + path);
            return true;
        }
    }

    /// <summary>Keeps the parameters that the scripts set; a trigger reads as a set bool.</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetTrigger(string name) => bools[name] = true;
        public void SetFloat(string name, float value) => floats[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool b) && b;
        public float GetFloat(string name) => floats.TryGetValue(name, out float f) ? f : 0;

        internal override Component Clone()
        {
            var a = (Animator)base.Clone();
            a.bools = new Dictionary<string, bool>(bools);
            a.floats = new Dictionary<string, float>(floats);
            return a;
        }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1, volume = 1;
        public bool playOnAwake;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        internal void Awake()
        {
            if (playOnAwake && enabled) Play();
        }
        internal override void OnEnabled()
        {
            if (gameObject.activeInHierarchy) Awake();
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioReverbFilter : Behaviour { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    /// <summary>Blank art.</summary>
    public class Sprite : Object { }

    /// <summary>Blank art.</summary>
    public class Texture2D : Object { }

    /// <summary>An orthographic camera over a 1920 x 1080 screen.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60, orthographicSize = 5;
        public const float Width = 1920, Height = 1080;

        public static Camera main
        {
            get
            {
                foreach (GameObject g in Host.objects)
                {
                    Camera c = g.GetComponent<Camera>();
                    if (c != null && c.enabled && g.tag == "MainCamera" && g.activeInHierarchy) return c;
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2 * orthographicSize / Height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Width / 2) * unit, c.y + (p.y - Height / 2) * unit, c.z + p.z);
        }
    }
}

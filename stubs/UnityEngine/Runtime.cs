// Stand-in for the Unity engine (not Unity's code): time, keys, screen, application, saving,
// resources and logging, as src/ calls them.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The fixed step of one frame, set by the player.</summary>
        public static float step = 1f / 30f;
        public static float timeScale = 1;
        /// <summary>
        /// This is a fixed step scaled by timeScale, whereas Unity's deltaTime is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime { get { return step * timeScale; } }
        public static float time { get; private set; }
        internal static void Advance() { time += deltaTime; }
    }

    // Unity's numbers.
    public enum KeyCode
    {
        None = 0, Return = 13, Escape = 27,
        A = 97, Delete = 127,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        JoystickButton0 = 330, Joystick1Button0 = 350,
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> wanted = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        /// <summary>Holds a key down from the next frame on, or lets it go.</summary>
        public static void SetKey(KeyCode key, bool pressed) { if (pressed) wanted.Add(key); else wanted.Remove(key); }

        internal static void BeginFrame()
        {
            down.Clear();
            up.Clear();
            foreach (KeyCode k in wanted) if (!held.Contains(k)) down.Add(k);
            foreach (KeyCode k in held) if (!wanted.Contains(k)) up.Add(k);
            held.Clear();
            held.UnionWith(wanted);
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
        public static bool fullScreen;
        public static int sleepTimeout;
    }

    public static class Application
    {
        /// <summary>Set when the game asks to end.</summary>
        public static event Action quitting;

        // A folder under the user's home, unless GAME_DATA_DIR names another.
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".candygame");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>
        /// This only raises quitting and the process keeps running, unlike Unity's player, which
        /// closes.
        /// </summary>
        public static void Quit() { if (quitting != null) quitting(); }
    }

    /// <summary>Saved ints, kept in a file under persistentDataPath and written at each change.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> values;
        private static string loadedFrom;

        private static string FilePath { get { return System.IO.Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        private static Dictionary<string, int> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || loadedFrom != path)
                {
                    loadedFrom = path;
                    values = new Dictionary<string, int>();
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int eq = line.LastIndexOf('=');
                            if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int v;
            return Values.TryGetValue(key, out v) ? v : 0;
        }
        public static void SetInt(string key, int value) { Values[key] = value; Write(); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); Write(); }
        private static void Write()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in Values) lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Texture2D : Object { }
    public class Sprite : Object { }

    public class AudioClip : Object { }

    /// <summary>Reads src/Resources, copied beside the build: .txt, .wav, .prefab and .png.</summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object found;
            if (loaded.TryGetValue(path, out found)) return found;
            string root = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string name = System.IO.Path.GetFileName(path);
            if (File.Exists(root + ".txt")) found = new TextAsset { name = name, text = File.ReadAllText(root + ".txt") };
            else if (File.Exists(root + ".wav")) found = new AudioClip { name = name };
            else if (File.Exists(root + ".png")) found = new Texture2D { name = name };
            else if (File.Exists(root + ".prefab"))
            {
                // The prefab is an empty object named after the file, with nothing read from it,
                // whereas Unity loads the prefab's children and components.
                GameObject prefab = new GameObject(name);
                prefab.isAsset = true;
                found = prefab;
            }
            if (found != null) loaded[path] = found;
            return found;
        }

        /// <summary>
        /// Nothing is released and the operation is done at once, whereas Unity unloads assets that
        /// nothing uses.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        internal float mProgress;
        public bool allowSceneActivation = true;
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1 : mProgress; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogException(Exception e) { Console.Error.WriteLine(e); }
    }

    public class Camera : Behaviour
    {
        public Rect rect;
        public float orthographicSize;
        /// <summary>
        /// This adds half the screen size and ignores the camera's projection, size and place,
        /// whereas Unity projects through the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x + Screen.width / 2f, p.y + Screen.height / 2f, p.z); }
        public static Camera main
        {
            get
            {
                // The first active root with a Camera is returned, with no tag check, whereas
                // Unity looks for an enabled camera tagged MainCamera.
                foreach (GameObject g in PlayerLoop.Roots())
                {
                    Camera c = g.FindComponent<Camera>();
                    if (c != null && g.activeInHierarchy) return c;
                }
                return null;
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake;
        /// <summary>What it played, newest last.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (!isActiveAndEnabled) return;
            // isPlaying stays true until the source is disabled, whereas in Unity it turns false
            // when a non-looping clip ends.
            isPlaying = true;
            played.Add(clip);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            if (!isActiveAndEnabled) return;
            played.Add(oneShot);
        }

        // As in Unity: a source that is switched off stops; switched on, it plays its clip if set to.
        void OnEnable() { if (playOnAwake && clip != null) Play(); }
        void OnDisable() { isPlaying = false; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }
}

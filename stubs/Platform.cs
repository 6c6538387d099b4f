// Stand-in for the Unity engine's device side: input, saved preferences, application settings,
// rendering settings and the components that only hold state, since there is no renderer here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
        public float pressure { get; set; }
        public float maximumPossiblePressure { get; set; }
    }

    // Filled by the start for one frame; acceleration stays until the start changes it.
    public static class Input
    {
        public static readonly HashSet<string> keysReleased = new HashSet<string>();
        public static bool mouseButtonDown, mouseButtonUp;
        public static Vector3 mousePosition { get; set; }
        public static float scrollWheel;
        public static Touch[] touches { get; set; } = new Touch[0];
        public static Vector3 acceleration { get; set; }

        public static void Clear()
        {
            keysReleased.Clear();
            mouseButtonDown = mouseButtonUp = false;
            scrollWheel = 0;
            touches = new Touch[0];
        }

        /// <summary>
        /// Any name is accepted and simply looked up, unlike Unity, which throws ArgumentException
        /// for a key name it does not know.
        /// </summary>
        public static bool GetKeyUp(string name) => keysReleased.Contains(name);
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(key.ToString().ToLowerInvariant());
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseButtonDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseButtonUp;
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0f;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        /// <summary>
        /// True in a frame where a key was released or the button pressed, unlike Unity, where
        /// anyKey reports keys and buttons held down.
        /// </summary>
        public static bool anyKey => keysReleased.Count > 0 || mouseButtonDown;
    }

    // Kept as "key=value" lines in the file at Path.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        static string path;

        public static string Path
        {
            get => path;
            set
            {
                path = value;
                values.Clear();
                if (!File.Exists(path)) return;
                foreach (string line in File.ReadAllLines(path).Where(line => line.Contains('=')))
                    values[line.Split('=')[0].Trim()] = int.Parse(line.Split('=')[1]);
            }
        }

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void Save() => File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
    }

    public enum SystemLanguage { English, German, Spanish, French, Italian, Portuguese, ChineseSimplified, Japanese, Russian, Turkish }

    public static class Application
    {
        static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            ["de"] = SystemLanguage.German, ["es"] = SystemLanguage.Spanish, ["fr"] = SystemLanguage.French,
            ["it"] = SystemLanguage.Italian, ["pt"] = SystemLanguage.Portuguese, ["zh"] = SystemLanguage.ChineseSimplified,
            ["ja"] = SystemLanguage.Japanese, ["ru"] = SystemLanguage.Russian, ["tr"] = SystemLanguage.Turkish,
        };

        public static int targetFrameRate;

        // From the locale: LC_ALL, else LANG, as in "de_DE.UTF-8".
        public static SystemLanguage systemLanguage
        {
            get
            {
                string locale = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(locale)) locale = Environment.GetEnvironmentVariable("LANG") ?? "";
                return languages.TryGetValue(locale.Length < 2 ? locale : locale.Substring(0, 2), out SystemLanguage language)
                    ? language : SystemLanguage.English;
            }
        }
    }

    public static class QualitySettings { public static int vSyncCount; }

    public static class RenderSettings
    {
        public static float fogStartDistance, fogEndDistance;
        public static Color fogColor, ambientLight;
    }

    public class Camera : Behaviour
    {
        public static Camera main;
        public float fieldOfView = 60f;
        public Color backgroundColor;
        /// <summary>
        /// A fixed size, unlike Unity, where the camera reports the real pixel size of its target.
        /// </summary>
        public int pixelWidth = 750, pixelHeight = 1334;

        public Vector3 ScreenToViewportPoint(Vector3 position) =>
            new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z);
    }

    public class Light : Behaviour { public float intensity = 1f; }
    public class Animation : Behaviour { }
    public class ParticleSystem : Component { }
    public class Sprite { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets the flag, which stays true until Stop; Unity plays the clip and clears
        /// isPlaying once it ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    // There is no renderer: a capture is a blank placeholder file of that name.
    public static class ScreenCapture
    {
        public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, new byte[0]);
    }
}

// Named by src/ in a using only.
namespace UnityEngine.SceneManagement { public class SceneManager { } }
namespace UnityEngine.Audio { public class AudioMixer { } }

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Console.WriteLine("event: " + customEventName);
    }
}

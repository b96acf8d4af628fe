// Stand-in for Unity's runtime services (Time, Input, Screen, Application, Debug, PlayerPrefs,
// Resources): frame time, input the host sets for a frame, and preferences kept in memory for the
// run. Unity is not rebuilt; see shared/unity-stand-in.md.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A frame is 1/60 s of real time, scaled by timeScale.
    /// </summary>
    public static class Time
    {
        internal static double now;

        public static float timeScale { get; set; } = 1;

        public static float deltaTime { get; private set; }

        public static float time
        {
            get { return (float)now; }
        }

        internal static void Advance()
        {
            deltaTime = timeScale / 60f;
            now += deltaTime;
        }
    }

    public enum KeyCode
    {
        Space,
        Escape,
        UpArrow,
        DownArrow,
        LeftArrow,
        RightArrow
    }

    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>
    /// The host fills the public sets and lists for a frame.
    /// </summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly List<Touch> touches = new List<Touch>();
        public static bool mouseDown;

        public static bool multiTouchEnabled { get; set; }

        /// <summary>
        /// Pixels, origin bottom left.
        /// </summary>
        public static Vector3 mousePosition { get; set; }

        public static bool anyKey
        {
            get { return keysHeld.Count > 0 || mouseDown; }
        }

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        /// <summary>
        /// -1, 0 or 1 from the arrow keys held.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            if (axisName == "Horizontal")
            {
                return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
            }
            if (axisName == "Vertical")
            {
                return (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
            }
            return 0;
        }
    }

    public enum ScreenOrientation
    {
        LandscapeRight
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 800;

        public static ScreenOrientation orientation { get; set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = string.Empty;

        /// <summary>
        /// The name changes at once; the scene changes at the start of the next frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.pendingScene = name;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Typed keys kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : string.Empty;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// No assets here: a blank clip named after the path.
        /// </summary>
        public static Object Load(string path)
        {
            return new AudioClip { name = path };
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

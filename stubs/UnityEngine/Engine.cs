// Stand-in for the Unity engine's loop, levels, input and application (no window, sound or browser: what they would show is printed).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Not Unity API: the part of the engine that the example drives. It holds the registered
    /// level builders and the current level's objects, and runs one frame a call.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        public static bool quit;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static int levelToLoad = -1;

        public static void Load(int level)
        {
            objects.Clear();
            levelToLoad = -1;
            levels[level]();
            Application.loadedLevel = level;
            Console.WriteLine("level " + level);
        }

        public static void Frame()
        {
            List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.gameObject.activeSelf))
            {
                Call(script, "Update");
            }
            Input.mouseButtonDown = false;
            Input.mouseButtonUp = false;
            Input.keyDown = KeyCode.None;
            if (levelToLoad >= 0)
            {
                Load(levelToLoad);
            }
        }

        /// <summary>
        /// Calls a script's method by name, public or not, where the script has it.
        /// </summary>
        internal static void Call(MonoBehaviour script, string method)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadLevel(int level)
        {
            Engine.levelToLoad = level;
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return 0.02f; }
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    /// <summary>
    /// The example sets the pointer and, for one frame, the button or key that is pressed.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButtonDown;
        public static bool mouseButtonUp;
        public static KeyCode keyDown;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseButtonDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseButtonUp;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

// Stand-in for the Unity engine: scenes, keys, time, the log, and the host's frame step that Unity's player does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // the host's part, with no Unity name to copy: what each scene holds, keys pressed for a frame, the frame step
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static string activeScene = "";
        internal static string pendingScene;
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static readonly string[] messages = { "Awake", "Start", "FixedUpdate", "Update", "LateUpdate", "OnGUI" };

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        // the key is down, and up, during the next frame
        public static void PressKey(KeyCode key) { keys.Add(key); }

        // drops every object, those kept across loads too
        public static void Reset()
        {
            objects.ToList().ForEach(Object.DestroyImmediate);
            keys.Clear();
            activeScene = "";
            pendingScene = null;
        }

        // Awake once for each new script, then Start once, then the updates; a scene that was asked for is loaded at the end
        public static void Frame()
        {
            foreach (string message in messages)
            {
                foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                {
                    bool due = message == "Awake" ? !script.awoken : message == "Start" ? script.awoken && !script.started : script.started;
                    if (script.destroyed || !script.gameObject.activeSelf || !due)
                        continue;
                    script.awoken = true;
                    script.started |= message == "Start";
                    MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                }
            }
            keys.Clear();
            if (pendingScene == null)
                return;
            objects.Where(o => !o.kept).ToList().ForEach(Object.DestroyImmediate);
            activeScene = pendingScene;
            pendingScene = null;
            scenes[activeScene]();
        }
    }

    public enum KeyCode
    {
        Backspace = 8,
        Return = 13,
        Space = 32
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
        /// <summary>
        /// GetKeyUp is true in the same frame as GetKeyDown in this stub; Unity gives it only in
        /// the frame the key is released.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) { return Host.keys.Contains(key); }
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed in the stub; in Unity, deltaTime is the measured time of each frame.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
        public static float fixedDeltaTime { get { return 0.02f; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Host.pendingScene = sceneName; }

        public static Scene GetActiveScene() { return new Scene { name = Host.activeScene }; }
    }
}

// Stands in for the Unity engine: the frame loop, scene loading, time and input that the host drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Escape }

    // The host's side of the engine: it registers a builder for each scene and runs frames.
    public static class Engine
    {
        public const float deltaTime = 0.1f;
        internal static double time;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static string pendingScene;
        internal static KeyCode? pressedKey, keyDown;
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        public static void RegisterScene(string name, Action build) { builders[name] = build; }

        public static void PressKey(KeyCode key) { pressedKey = key; }

        // The scene's top objects, in the order they were made.
        public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent == null).ToList();

        // Takes an object out of the scene, as a prefab asset that only Instantiate copies.
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject o in go.Hierarchy()) objects.Remove(o);
            return go;
        }

        // Ends every object, kept ones too, and every pending invoke: a fresh engine.
        public static void Reset()
        {
            foreach (GameObject o in objects.ToList()) o.Kill();
            objects.Clear(); destroyQueue.Clear(); invokes.Clear();
            pendingScene = null; pressedKey = keyDown = null;
        }

        // One frame; true when it ended by building a newly loaded scene.
        public static bool Frame()
        {
            time += deltaTime;
            keyDown = pressedKey; pressedKey = null;
            foreach (MonoBehaviour b in Live()) if (!b.awake) b.DoAwake();
            foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; b.Call("Start"); }
            foreach (MonoBehaviour b in Live()) if (b.started) b.Call("Update");
            foreach (var inv in invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(inv);
                if (!inv.target.destroyed) inv.target.Call(inv.method);
            }
            foreach (GameObject o in destroyQueue.ToList()) o.Kill();
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (GameObject o in Roots) if (!o.kept) o.Kill();
                builders[scene]();
                return true;
            }
            return false;
        }

        static List<MonoBehaviour> Live()
        {
            return objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        // Calls a method by name, public or private, as Unity calls its messages; an exception is logged, as Unity does.
        internal static bool Call(object target, string name, object value = null, bool withValue = false)
        {
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= (withValue ? 1 : 0));
                if (m == null) continue;
                try { m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null); }
                catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
                return true;
            }
            return false;
        }
    }

    public static class Time
    {
        public static float deltaTime => Engine.deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool GetKeyDown(KeyCode key) { return Engine.keyDown == key; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
    }
}

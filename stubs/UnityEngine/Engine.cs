// Stand-in for the engine: the scene, the frame loop, coroutines, scene loading, time and settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<string> log = new List<string>();
        internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static List<string> screen = new List<string>();
        internal static int? pendingLoad;
        internal static bool building, quit;
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        class Routine { internal MonoBehaviour owner; internal IEnumerator body; internal double resumeAt; }

        internal static void Reset()
        {
            objects.Clear(); destroyQueue.Clear(); log.Clear(); routines.Clear(); screen.Clear();
            scenes = new List<(string, Action)>();
            pendingLoad = null; building = quit = false;
            Time.Reset(); Input.Reset(); GUI.Reset(); Screen.Reset(); PlayerPrefs.Open(null);
            Application.loadedLevel = 0; Application.loadedLevelName = ""; Application.targetFrameRate = -1;
            QualitySettings.currentLevel = QualityLevel.Fantastic; AudioListener.volume = 1;
        }

        internal static void Join(GameObject go)
        {
            go.inScene = true;
            objects.Add(go);
        }

        static bool Live(GameObject go) => go.inScene && !go.destroyed && go.activeInHierarchy;

        internal static List<Component> SceneComponents(bool awokenOnly) =>
            objects.Where(Live).SelectMany(go => go.components).Where(c => !c.destroyed && (c.awoken || !awokenOnly)).ToList();

        internal static GameObject Find(string name)
        {
            // Only a leading slash is handled, and it means a root-only search; Unity also reads
            // later slashes as a path through children, but this stub compares them against the
            // whole name.
            bool rootOnly = name.StartsWith("/");
            if (rootOnly) name = name.Substring(1);
            return objects.FirstOrDefault(go => Live(go) && go.name == name && (!rootOnly || go.transform.parent == null));
        }

        /// <summary>Awake, then Main, for every component of an active scene object not woken yet.</summary>
        internal static void WakeActive()
        {
            if (building) return;
            foreach (var c in SceneComponents(false).Where(c => !c.awoken))
            {
                c.awoken = true;
                Call(c, "Awake");
                Call(c, "Main");
            }
        }

        static void StartPending()
        {
            foreach (var c in SceneComponents(true).Where(c => !c.started))
            {
                c.started = true;
                Call(c, "Start");
            }
        }

        internal static void CallAll(string method)
        {
            foreach (var c in SceneComponents(true)) Call(c, method);
        }

        /// <summary>Calls a method by name, public or not, with or without its one argument; a
        /// method that returns IEnumerator runs as a coroutine. False when the component has none.</summary>
        internal static bool Call(Component c, string name, object arg = null, bool withArg = false)
        {
            var type = c.GetType();
            var method = Method(type, name, true) is MethodInfo m1 && withArg ? m1 : Method(type, name, false);
            if (method == null) return false;
            try
            {
                var result = method.Invoke(c, method.GetParameters().Length == 1 ? new[] { arg } : null);
                if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + name + ")");
            }
            return true;
        }

        static MethodInfo Method(Type type, string name, bool oneArg)
        {
            if (!methods.TryGetValue((type, name, oneArg), out var m))
                methods[(type, name, oneArg)] = m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (oneArg ? 1 : 0));
            return m;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Step(r)) routines.Add(r);
        }

        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + ": " + e.Message + " (" + r.owner.GetType().Name + ")");
                return false;
            }
            // Any yielded value other than WaitForSeconds, null included, resumes on the next
            // frame; Unity treats null the same way but waits on its other yield instructions.
            r.resumeAt = r.body.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
            return true;
        }

        static void RunRoutines()
        {
            foreach (var r in routines.ToList())
            {
                // Only a destroyed owner stops its routines here; Unity also stops them when the
                // owner's object is deactivated.
                if (r.owner.destroyed) routines.Remove(r);
                else if (Time.now + 1e-6 >= r.resumeAt && !Step(r)) routines.Remove(r);
            }
        }

        /// <summary>One frame. What the host did between frames counts as the end of the last one:
        /// its destroys take effect before a pending load.</summary>
        internal static void Frame()
        {
            FlushDestroys();
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                Load(index);
            }
            Time.Advance();
            WakeActive();
            StartPending();
            while (Time.fixedNow + Time.fixedDeltaTime <= Time.now + 1e-9)
            {
                Time.fixedNow += Time.fixedDeltaTime;
                CallAll("FixedUpdate");
                foreach (var body in SceneComponents(true).OfType<Rigidbody>()) body.Step(Time.fixedDeltaTime);
            }
            StartPending();
            CallAll("Update");
            RunRoutines();
            GUI.RunPasses();
            FlushDestroys();
            Input.EndFrame();
        }

        static void FlushDestroys()
        {
            foreach (var o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
        }

        /// <summary>
        /// No OnDisable or OnDestroy message is sent in this stub, unlike Unity, which calls
        /// OnDestroy on a destroyed script.
        /// </summary>
        static void DestroyNow(Object o)
        {
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            var go = (GameObject)o;
            objects.Remove(go);
            go.transform.parent?.children.Remove(go.transform);
            foreach (var comp in go.components) comp.destroyed = true;
            foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject);
        }

        /// <summary>Removes every object not kept across loads, builds the scene, then wakes it.</summary>
        static void Load(int index)
        {
            foreach (var go in objects.Where(go => go.transform.parent == null && !go.keep).ToList()) DestroyNow(go);
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].name;
            log.Add("scene loaded: " + scenes[index].name);
            // No OnLevelWasLoaded message is sent after the build, unlike Unity's level loading.
            WakeActive();
        }

        /// <summary>Copies an object with its components, their field values and its children.</summary>
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var go = new GameObject(original.name + (parent == null ? "(Clone)" : "")) { tag = original.tag, active = original.active };
            go.transform.parent = parent;
            go.transform.position = original.transform.position;
            go.transform.rotation = original.transform.rotation;
            foreach (var c in original.components.Skip(1))
            {
                // This is a shallow copy, so fields that refer to objects in the original's
                // hierarchy still point at the originals; Unity's Instantiate redirects such
                // references to the matching copies.
                var copy = (Component)c.ShallowCopy();
                copy.gameObject = go;
                copy.awoken = copy.started = false;
                go.components.Add(copy);
            }
            foreach (var child in original.transform.children) Clone(child.gameObject, go.transform);
            return go;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Each frame is 1/60 s of real time; game time is that times timeScale.</summary>
    public static class Time
    {
        /// <summary>
        /// The step is fixed at 0.02 and read-only here; Unity's Time.fixedDeltaTime can be set.
        /// </summary>
        internal const float fixedDeltaTime = 0.02f;
        internal static double now, fixedNow, realNow;
        static double delta;
        public static float timeScale { get; set; } = 1;
        public static float time => (float)now;
        public static float deltaTime => (float)delta;
        public static float realtimeSinceStartup => (float)realNow;

        internal static void Reset() { now = fixedNow = realNow = delta = 0; timeScale = 1; }

        internal static void Advance()
        {
            realNow += 1 / 60.0;
            delta = 1 / 60.0 * timeScale;
            now += delta;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static int targetFrameRate { get; set; } = -1;

        public static void LoadLevel(string name)
        {
            int index = Engine.scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0) Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            else Engine.pendingLoad = index;
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= Engine.scenes.Count) Debug.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
            else Engine.pendingLoad = index;
        }

        /// <summary>
        /// This only raises a flag and logs; Unity's player would exit, so the host must check
        /// Host.Quit itself.
        /// </summary>
        public static void Quit()
        {
            Engine.quit = true;
            Engine.log.Add("quit");
        }

        /// <summary>
        /// This only logs the address and opens nothing, unlike Unity, which hands it to the
        /// system's browser.
        /// </summary>
        public static void OpenURL(string url) => Engine.log.Add("open " + url);
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; set; }
        public static bool showCursor { get; set; }
        public static Resolution currentResolution { get; internal set; }

        internal static void Reset()
        {
            // The desktop is a fixed 1680 by 1050 rather than the real display; the host can
            // change it with Host.Desktop.
            currentResolution = new Resolution { width = 1680, height = 1050 };
            SetResolution(1680, 1050, false);
            showCursor = true;
        }

        /// <summary>
        /// The change takes effect at once here; Unity applies a resolution change when the current
        /// frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    /// <summary>Kept in a plain text file, one key a line: type, key and value, tab-separated.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('\t', 3);
                if (parts.Length == 3) values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2]) : parts[2];
            }
        }

        /// <summary>
        /// Each SetInt or SetString rewrites the whole file at once; Unity keeps changes in memory
        /// until PlayerPrefs.Save or quit, and Save is not public here.
        /// </summary>
        static void Save()
        {
            if (file != null)
                File.WriteAllLines(file, values.Select(kv => (kv.Value is int ? "int" : "string") + "\t" + kv.Key + "\t" + kv.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void SetString(string key, string value) { values[key] = value; Save(); }
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel { get; set; } = QualityLevel.Fantastic;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.log.Add(message?.ToString());
    }

    public static class Gizmos
    {
        /// <summary>The editor's scene view icon: nothing is drawn here.</summary>
        public static void DrawIcon(Vector3 center, string name) { }
    }
}

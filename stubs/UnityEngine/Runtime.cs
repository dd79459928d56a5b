/*
 * Stand-in for the Unity engine's runtime (not the engine itself): the frame loop that a host
 * (the console player) steps, scene loading through a scene builder the host registers, game
 * time, Application, Resources (blank placeholders for missing art), PlayerPrefs kept in a file
 * under persistentDataPath, Debug (to standard error), Mathf and Random.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's handle on the stand-in: build scenes, step frames, send app messages.</summary>
    public static class EngineHost
    {
        public const float FrameSeconds = 1f / 60f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<GameObject> pendingDestroy = new List<GameObject>();
        private static readonly List<(float at, Action act)> delayed = new List<(float, Action)>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int suspended;
        private static string pendingScene;

        /// <summary>Builds the named scene's objects; throws for an unknown name.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Gives the prefab for a Resources path, or null for a blank object.</summary>
        public static Func<string, GameObject> PrefabProvider;
        /// <summary>Errors logged while running (exceptions in messages and Debug.LogError).</summary>
        public static readonly List<string> Errors = new List<string>();
        public static string ActiveScene = "";

        /// <summary>Forgets every object and resets game time (a fresh start, as for a test).</summary>
        public static void Reset()
        {
            roots.Clear();
            pendingDestroy.Clear();
            delayed.Clear();
            Errors.Clear();
            pendingScene = null;
            RedirectNextLoad = null;
            ActiveScene = "";
            suspended = 0;
            Time.timeScale = 1f;
            Time.time = 0f;
            Time.frameCount = 0;
            Time.deltaTime = 0f;
        }

        public static IEnumerable<GameObject> AllObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject go in roots.ToList()) Walk(go, all);
            return all;
        }

        private static void Walk(GameObject go, List<GameObject> all)
        {
            if (go.destroyed) return;
            all.Add(go);
            foreach (Transform t in go.transform.children.ToList()) Walk(t.gameObject, all);
        }

        /// <summary>When set, the next scene load the game asks for goes to this scene instead (once).</summary>
        public static string RedirectNextLoad;

        internal static void LoadScene(string name)
        {
            pendingScene = RedirectNextLoad ?? name;
            RedirectNextLoad = null;
        }

        /// <summary>Unloads the scene (keeping DontDestroyOnLoad objects) and builds the named one.</summary>
        public static void LoadSceneNow(string name)
        {
            pendingScene = null;
            foreach (GameObject go in roots.Where(r => !r.keepOnLoad).ToList()) DestroyNow(go);
            ActiveScene = name;
            suspended++;
            List<GameObject> before = roots.ToList();
            try { SceneBuilder?.Invoke(name); }
            finally { suspended--; }
            foreach (GameObject go in roots.Except(before).ToList())
                if (go.activeInHierarchy) Activate(go);
        }

        /// <summary>Runs one frame of 1/60 s of real time (times timeScale).</summary>
        public static void Step()
        {
            Time.deltaTime = FrameSeconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.frameCount++;
            List<MonoBehaviour> live = Behaviours().ToList();
            foreach (MonoBehaviour mb in live)
                if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed) { mb.started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in live)
                if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Send(mb, "Update");
            foreach (MonoBehaviour mb in Behaviours().ToList())
            {
                foreach (Coroutine c in mb.coroutines.ToList())
                {
                    if (c.done || c.startFrame == Time.frameCount || !mb.gameObject.activeInHierarchy) continue;
                    bool alive;
                    try { alive = c.Step(); }
                    catch (Exception e) { alive = false; Report(mb, "coroutine", e); }
                    if (!alive) mb.coroutines.Remove(c);
                }
                for (int i = 0; i < mb.invokes.Count; i++)
                {
                    var inv = mb.invokes[i];
                    if (Time.time + 1e-5f < inv.at || !mb.isActiveAndEnabled) continue;
                    if (inv.rate > 0f) mb.invokes[i] = (inv.method, inv.at + inv.rate, inv.rate);
                    else mb.invokes.RemoveAt(i--);
                    Send(mb, inv.method);
                }
            }
            foreach (var d in delayed.Where(d => Time.time + 1e-5f >= d.at).ToList()) { delayed.Remove(d); d.act(); }
            EndOfFrame();
        }

        private static void EndOfFrame()
        {
            foreach (GameObject go in pendingDestroy.ToList()) DestroyNow(go);
            pendingDestroy.Clear();
            if (pendingScene != null) LoadSceneNow(pendingScene);
        }

        /// <summary>Sends an application message (OnApplicationPause, OnApplicationQuit) to every behaviour.</summary>
        public static void SendToAll(string message, params object[] args)
        {
            foreach (MonoBehaviour mb in Behaviours().ToList()) Send(mb, message, args);
        }

        internal static void Delay(float seconds, Action act) { delayed.Add((Time.time + seconds, act)); }

        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            return AllObjects().SelectMany(go => go.Components.OfType<MonoBehaviour>().ToList());
        }

        internal static void Wake(Behaviour b)
        {
            if (suspended > 0 || !(b is MonoBehaviour mb)) return;
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void Activate(GameObject go)
        {
            if (suspended > 0 || !go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in go.Components.OfType<MonoBehaviour>().ToList())
                if (go.activeInHierarchy) Wake(mb);
            foreach (Transform t in go.transform.children.ToList())
                if (t.gameObject.activeSelf) Activate(t.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (MonoBehaviour mb in go.Components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
                mb.StopAllCoroutines();
            }
            foreach (Transform t in go.transform.children.ToList())
                if (t.gameObject.activeSelf) Deactivate(t.gameObject);
        }

        private static void DestroyNow(GameObject go)
        {
            if (go.destroyed) return;
            if (go.activeInHierarchy) Deactivate(go);
            MarkDestroyed(go);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            roots.Remove(go);
        }

        private static void MarkDestroyed(GameObject go)
        {
            foreach (Transform t in go.transform.children.ToList()) MarkDestroyed(t.gameObject);
            foreach (MonoBehaviour mb in go.Components.OfType<MonoBehaviour>().ToList())
                if (mb.awoken) Send(mb, "OnDestroy");
            foreach (Component c in go.Components) c.destroyed = true;
            go.destroyed = true;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo m = FindMethod(mb.GetType(), message);
            if (m == null) return;
            try
            {
                object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args);
                if (r is IEnumerator routine) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Report(mb, message, e.InnerException); }
        }

        private static void Report(MonoBehaviour mb, string where, Exception e)
        {
            Debug.LogError(mb.GetType().Name + "." + where + ": " + e);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum RuntimePlatform { WindowsEditor, LinuxPlayer, Android, IPhonePlayer }

    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        /// <summary>
        /// In Unity, isDone becomes true when the load finishes. Here it only compares the active
        /// scene's name with the requested one, so a load sent elsewhere by RedirectNextLoad never
        /// reports done.
        /// </summary>
        public bool isDone { get { return EngineHost.ActiveScene == scene; } }
    }

    public static class Application
    {
        /// <summary>The game is an Android game; the stand-in answers as its device would.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static string persistentDataPath
        {
            get
            {
                // Unlike Unity, whose persistentDataPath is a fixed folder chosen by the platform,
                // this stub takes the GAME_DATA_DIR environment variable or a savedata folder
                // under the current directory, and it creates that folder on every read.
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Directory.GetCurrentDirectory(), "savedata");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            if (type == typeof(GameObject))
            {
                GameObject go;
                EngineHost.suspended++;
                // Unity's Resources.Load gives null for a path with no asset. This stub instead
                // gives a blank GameObject named after the path whenever PrefabProvider is unset
                // or returns null.
                try { go = EngineHost.PrefabProvider?.Invoke(path) ?? new GameObject(path); }
                finally { EngineHost.suspended--; }
                go.isAsset = true;
                EngineHost.roots.Remove(go);
                return go;
            }
            if (type == typeof(TextAsset))
            {
                string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
                string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
                return file == null ? null : new TextAsset(File.ReadAllText(file)) { name = path };
            }
            // For any type other than GameObject or TextAsset, this stub never gives null, unlike
            // Unity: it builds a blank instance of the type and names it after the path.
            Object o = (Object)Activator.CreateInstance(type);
            o.name = path;
            return o;
        }
    }

    public static class PlayerPrefs
    {
        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int i = line.IndexOf('\t');
                    if (i > 0) d[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
                }
            return d;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            // Unlike Unity, which keeps PlayerPrefs in memory, this stub reads the whole file
            // again on every GetString.
            return Read().TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            // Unlike Unity, which writes PlayerPrefs on Save or quit, this stub rewrites the file
            // at once on every SetString.
            Dictionary<string, string> d = Read();
            d[key] = value;
            File.WriteAllLines(FilePath, d.Select(kv => Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value)));
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }

        public static void LogWarning(object message) { Console.Error.WriteLine("warning: " + message); }

        public static void LogError(object message)
        {
            EngineHost.Errors.Add(message?.ToString());
            Console.Error.WriteLine("error: " + message);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int i) { return Math.Abs(i); }
    }

    public static class Random
    {
        private static readonly System.Random rng = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);
        }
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
        public static Scene GetActiveScene() { return new Scene { name = EngineHost.ActiveScene }; }

        public static AsyncOperation LoadSceneAsync(string name)
        {
            EngineHost.LoadScene(name);
            return new AsyncOperation { scene = name };
        }
    }
}

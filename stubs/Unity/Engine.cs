// Stand-in for the Unity engine: the frame loop (60 frames a second), messages, Invoke timers,
// prefabs, scenes, Time, Application and Debug. Engine is the host's side: the example registers
// its scenes here and runs frames; it is not a Unity type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameStep = 1f / 60f;

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public Action action;
            public double due;
            public float repeat;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static bool building;
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static string pendingScene;
        internal static double now;
        internal static Scene active;

        public static bool Quitting { get; private set; }

        /// <summary>Starts the engine afresh with the scenes in build order and loads the first.</summary>
        public static void Start(params (string name, Action build)[] buildOrder)
        {
            foreach (GameObject g in objects.ToList())
                Destroy(g);
            objects.Clear();
            timers.Clear();
            touching.Clear();
            scenes.Clear();
            pendingScene = null;
            now = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Quitting = false;
            Input.touches.Clear();
            foreach (var scene in buildOrder)
                scenes.Add(new KeyValuePair<string, Action>(scene.name, scene.build));
            Load(scenes[0].Key);
        }

        /// <summary>Keeps an object out of the scene (no messages, no collisions) until Instantiate copies it.</summary>
        public static GameObject Prefab(GameObject g)
        {
            g.prefab = true;
            return g;
        }

        /// <summary>The object of that name in the scene, active or not.</summary>
        public static GameObject Find(string name)
        {
            return objects.FirstOrDefault(g => g.name == name && g.InScene);
        }

        internal static void RequestLoad(string name) { pendingScene = name; }

        /// <summary>Ends the frame: a scene asked for by LoadScene is loaded now.</summary>
        public static void Flush()
        {
            if (pendingScene == null)
                return;
            string name = pendingScene;
            pendingScene = null;
            Load(name);
        }

        /// <summary>
        /// An unknown scene name throws here, whereas Unity's SceneManager logs an error and loads
        /// nothing.
        /// </summary>
        static void Load(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0)
                throw new ArgumentException("no scene named " + name);
            foreach (GameObject g in objects.Where(g => !g.Root.kept).ToList())
                Destroy(g);
            active = new Scene(name, index);
            Debug.Log("scene: " + name);
            building = true;
            int first = objects.Count;
            try { scenes[index].Value(); }
            finally { building = false; }
            foreach (GameObject g in objects.Skip(first).ToList())
                if (g.InScene && g.activeInHierarchy)
                    foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
                        Wake(m);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameStep); i > 0 && !Quitting; i--)
                Frame();
        }

        /// <summary>
        /// Each frame here runs Start, Update and the due Invoke timers, then FixedUpdate once with
        /// the frame's deltaTime, then the physics step. Unity instead runs FixedUpdate at its own
        /// fixed step, zero or more times, before Update.
        /// </summary>
        public static void Frame()
        {
            // deltaTime here is always 1/60 times timeScale, not a measured frame time as in
            // Unity.
            Time.deltaTime = FrameStep * Time.timeScale;
            foreach (MonoBehaviour m in Scene<MonoBehaviour>())
                if (!m.started && Live(m))
                {
                    m.started = true;
                    Send(m, "Start");
                }
            foreach (MonoBehaviour m in Scene<MonoBehaviour>())
                if (m.started && Live(m))
                    Send(m, "Update");
            now += Time.deltaTime;
            foreach (Timer t in timers.Where(t => t.due <= now + 1e-6).OrderBy(t => t.due).ToList())
            {
                if (!timers.Contains(t))
                    continue;
                if (t.repeat > 0)
                    t.due += t.repeat;
                else
                    timers.Remove(t);
                if (t.action != null)
                    t.action();
                else if (t.owner)
                    Send(t.owner, t.method);
            }
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour m in Scene<MonoBehaviour>())
                    if (m.started && Live(m))
                        Send(m, "FixedUpdate");
                foreach (Rigidbody2D body in Scene<Rigidbody2D>())
                    body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
                Collide();
            }
            Input.NextFrame();
            Flush();
        }

        static List<T> Scene<T>()
        {
            return objects.Where(g => g.InScene && g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
        }

        static bool Live(MonoBehaviour m) { return m.enabled && m.gameObject.InScene && m.gameObject.activeInHierarchy && !m.destroyed; }

        // OnTriggerEnter2D goes to both objects when two active boxes begin to overlap.
        static void Collide()
        {
            var boxes = Scene<Collider2D>().Where(c => c.enabled).ToList();
            var current = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].gameObject != boxes[j].gameObject && boxes[i].Overlaps(boxes[j]))
                        current.Add((boxes[i], boxes[j]));
            foreach (var pair in current.Where(p => !touching.Contains(p)).ToList())
            {
                Trigger(pair.Item1, pair.Item2);
                Trigger(pair.Item2, pair.Item1);
            }
            touching = current;
        }

        static void Trigger(Collider2D self, Collider2D other)
        {
            if (!self.gameObject.activeInHierarchy || !other.gameObject.activeInHierarchy)
                return;
            foreach (MonoBehaviour m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(m, "OnTriggerEnter2D", other);
        }

        internal static void Send(MonoBehaviour target, string message, params object[] args)
        {
            Type type = target.GetType();
            string key = type.FullName + "." + message + "/" + args.Length;
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(mi => mi.Name == message && mi.GetParameters().Length == args.Length);
                methods[key] = method;
            }
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void Wake(MonoBehaviour m)
        {
            if (!m.awoken)
            {
                m.awoken = true;
                Send(m, "Awake");
            }
            if (m.enabled && m.gameObject.activeInHierarchy)
                Send(m, "OnEnable");
        }

        // An object that becomes active in the scene gets Awake (once) and OnEnable, children too.
        internal static void Activate(GameObject g)
        {
            if (building || !g.InScene || !g.activeInHierarchy)
                return;
            foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
                Wake(m);
            foreach (Transform child in g.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    Activate(child.gameObject);
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat)
        {
            timers.Add(new Timer { owner = owner, method = method, due = now + time, repeat = repeat });
        }

        internal static void Later(float time, Action action)
        {
            timers.Add(new Timer { action = action, due = now + time });
        }

        /// <summary>
        /// Removal happens at once here, whereas Unity's Object.Destroy takes effect only after the
        /// current Update loop.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed)
                return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToList())
                    Destroy(child.gameObject);
                g.transform.SetParent(null);
                foreach (Component c in g.components)
                    c.destroyed = true;
                g.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            timers.RemoveAll(t => t.owner != null && t.owner.destroyed);
        }

        internal static T Clone<T>(T original) where T : Object
        {
            GameObject source = original.Owner;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, map);
            copy.name = source.name + "(Clone)";
            copy.transform.position = source.transform.position;
            foreach (Component c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object inCopy))
                            f.SetValue(c, inCopy);
            Activate(copy);
            return (T)map[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            var g = new GameObject { name = source.name, tag = source.tag };
            map[source] = g;
            foreach (Component c in source.components)
            {
                var copy = (Component)c.MemberwiseCopy();
                if (copy is MonoBehaviour m)
                    m.awoken = m.started = false;
                if (copy is Transform t)
                    t.Detach();
                g.Attach(copy);
                map[c] = copy;
            }
            if (!source.activeSelf)
                g.SetActive(false);
            foreach (Transform child in source.transform.children)
            {
                GameObject cc = Copy(child.gameObject, map);
                cc.transform.SetParent(g.transform);
                cc.transform.localPosition = child.localPosition;
            }
            return g;
        }

        public static void ApplicationPause(bool paused)
        {
            foreach (MonoBehaviour m in Scene<MonoBehaviour>())
                Send(m, "OnApplicationPause", paused);
        }

        internal static void Quit()
        {
            foreach (MonoBehaviour m in Scene<MonoBehaviour>())
                Send(m, "OnApplicationQuit");
            Quitting = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum RuntimePlatform { Android, IPhonePlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;

        public static void Quit() { Engine.Quit(); }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard output rather than to a Unity log.
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }

        public static Scene GetActiveScene() { return Engine.active; }
    }
}

// Stand-in for the Unity engine (namespace UnityEngine), which can't run here: a plain runtime that
// drives the game's scripts as the engine does (messages, coroutines, scenes, time and input) for
// the example host and the tests. Only the members the game and its host call are here; the
// Engine class at the bottom is the host's side of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(b, null)) return IsNull(a);
            if (ReferenceEquals(a, null)) return IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        /// <summary>
        /// Unlike Unity's Instantiate, this version takes only a GameObject, so passing a component
        /// throws InvalidCastException. It also ignores the rotation argument.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            bool building = Engine.building;
            Engine.building = true;
            GameObject copy = Engine.Clone((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            Engine.building = building;
            Engine.Refresh(copy);
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.objects.ToList())
            {
                T found = go.activeInHierarchy ? go.GetComponent<T>() : null;
                if (found != null) return found;
            }
            return null;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, kept, asset;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (!active || destroyed) return false;
                return transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy;
            }
        }

        public static GameObject Find(string name)
        {
            // A name with slashes is matched whole against object names here, while Unity's Find
            // reads slashes as a path down the hierarchy.
            return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public void SetActive(bool value)
        {
            active = value;
            Engine.Refresh(this);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            Engine.Refresh(this);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found == null && child.gameObject.activeInHierarchy) found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        // Messages reach active objects only.
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // The options argument is ignored. A missing receiver is skipped silently even with
            // RequireReceiver, where Unity logs an error.
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Send(b, methodName, new[] { value });
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Send(b, methodName);
            foreach (Transform child in transform.children.ToList()) child.gameObject.BroadcastMessage(methodName, options);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { gameObject.BroadcastMessage(methodName, options); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 eulerAngles;
        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            // Position is a single plain field here. A child keeps its own value and does not move
            // with its parent, unlike Unity, where a child follows its parent's transform.
            parent = newParent;
            if (parent != null) parent.children.Add(this);
            Engine.Refresh(gameObject);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, on, started;
        internal int enabledFrame;

        public static void print(object message) { Debug.Log(message); }

        public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, routine); }
        public void StartCoroutine(string methodName) { StartCoroutine(methodName, null); }
        public void StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            StartCoroutine(Repeat(methodName, time, repeatRate));
        }

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Engine.Send(this, methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }
    public class SpriteRenderer : Behaviour { }
    /// <summary>
    /// No physics runs in this stub: the stub never applies velocity, and it is a Vector3. Unity's
    /// Rigidbody2D has a Vector2 velocity that moves the body each physics step.
    /// </summary>
    public class Rigidbody2D : Component { public Vector3 velocity; }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Once a clip has been played, isPlaying stays true for good, whereas Unity sets it false
        /// when the clip ends.
        /// </summary>
        public void Play() { isPlaying = clip != null; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        /// <summary>
        /// An unknown parameter gives false without any message, while Unity logs a warning for a
        /// parameter the controller does not have.
        /// </summary>
        public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        /// <summary>
        /// Vectors must match exactly here, while Unity's Vector3 == treats vectors closer than
        /// about 1e-5 as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
    }

    public static class Mathf
    {
        // Math.Round sends halves to the even number, as Unity's Mathf.Round does.
        public static float Round(float f) { return (float)Math.Round(f); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Log(message); }
        public static void LogException(Exception exception) { LogError(exception); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Input
    {
        internal static bool tapped;
        public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }
        // A touch screen has no named buttons, so none is ever let go.
        public static bool GetButtonUp(string buttonName) { return false; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        public static bool isLoadingLevel { get { return Engine.pendingLevel != null; } }
        /// <summary>Set by Quit; the host stops at the end of that frame.</summary>
        public static bool quitRequested { get; internal set; }

        /// <summary>PERSISTENT_DATA_PATH when it is set, else ~/.local/share/platformer.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "platformer");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(int index) { LoadLevel(Engine.scenes[index].Key); }
        public static void LoadLevel(string name)
        {
            if (Engine.scenes.Any(s => s.Key == name)) Engine.pendingLevel = name;
            else Debug.LogError("Level '" + name + "' couldn't be loaded because it is not in the build");
        }

        public static void Quit() { quitRequested = true; }
    }

    /// <summary>
    /// The host's side of the stand-in: it registers scenes, builds prefabs, steps frames and taps.
    /// </summary>
    public static class Engine
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float resumeAt;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingLevel;
        internal static bool building;
        static int frame = 1;

        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) Destroy(go);
            scenes.Clear();
            routines.Clear();
            pendingLevel = null;
            frame = 1;
            Time.time = 0f;
            Time.timeScale = 1f;
            Input.tapped = false;
            Application.quitRequested = false;
        }

        public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        /// <summary>A prefab: an object outside every scene that only Instantiate copies.</summary>
        public static GameObject CreatePrefab(string name)
        {
            GameObject prefab = new GameObject(name);
            prefab.asset = true;
            return prefab;
        }

        public static void Tap() { Input.tapped = true; }

        public static IEnumerable<GameObject> Roots() { return objects.Where(g => g.transform.parent == null && !g.asset).ToList(); }
        public static bool IsKept(GameObject go) { return go.transform.parent == null ? go.kept : IsKept(go.transform.parent.gameObject); }

        /// <summary>
        /// One frame: Start for scripts not yet started, Update for those enabled before this
        /// frame, then coroutines, then a pending scene load.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = Scripts();
            foreach (MonoBehaviour b in live.Where(b => b.on && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in live)
            {
                if (b.on && b.started && b.enabledFrame < frame) Send(b, "Update");
            }
            foreach (Routine r in routines.ToList())
            {
                if (routines.Contains(r) && r.frame < frame && Time.time >= r.resumeAt) Advance(r);
            }
            Input.tapped = false;
            if (pendingLevel != null) Load(pendingLevel);
            frame++;
        }

        static List<MonoBehaviour> Scripts() { return objects.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList(); }

        static void Load(string name)
        {
            foreach (GameObject go in objects.ToList())
            {
                if (!IsKept(go)) Destroy(go);
            }
            Application.loadedLevelName = name;
            Application.loadedLevel = scenes.FindIndex(s => s.Key == name);
            building = true;
            scenes[Application.loadedLevel].Value();
            building = false;
            foreach (GameObject root in Roots()) Refresh(root);
            foreach (MonoBehaviour b in Scripts().Where(b => b.on))
            {
                Send(b, "OnLevelWasLoaded", Application.loadedLevel);
            }
            pendingLevel = null;
        }

        static void Destroy(GameObject go)
        {
            // Destroying an object sends OnDisable through Refresh but never OnDestroy, which
            // Unity calls on the scripts of a destroyed object.
            go.active = false;
            Refresh(go);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        /// <summary>
        /// Brings each script of the object and its children in step with whether it is active:
        /// Awake the first time, then OnEnable or OnDisable as that changes.
        /// </summary>
        internal static void Refresh(GameObject go)
        {
            if (building || go.destroyed) return;
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                if (go.activeInHierarchy && b.enabled && !b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
                bool on = go.activeInHierarchy && b.enabled;
                if (on == b.on) continue;
                b.on = on;
                if (on)
                {
                    b.enabledFrame = frame;
                    Send(b, "OnEnable");
                }
                else
                {
                    routines.RemoveAll(r => r.owner == b);
                    Send(b, "OnDisable");
                }
            }
            foreach (Transform child in go.transform.children.ToList()) Refresh(child.gameObject);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.active = original.active;
            copy.transform.position = original.transform.position;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            if (parent != null) copy.transform.SetParent(parent);
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component made = (Component)Activator.CreateInstance(c.GetType());
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    if (t == typeof(MonoBehaviour)) continue;
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Every non-readonly field is copied, private ones included, except those
                        // declared on MonoBehaviour, so the copy's scripts start not yet awoken.
                        // Unity copies only serialized fields and leaves the others at their
                        // defaults.
                        if (!f.IsInitOnly) f.SetValue(made, f.GetValue(c));
                    }
                }
                copy.Attach(made);
            }
            foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
            return copy;
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
                if (m != null) return m;
            }
            return null;
        }

        /// <summary>Calls a message by name, public or not; an exception is logged, as Unity does.</summary>
        internal static void Send(MonoBehaviour target, string name, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), name, args.Length);
            if (m == null) return;
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Advance(r);
        }

        static void Advance(Routine r)
        {
            bool more;
            try
            {
                more = r.steps.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.resumeAt = Time.time + (wait == null ? 0f : wait.seconds);
            r.frame = frame;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToList()) call();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The social service Social reports to.</summary>
    public interface ISocialPlatform
    {
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        /// <summary>The platform on this machine: it prints what it is told and answers success.</summary>
        sealed class Local : ISocialPlatform
        {
            public void ReportScore(long score, string board, Action<bool> callback)
            {
                Debug.Log("Social: score " + score + " reported to " + board);
                callback(true);
            }
            public void ReportProgress(string achievementID, double progress, Action<bool> callback)
            {
                Debug.Log("Social: achievement " + achievementID + " at " + progress + "%");
                callback(true);
            }
            public void ShowAchievementsUI() { Debug.Log("Social: achievements shown"); }
            public void ShowLeaderboardUI() { Debug.Log("Social: leaderboards shown"); }
        }

        public static ISocialPlatform Active = new Local();

        public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
        public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
        public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
    }
}

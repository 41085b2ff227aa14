// Stand-in for the Unity engine (UnityEngine): not Unity's code. A plain engine written from what the
// scripts in src/ call, as shared/STANDIN.md describes: objects, components, messages, Invoke, coroutines,
// scaled time, input, PlayerPrefs. Physics and rendering are not rebuilt; contacts come from the host side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Object keeps C# reference equality: a destroyed object never compares equal to null here,
    /// whereas Unity's overloaded == treats destroyed objects as null.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;
        internal Object CloneRaw() => (Object)MemberwiseClone();

        /// <summary>
        /// The original is cast to GameObject, so instantiating a component throws
        /// InvalidCastException here; Unity accepts a component and returns the matching component
        /// on the copy.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var src = (GameObject)(Object)original;
            return (T)(Object)Engine.Clone(src, src.transform.position, src.transform.rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)(Object)Engine.Clone((GameObject)(Object)original, position, rotation);
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj != null) Engine.pendingDestroys.Add((obj, Engine.time + t));
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool prefab;
        /// <summary>
        /// Any string is accepted as a tag; Unity throws when the tag is not defined in the
        /// project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool live => !destroyed && !transform.root.gameObject.prefab;

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            // As in Unity, deactivating an object stops the coroutines of everything under it.
            if (was && !activeInHierarchy)
                Engine.routines.RemoveAll(r => r.owner.transform.IsUnder(transform));
        }

        /// <summary>
        /// Only adds the component: Awake and OnEnable are never sent in this stub, whereas Unity
        /// calls Awake at once when the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        static IEnumerable<GameObject> Seen => Engine.objects.Where(o => o.live && o.activeInHierarchy).ToList();
        /// <summary>
        /// Matches whole names only; Unity's Find also accepts a slash-separated path through the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Seen.FirstOrDefault(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Seen.FirstOrDefault(o => o.tag == tag);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Seen.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        // A copy made by Instantiate; components holding objects of their own renew them here.
        protected internal virtual void Cloned() { }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal int frame;
        internal double until;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time, Engine.invokeOrder++));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + gameObject.name + "' is inactive!");
                return c;
            }
            Engine.Step(c);
            return c;
        }

        public void StopCoroutine(Coroutine routine) => Engine.routines.Remove(routine);

        protected internal override void Cloned() { started = false; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class WaitForSeconds { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitForSecondsRealtime { internal readonly float seconds; public WaitForSecondsRealtime(float time) { seconds = time; } }
    public class WaitForEndOfFrame { }

    // The engine's loop, shared by the host side (StandIn.Host).
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour owner, string method, double due, long order)> invokes = new List<(MonoBehaviour, string, double, long)>();
        internal static readonly List<(Object obj, double due)> pendingDestroys = new List<(Object, double)>();
        internal static long invokeOrder;
        internal static int frame;
        internal static double time, unscaledTime;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static void Reset()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear(); routines.Clear(); invokes.Clear(); pendingDestroys.Clear();
            frame = 0; time = unscaledTime = 0;
        }

        // Messages are found by name on the script's class and its bases, private ones too.
        internal static void Send(Component c, string message, object arg = null)
        {
            int count = arg == null ? 0 : 1;
            var key = (c.GetType(), message, count);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = c.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == count);
                methods[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(c, count == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.live && o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.live && b.gameObject.activeInHierarchy;

        internal static void Frame(float dt)
        {
            frame++;
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            unscaledTime += dt;
            foreach (var b in Behaviours())
                if (Runs(b) && !b.started) { b.started = true; Send(b, "Start"); }
            foreach (var b in Behaviours()) if (Runs(b) && b.started) Send(b, "FixedUpdate"); // one physics step a frame
            Physics2D.Stay();
            foreach (var b in Behaviours()) if (Runs(b) && b.started) Send(b, "Update");
            RunInvokes();
            RunRoutines(false);
            foreach (var b in Behaviours()) if (Runs(b) && b.started) Send(b, "LateUpdate");
            RunRoutines(true);
            RunDestroys();
            Input.EndFrame();
        }

        static void RunInvokes()
        {
            while (true)
            {
                var due = invokes.Where(i => i.due <= time && !i.owner.destroyed).OrderBy(i => i.due).ThenBy(i => i.order).ToList();
                invokes.RemoveAll(i => i.owner.destroyed);
                if (due.Count == 0) return;
                var next = due[0];
                invokes.Remove(next);
                Send(next.owner, next.method);
            }
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var c in routines.ToList())
            {
                if (!routines.Contains(c)) continue;
                bool ready = c.wait switch
                {
                    WaitForEndOfFrame _ => endOfFrame,
                    WaitForSeconds _ => !endOfFrame && c.frame < frame && time >= c.until,
                    WaitForSecondsRealtime _ => !endOfFrame && c.frame < frame && unscaledTime >= c.until,
                    _ => !endOfFrame && c.frame < frame,
                };
                if (ready) { routines.Remove(c); Step(c); }
            }
        }

        internal static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.routine.MoveNext()) return;
            c.wait = c.routine.Current;
            c.frame = frame;
            c.until = c.wait switch
            {
                WaitForSeconds w => time + w.seconds,
                WaitForSecondsRealtime w => unscaledTime + w.seconds,
                _ => 0,
            };
            routines.Add(c);
        }

        static void RunDestroys()
        {
            foreach (var d in pendingDestroys.Where(d => d.due <= time).ToList())
            {
                pendingDestroys.Remove(d);
                if (d.obj is GameObject go) Kill(go);
                else if (d.obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); routines.RemoveAll(r => r.owner == c); }
            }
        }

        /// <summary>
        /// No OnDestroy or OnDisable reaches the destroyed object's scripts, unlike Unity.
        /// </summary>
        static void Kill(GameObject go)
        {
            foreach (var child in go.transform.children.ToList()) Kill(child.gameObject);
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
            routines.RemoveAll(r => r.owner.gameObject == go);
            Physics2D.contacts.RemoveAll(k => k.a == go || k.b == go);
        }

        // Instantiate: the object with its children and components, fields copied, and references
        // inside the copied object pointed at the copies, as Unity does.
        internal static GameObject Clone(GameObject src, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Copy(src, null, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Object v && map.TryGetValue(v, out var mapped))
                            f.SetValue(c, mapped);
            return copy;
        }

        static GameObject Copy(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(src.name) { tag = src.tag, active = src.active };
            map[src] = copy;
            map[src.transform] = copy.transform;
            if (parent != null) copy.transform.parent = parent;
            copy.transform.localPosition = src.transform.localPosition;
            copy.transform.rotation = src.transform.rotation;
            copy.transform.localScale = src.transform.localScale;
            foreach (var c in src.components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.CloneRaw();
                k.gameObject = copy;
                k.Cloned();
                copy.components.Add(k);
                map[c] = k;
            }
            foreach (var child in src.transform.children) Copy(child.gameObject, copy.transform, map);
            return copy;
        }
    }

    public class Transform : Component
    {
        Vector3 local;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => local; set => local = value; }
        /// <summary>
        /// World position is the parent's position plus the local one, ignoring the parent's
        /// rotation and scale, which Unity applies.
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }
        /// <summary>
        /// Rotation is stored as given and never combined with the parent's, unlike Unity's world
        /// rotation.
        /// </summary>
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        // Setting the parent keeps the world position, as in Unity.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Moves along world axes; Unity's Translate(x, y, z) moves in the object's own space by
        /// default, so a rotated object moves differently there.
        /// </summary>
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        internal bool IsUnder(Transform t) => this == t || (parentTransform != null && parentTransform.IsUnder(t));
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public enum KeyCode { Backspace, Return, Escape, Space, X, Z, C, UpArrow, RightArrow, LeftArrow, RightShift, LeftShift, RightControl, LeftControl }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        internal static readonly HashSet<string> buttonsPressed = new HashSet<string>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyUp(KeyCode key) => released.Contains(key);
        public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => buttonsPressed.Contains(buttonName);
        internal static void EndFrame() { released.Clear(); buttonsPressed.Clear(); }
    }

    public enum SystemLanguage { English, Japanese, ChineseSimplified, ChineseTraditional }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                var c = CultureInfo.CurrentUICulture.Name;
                if (c.StartsWith("ja")) return SystemLanguage.Japanese;
                if (c == "zh-Hans" || c == "zh-CN" || c == "zh-SG") return SystemLanguage.ChineseSimplified;
                if (c == "zh-Hant" || c == "zh-TW" || c == "zh-HK" || c == "zh-MO") return SystemLanguage.ChineseTraditional;
                return SystemLanguage.English;
            }
        }

        /// <summary>
        /// A folder under the system temp path, created on every read; Unity gives a
        /// per-application folder chosen by platform.
        /// </summary>
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BravePinball")).FullName;
    }

    /// <summary>
    /// Values live only in memory for the process and are never written out, whereas Unity's
    /// PlayerPrefs persist between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
    }

    public class Logger { public bool logEnabled = true; }

    public static class Debug
    {
        public static readonly Logger unityLogger = new Logger();
        public static void Log(object message) { if (unityLogger.logEnabled) Console.WriteLine(message); }
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)rng.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Mathf
    {
        public static float Max(float a, float b) => a > b ? a : b;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float d = Distance(current, target);
            return d <= maxDistanceDelta || d == 0 ? target : current + (target - current) * (maxDistanceDelta / d);
        }

        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        // Unity's order: z, then x, then y (degrees).
        public static Quaternion Euler(float x, float y, float z)
        {
            Quaternion Axis(float deg, float ax, float ay, float az)
            {
                double h = deg * Math.PI / 360;
                float s = (float)Math.Sin(h);
                return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
            }
            return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        float vol = 1f;
        public AudioClip clip;
        public float volume { get => vol; set => vol = value < 0 ? 0 : value > 1 ? 1 : value; }
        public bool isPlaying { get; private set; }
        // No sound device: what was played is counted.
        public int oneShotsPlayed { get; private set; }
        public void PlayOneShot(AudioClip clip) => oneShotsPlayed++;
        /// <summary>
        /// isPlaying stays true until Stop, because no clip ever ends here; in Unity it turns false
        /// when playback finishes.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public struct MainModule { public float duration { get; internal set; } }
        public MainModule main { get; } = new MainModule { duration = 5f };
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = Color.white;
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
    }

    public class CanvasRenderer
    {
        float alpha = 1f;
        public void SetAlpha(float alpha) => this.alpha = alpha;
        public float GetAlpha() => alpha;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        /// <summary>
        /// The force is added straight to velocity, ignoring mass and time step, and nothing moves
        /// the body or applies gravity, unlike Unity's physics.
        /// </summary>
        public void AddForce(Vector2 force) => velocity += force;
        public void AddTorque(float torque) => angularVelocity += torque;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public struct ContactPoint2D { public Vector2 point { get; internal set; } }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public ContactPoint2D[] contacts { get; internal set; }
    }

    // Contacts between objects, as the host side makes them; no physics is simulated.
    internal static class Physics2D
    {
        internal static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();

        static Collider2D Col(GameObject o) => o.live && o.activeInHierarchy ? o.GetComponent<Collider2D>() : null;
        /// <summary>
        /// An enabled collider on each side is all a contact needs; Unity also requires a
        /// Rigidbody2D on at least one of the two before it sends collision or trigger messages.
        /// </summary>
        static bool Eligible(GameObject a, GameObject b) => Col(a) is Collider2D ca && ca.enabled && Col(b) is Collider2D cb && cb.enabled;

        internal static bool Touch(GameObject a, GameObject b)
        {
            if (!Eligible(a, b) || contacts.Contains((a, b))) return false;
            contacts.Add((a, b));
            Tell(a, b, "Enter");
            return true;
        }

        internal static void Part(GameObject a, GameObject b)
        {
            if (contacts.Remove((a, b)) && Eligible(a, b)) Tell(a, b, "Exit");
        }

        internal static void Stay()
        {
            foreach (var (a, b) in contacts.ToList())
                if (Eligible(a, b)) Tell(a, b, "Stay");
        }

        // A trigger on either side makes it a trigger contact; both objects' scripts are told.
        static void Tell(GameObject a, GameObject b, string phase)
        {
            var (colA, colB) = (Col(a), Col(b));
            bool trigger = colA.isTrigger || colB.isTrigger;
            // The only contact point is the midpoint of the two positions, not a point on the
            // colliders' surfaces as in Unity.
            var point = new ContactPoint2D { point = (a.transform.position + b.transform.position) * 0.5f };
            foreach (var (self, other, otherCol) in new[] { (a, b, colB), (b, a, colA) })
            {
                object arg = trigger ? otherCol
                    : (object)new Collision2D { gameObject = other, contacts = new[] { point } };
                foreach (var m in self.components.OfType<MonoBehaviour>().ToList())
                    if (!m.destroyed) Engine.Send(m, (trigger ? "OnTrigger" : "OnCollision") + phase + "2D", arg);
            }
        }
    }

    public static class ScreenCapture
    {
        // There is no renderer: the file names asked for are recorded.
        public static readonly List<string> captured = new List<string>();
        public static void CaptureScreenshot(string filename) => captured.Add(filename);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name { get; internal set; } }
    public enum LoadSceneMode { Single, Additive }

    // No scene files: loading records the name and tells the host side, which adds that scene's objects.
    public static class SceneManager
    {
        static Scene active;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static Scene GetActiveScene() => active;

        /// <summary>
        /// The name is switched and sceneLoaded is raised at once, keeping every existing object;
        /// Unity's single-mode load completes on a later frame and destroys the previous scene's
        /// objects.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset() { active = default; sceneLoaded = null; }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public CanvasRenderer canvasRenderer { get; private set; } = new CanvasRenderer();
        Coroutine fade;

        protected internal override void Cloned()
        {
            base.Cloned();
            var alpha = canvasRenderer.GetAlpha();
            canvasRenderer = new CanvasRenderer();
            canvasRenderer.SetAlpha(alpha);
        }

        // Moves the alpha to the target over the duration; an inactive image takes it at once.
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            if (fade != null) StopCoroutine(fade);
            if (!gameObject.activeInHierarchy || duration <= 0) { canvasRenderer.SetAlpha(alpha); return; }
            fade = StartCoroutine(Fade(canvasRenderer.GetAlpha(), alpha, duration, ignoreTimeScale));
        }

        IEnumerator Fade(float from, float to, float duration, bool ignoreTimeScale)
        {
            float elapsed = 0f;
            while (elapsed < duration)
            {
                elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                float t = elapsed > duration ? 1f : elapsed / duration;
                canvasRenderer.SetAlpha(from + (to - from) * t);
                yield return null;
            }
        }
    }

    public class Button : Behaviour { }

    public class Slider : Component
    {
        float max = 1f, current;
        public float maxValue { get => max; set { max = value; current = Math.Min(current, max); } }
        public float value { get => current; set => current = value < 0 ? 0 : value > max ? max : value; }
    }

    public class Toggle : Component
    {
        public bool isOn { get; set; }
    }
}

// Stand-in for the Unity engine (not Unity itself): transforms, math types, time, input, physics by position,
// resources, PlayerPrefs, application, debug and iTween, with only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform _parent;
        public Vector3 localScale = Vector3.one;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Transform parent { get { return _parent; } set { SetParent(value); } }
        /// <summary>
        /// This stub keeps localPosition, so the world position shifts with the new parent; Unity's
        /// SetParent and parent setter keep the world position by default.
        /// </summary>
        public void SetParent(Transform p)
        {
            bool was = go.activeInHierarchy;
            if (_parent != null) _parent.children.Remove(this); else Engine.roots.Remove(go);
            _parent = p;
            if (p != null) p.children.Add(this); else if (!go.asset) Engine.roots.Add(go);
            bool now = go.activeInHierarchy;
            if (!was && now) Engine.Activate(go); else if (was && !now) Engine.Deactivate(go);
        }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.go.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Vector3 position
        {
            // Here the world position only adds up the parents' positions and ignores their
            // rotation and scale, which Unity applies.
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
    }

    public class RectTransform : Transform
    {
        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-9f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public override bool Equals(object o) { return o is Vector3 v && v == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        /// <summary>
        /// This stub stores the given angles wrapped to 0–360, and eulerAngles returns them
        /// unchanged; Unity keeps a four-component rotation and can return another, equivalent
        /// triple.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(Norm(x), Norm(y), Norm(z)) }; }
        static float Norm(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        static double startAt, last;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float maximumDeltaTime = 0.3333f;
        internal static void Reset() { startAt = clock.Elapsed.TotalSeconds; last = 0; time = 0; deltaTime = 0; }
        internal static void Advance()
        {
            double now = clock.Elapsed.TotalSeconds - startAt;
            deltaTime = (float)Math.Min(now - last, maximumDeltaTime);
            last = now;
            time = (float)now;
        }
    }

    public static class Random
    {
        static readonly System.Random rnd = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : rnd.Next(min, max); }
    }

    public enum KeyCode { Mouse0 = 323, Mouse1 = 324 }

    public static class Input
    {
        static readonly bool[] down = new bool[2], up = new bool[2], held = new bool[2];
        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButtonDown(int button) { return down[button]; }
        public static bool GetMouseButtonUp(int button) { return up[button]; }
        public static bool GetKey(KeyCode key) { return held[key == KeyCode.Mouse0 ? 0 : 1]; }

        /// <summary>The host presses a mouse button at a point; it is down this frame and up the next.</summary>
        public static void Press(Vector3 at, int button)
        {
            mousePosition = at;
            down[button] = true; held[button] = true;
        }
        internal static void EndFrame()
        {
            for (int i = 0; i < 2; i++)
            {
                up[i] = false;
                if (down[i]) { down[i] = false; }
                else if (held[i]) { held[i] = false; up[i] = true; }
            }
        }
    }

    public class Camera : Behaviour
    {
        static Camera _main;
        public static Camera main { get { return _main ?? (_main = new Camera()); } }
        /// <summary>
        /// Returns the point unchanged, unlike Unity, which maps it from screen to world space
        /// through the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }

    public class Collider2D : Behaviour { }
    public class BoxCollider2D : Collider2D { }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            // This stub ignores the direction and the collider size and hits the first active,
            // enabled collider whose object lies within 0.01 of the origin; Unity casts along the
            // direction against collider shapes.
            foreach (GameObject g in Engine.AllObjects())
            {
                if (!g.activeInHierarchy) continue;
                Collider2D c = g.GetComponent<Collider2D>();
                Vector3 p = g.transform.position;
                if (c != null && c.enabled && Math.Abs(p.x - origin.x) < 0.01f && Math.Abs(p.y - origin.y) < 0.01f)
                    return new RaycastHit2D { collider = c };
            }
            return new RaycastHit2D();
        }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public static class Resources
    {
        /// <summary>Missing art: a blank placeholder asset named after the file.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            // Never reads a file: any path gives a new blank asset, where Unity returns null for a
            // path with no resource.
            T asset = new T();
            asset.name = path.Substring(path.LastIndexOf('/') + 1);
            return asset;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }
        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
                return values;
            }
        }
        static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }
        /// <summary>Forgets what was read, so the file is read again (a restart).</summary>
        public static void Reload() { values = null; }
        /// <summary>
        /// Each change is written to the file at once; Unity writes preferences on quit or on
        /// PlayerPrefs.Save.
        /// </summary>
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
        public static int GetInt(string key) { return int.TryParse(GetString(key), out int v) ? v : 0; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static void Quit() { Engine.QuitRequested = true; }
        /// <summary>
        /// Always reports a local network, unlike Unity, which reports the device's actual
        /// connection.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        /// <summary>The user's data folder of the program (CASINO_DATA overrides it).</summary>
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("CASINO_DATA");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Casino") : dir;
            }
        }
    }

    public static class Debug
    {
        public static bool Quiet = Environment.GetEnvironmentVariable("CASINO_QUIET") == "1";
        public static void Log(object message) { if (!Quiet) Console.Error.WriteLine(message); }
        public static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
    }

    public class AnimationCurve
    {
        readonly float t0, v0, t1, v1;
        public AnimationCurve(float t0, float v0, float t1, float v1) { this.t0 = t0; this.v0 = v0; this.t1 = t1; this.v1 = v1; }
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) { return new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd); }
        public float Evaluate(float time)
        {
            // Draws a straight line between two points and holds the end values outside them;
            // Unity's curves follow keyframe tangents.
            if (time <= t0) return v0;
            if (time >= t1) return v1;
            return v0 + (v1 - v0) * (time - t0) / (t1 - t0);
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
}

/// <summary>Stand-in for the iTween asset: ScaleTo tweens localScale linearly over "time" seconds.</summary>
public class iTween
{
    public enum EaseType { easeOutExpo, linear }
    class Tween { public UnityEngine.GameObject target; public UnityEngine.Vector3 from, to; public float start, time; }
    static readonly List<Tween> tweens = new List<Tween>();

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void ScaleTo(UnityEngine.GameObject target, Hashtable args)
    {
        UnityEngine.Vector3 s = target.transform.localScale;
        UnityEngine.Vector3 to = new UnityEngine.Vector3(Get(args, "x", s.x), Get(args, "y", s.y), Get(args, "z", s.z));
        float time = Get(args, "time", 1f);
        tweens.RemoveAll(t => t.target == target);
        if (time <= 0) { target.transform.localScale = to; return; }
        tweens.Add(new Tween { target = target, from = s, to = to, start = UnityEngine.Time.time, time = time });
    }

    static float Get(Hashtable h, string key, float fallback) { return h.ContainsKey(key) ? Convert.ToSingle(h[key]) : fallback; }

    internal static void Run()
    {
        foreach (Tween t in tweens.ToList())
        {
            if (t.target == null) { tweens.Remove(t); continue; }
            float k = Math.Min(1f, (UnityEngine.Time.time - t.start) / t.time);
            t.target.transform.localScale = new UnityEngine.Vector3(t.from.x + (t.to.x - t.from.x) * k, t.from.y + (t.to.y - t.from.y) * k, t.from.z + (t.to.z - t.from.z) * k);
            if (k >= 1f) tweens.Remove(t);
        }
    }
}

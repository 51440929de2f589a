// Stand-in for the Unity engine (not Unity itself): the object tree, components and their lifecycle,
// Invoke/InvokeRepeating, coroutines and the frame loop, with only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && this == null); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives only the name, whereas Unity's Object.ToString adds the type in parentheses after
        /// it.
        /// </summary>
        public override string ToString() { return name; }

        public static void Destroy(Object o) { if (o != null) Engine.pendingDestroy.Add(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject g = o is Component c ? c.gameObject : o as GameObject;
            while (g.transform.parent != null) g = g.transform.parent.gameObject;
            g.persistent = true;
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject src = original is Component c ? c.gameObject : original as GameObject;
            GameObject copy = Engine.Clone(src, parent);
            if (original is Component oc) return (T)(Object)copy.components[src.components.IndexOf(oc)];
            return (T)(Object)copy;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true, persistent, asset;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            // Every object here gets a RectTransform, whereas Unity gives a plain Transform to an
            // object made with new GameObject.
            transform = new RectTransform();
            transform.go = this;
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || asset) return false;
                for (Transform t = transform; t != null; t = t.parent) if (!t.go.active || t.go.asset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (!was && now) Engine.Activate(this);
            else if (was && !now) Engine.Deactivate(this);
        }

        public T GetComponent<T>() { return (T)(object)components.FirstOrDefault(c => c is T && !c.destroyed); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.go = this;
            components.Add(c);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject root in Engine.roots.ToList())
            {
                if (!root.activeInHierarchy) continue;
                Transform t = name.Contains("/") ? Engine.FindPath(root.transform, name) : Engine.FindDeep(root.transform, name, true);
                if (t != null) return t.gameObject;
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (go != null && go.activeInHierarchy && awoken) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        internal class Invocation { public string method; public float at, repeat; }
        internal List<Invocation> invokes = new List<Invocation>();
        internal List<IEnumerator> coroutines = new List<IEnumerator>();

        public void Invoke(string methodName, float time) { invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = -1 }); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = repeatRate }); }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            coroutines.Add(routine);
            // Runs the routine to its first yield at once, as Unity does. A routine started during
            // Start or Update is a different case: it is in this frame's live list, so the
            // coroutine pass later in the same Tick steps it again, while Unity would resume it on
            // the next frame.
            Engine.Step(this, routine);
            return new Coroutine();
        }
    }

    public class Coroutine { }
    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float until;
        /// <summary>
        /// The end time is fixed when the object is built. A WaitForSeconds that is kept and
        /// yielded again therefore does not wait a second time, whereas Unity measures the delay
        /// from each yield.
        /// </summary>
        public WaitForSeconds(float seconds) { until = Time.time + seconds; }
    }

    /// <summary>The engine's frame loop, run by the host.</summary>
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static Dictionary<IEnumerator, float> waits = new Dictionary<IEnumerator, float>();
        public static bool QuitRequested;

        /// <summary>Clears every object, for a fresh start of the program.</summary>
        public static void Reset()
        {
            foreach (GameObject g in roots.ToList()) DestroyNow(g);
            roots.Clear(); pendingDestroy.Clear(); waits.Clear();
            QuitRequested = false;
            SceneManagement.SceneManager.Reset();
            Time.Reset();
        }

        /// <summary>Takes an object out of the scene: it becomes a prefab that Instantiate copies.</summary>
        public static GameObject MakePrefab(GameObject g)
        {
            if (g.activeInHierarchy) Deactivate(g);
            if (g.transform.parent != null) g.transform.SetParent(null);
            g.asset = true;
            g.active = true;
            roots.Remove(g);
            return g;
        }

        public static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject r in roots.ToList())
                foreach (Transform t in Descendants(r.transform)) yield return t.go;
        }

        internal static IEnumerable<Transform> Descendants(Transform t)
        {
            yield return t;
            foreach (Transform c in t.children.ToList())
                foreach (Transform d in Descendants(c)) yield return d;
        }

        internal static Transform FindDeep(Transform t, string name, bool activeOnly)
        {
            if (activeOnly && !t.go.active) return null;
            if (t.go.name == name) return t;
            foreach (Transform c in t.children)
            {
                Transform f = FindDeep(c, name, activeOnly);
                if (f != null) return f;
            }
            return null;
        }

        internal static Transform FindPath(Transform t, string path)
        {
            string[] parts = path.Split('/');
            if (t.go.name != parts[0]) return null;
            for (int i = 1; i < parts.Length && t != null; i++) t = t.children.FirstOrDefault(c => c.go.name == parts[i]);
            return t != null && t.go.activeInHierarchy ? t : null;
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == 0);
                if (m != null) return m;
            }
            return null;
        }

        internal static void Send(Component c, string message)
        {
            MethodInfo m = FindMethod(c.GetType(), message);
            if (m == null) return;
            try
            {
                object r = m.Invoke(c, null);
                if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }

        internal static void Wake(Component c)
        {
            if (c is Behaviour b)
            {
                if (!b.awoken) { b.awoken = true; Send(c, "Awake"); }
                if (b.enabled && !c.destroyed) Send(c, "OnEnable");
            }
        }

        internal static void Activate(GameObject g)
        {
            foreach (Transform t in Descendants(g.transform).ToList())
            {
                if (!t.go.activeInHierarchy) continue;
                foreach (Component c in t.go.components.ToList()) Wake(c);
            }
        }

        internal static void Deactivate(GameObject g)
        {
            foreach (Transform t in Descendants(g.transform).ToList())
                foreach (Component c in t.go.components.ToList())
                {
                    if (c is MonoBehaviour mb) mb.coroutines.Clear();
                    if (c is Behaviour b && b.awoken && b.enabled) Send(c, "OnDisable");
                }
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                bool act = g.activeInHierarchy;
                foreach (Transform t in Descendants(g.transform).Reverse().ToList())
                    foreach (Component c in t.go.components.ToList())
                    {
                        if (act && c is Behaviour b && b.awoken && b.enabled) Send(c, "OnDisable");
                        if (c is Behaviour b2 && b2.awoken) Send(c, "OnDestroy");
                        c.destroyed = true;
                        t.go.destroyed = true;
                    }
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                roots.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.awoken && c.go.activeInHierarchy && b.enabled) Send(c, "OnDisable");
                if (c is Behaviour b2 && b2.awoken) Send(c, "OnDestroy");
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else o.destroyed = true;
        }

        /// <summary>Destroys every object of the scene being left, except the ones kept by DontDestroyOnLoad.</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject g in roots.ToList()) if (!g.persistent) DestroyNow(g);
        }

        /// <summary>One frame: Start of new behaviours, Update, invokes, coroutines, tweens, destroys and scene loads.</summary>
        public static void Tick()
        {
            Time.Advance();
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject g in AllObjects().ToList())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components.ToList())
                        if (c is MonoBehaviour mb && mb.awoken && mb.enabled) live.Add(mb);
            foreach (MonoBehaviour mb in live)
                if (!mb.started && !mb.destroyed && mb.go.activeInHierarchy) { mb.started = true; Send(mb, "Start"); }
            iTween.Run();
            foreach (MonoBehaviour mb in live)
                if (mb.started && !mb.destroyed && mb.enabled && mb.go.activeInHierarchy) Send(mb, "Update");
            foreach (GameObject g in AllObjects().ToList())
                foreach (Component c in g.components.ToList())
                    if (c is MonoBehaviour mb && !mb.destroyed) RunInvokes(mb);
            foreach (MonoBehaviour mb in live)
                if (!mb.destroyed && mb.go.activeInHierarchy)
                    foreach (IEnumerator e in mb.coroutines.ToList()) if (mb.coroutines.Contains(e)) Step(mb, e);
            Input.EndFrame();
            foreach (Object o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
            SceneManagement.SceneManager.LoadPending();
        }

        static void RunInvokes(MonoBehaviour mb)
        {
            foreach (MonoBehaviour.Invocation i in mb.invokes.ToList())
            {
                if (Time.time < i.at || !mb.invokes.Contains(i)) continue;
                if (i.repeat < 0) mb.invokes.Remove(i); else i.at += Math.Max(i.repeat, 0.001f);
                MethodInfo m = FindMethod(mb.GetType(), i.method);
                if (m == null) { Debug.Log("Trying to Invoke method: " + mb.GetType().Name + "." + i.method + " couldn't be called."); continue; }
                try { m.Invoke(mb, null); }
                catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
                if (mb.destroyed) return;
            }
        }

        internal static void Step(MonoBehaviour mb, IEnumerator e)
        {
            if (waits.TryGetValue(e, out float until))
            {
                if (Time.time < until) return;
                waits.Remove(e);
            }
            bool more;
            try { more = e.MoveNext(); }
            catch (Exception ex) { Debug.LogException(ex); more = false; }
            if (!more) { mb.coroutines.Remove(e); return; }
            // Only WaitForSeconds delays a routine here. Any other yielded value resumes on the
            // next Tick, and a yielded IEnumerator is never run. Unity instead runs a yielded
            // routine and waits for it to finish.
            if (e.Current is WaitForSeconds w) waits[e] = w.until;
        }

        internal static GameObject Clone(GameObject src, Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(src, parent, map);
            foreach (KeyValuePair<Object, Object> p in map)
                if (p.Key is Component && !(p.Key is Transform)) CopyFields(p.Key, p.Value, map);
            if (copy.activeInHierarchy) Activate(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(map.Count == 0 ? src.name + "(Clone)" : src.name);
            g.active = src.active;
            map[src] = g;
            map[src.transform] = g.transform;
            // Only scale, local position and rotation carry over. Other RectTransform state keeps
            // its defaults on the copy, since Transforms are skipped by the field copy, while
            // Unity copies the whole transform.
            g.transform.localScale = src.transform.localScale;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.rotation = src.transform.rotation;
            if (parent != null) g.transform.SetParent(parent);
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType());
                n.go = g;
                g.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in src.transform.children.ToList()) CopyTree(child.go, g.transform, map);
            return g;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            // Copies every instance field, private or not. Unity's Instantiate carries over only
            // serialized fields, so a non-serialized field here keeps the original's value instead
            // of getting its default.
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "awoken" || f.Name == "started" || f.FieldType == typeof(List<MonoBehaviour.Invocation>) || f.FieldType == typeof(List<IEnumerator>)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object n) ? n : o;
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericArguments()[0].IsSubclassOf(typeof(Object)))
            {
                IList n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in list) n.Add(Remap(x, map));
                return n;
            }
            if (v is Array arr && v.GetType().GetElementType().IsSubclassOf(typeof(Object)))
            {
                Array n = Array.CreateInstance(v.GetType().GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) n.SetValue(Remap(arr.GetValue(i), map), i);
                return n;
            }
            if (v is Events.UnityEvent ev) return ev.CopyFor(o => map.TryGetValue(o, out Object n) ? n : o);
            // A list whose elements are not Objects, and any other reference that is not
            // cloneable, such as a dictionary, ends up shared by the original and the copy; arrays
            // get only a shallow clone. Unity instead gives the copy its own values through
            // serialization.
            if (v is ICloneable c && !(v is string)) return c.Clone();
            return v;
        }
    }
}

// The start of the program: does Unity's part (scenes, frame loop) and reads typed commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace CasinoHost
{
    /// <summary>
    /// Static entry point and command interpreter. Main boots the engine, then a background thread
    /// queues stdin lines. The main thread runs one queued command through Run at a time, or
    /// advances frames when the queue is empty, so engine calls are made only from the main thread.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Frames turns this into whole milliseconds: (int)(16.67) is 16, so each frame has a 16 ms
        /// budget.
        /// </summary>
        const float FrameSeconds = 1f / 60f;

        /// <summary>A fresh engine: registers every built scene and loads the splash scene.</summary>
        public static void Boot(string serverUrl)
        {
            // The variable is set only when a URL was given; a null or empty argument leaves any
            // existing CASINO_SERVER value in place.
            if (!string.IsNullOrEmpty(serverUrl)) Environment.SetEnvironmentVariable("CASINO_SERVER", serverUrl);
            Engine.Reset();
            PlayerPrefs.Reload();
            Scenes.RegisterAll();
            // Scene index 0 exists only after RegisterAll has run, and the Frame that follows
            // gives the loaded scene one tick before the first command.
            SceneManager.LoadScene(0);
            Frame();
        }

        public static void Frame() { Engine.Tick(); }

        /// <summary>Runs frames for the given time, at about 60 a second.</summary>
        public static void Frames(float seconds)
        {
            // The do-while always runs at least one frame, even when seconds is zero or negative,
            // and stops early once the engine requests quit.
            Stopwatch w = Stopwatch.StartNew();
            do
            {
                long start = w.ElapsedMilliseconds;
                Frame();
                // Sleep covers only what is left of the 16 ms budget: a 5 ms frame sleeps 11 ms,
                // while a frame of 16 ms or more gives rest ≤ 0 and no sleep.
                int rest = (int)(FrameSeconds * 1000) - (int)(w.ElapsedMilliseconds - start);
                if (rest > 0) Thread.Sleep(rest);
            } while (w.Elapsed.TotalSeconds < seconds && !Engine.QuitRequested);
        }

        /// <summary>Runs one typed command and returns what it prints.</summary>
        public static string Run(string line)
        {
            line = line.Trim();
            // Blank and '#' lines return before the try block, so they cause no Frame tick and
            // print nothing.
            if (line == "" || line.StartsWith("#")) return "";
            // Splitting into at most three parts keeps the spaces in the last one: "type Name
            // hello world" gives verb "type", arg "Name" and rest "hello world". Two spaces in a
            // row produce an empty part.
            string[] parts = line.Split(new[] { ' ' }, 3);
            string verb = parts[0], arg = parts.Length > 1 ? parts[1] : "", rest = parts.Length > 2 ? parts[2] : "";
            // Every verb in this block is followed by one Frame from the finally, including
            // unknown verbs and failing commands.
            try
            {
                switch (verb)
                {
                    case "click": return Click(arg, 0);
                    case "rclick": return Click(arg, 1);
                    case "call": return Call(arg, rest);
                    case "type":
                        Need<InputField>(arg).text = rest;
                        return "";
                    case "toggle":
                        // Only the exact text "on" turns the toggle on; any other rest, including
                        // an empty one, turns it off.
                        Need<Toggle>(arg).isOn = rest == "on";
                        return "";
                    case "show": return Show();
                    case "hover": return Hover(arg);
                    case "wait":
                        // The invariant culture makes "0.5" parse the same on every locale. A bad
                        // number throws and is reported by the catch below.
                        Frames(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
                        return "";
                    case "quit":
                        Application.Quit();
                        return "";
                    default: return "unknown command: " + verb;
                }
            }
            catch (Exception e)
            {
                // Methods called through reflection (Call and Click's fallback) surface their
                // exceptions wrapped in TargetInvocationException. Unwrapping it reports the
                // called method's own exception type and message.
                if (e is TargetInvocationException t) e = t.InnerException;
                return "Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
            }
            finally { Frame(); }
        }

        /// <summary>
        /// Only objects active in the hierarchy count, so commands never find an inactive object or
        /// anything under one.
        /// </summary>
        static IEnumerable<GameObject> Live() { return Engine.AllObjects().Where(g => g.activeInHierarchy); }

        static GameObject Find(string name)
        {
            // A name containing '/' is matched as a path suffix starting at a '/', so "Board/5"
            // matches "/Root/Board/5" but not "/Root/MyBoard/5". A plain name must equal the
            // object name exactly.
            List<GameObject> found = Live().Where(g => name.Contains("/") ? Path(g).EndsWith("/" + name) : g.name == name).ToList();
            // The first visible match is preferred, then any match; the result is null when
            // nothing matches.
            return found.FirstOrDefault(SceneKit.Visible) ?? found.FirstOrDefault();
        }

        static string Path(GameObject g)
        {
            string path = "";
            // Walks from the object up to its root, prepending each name, giving
            // "/Root/Child/Leaf".
            for (Transform t = g.transform; t != null; t = t.parent) path = "/" + t.name + path;
            return path;
        }

        static T Need<T>(string name) where T : Component
        {
            GameObject g = Find(name);
            T c = g == null ? null : g.GetComponent<T>();
            // A missing object and an object lacking the component both throw here, and Run prints
            // either as an Exception line.
            if (c == null) throw new ArgumentException("no " + typeof(T).Name + " named " + name);
            return c;
        }

        static string Click(string name, int button)
        {
            GameObject g = Find(name);
            // A found object that is not visible is refused only when it has a Button or a
            // Collider2D; an object with neither falls through to the method fallback.
            if (g != null && !SceneKit.Visible(g) && (g.GetComponent<Button>() != null || g.GetComponent<Collider2D>() != null)) return name + " is not shown";
            // Left clicks on a Button call onClick directly after checking interactable. Right
            // clicks skip this branch and can only reach the collider path.
            if (g != null && button == 0 && g.GetComponent<Button>() != null)
            {
                if (!g.GetComponent<Button>().interactable) return name + " is not interactable";
                g.GetComponent<Button>().onClick.Invoke();
                return "";
            }
            if (g != null && g.GetComponent<Collider2D>() != null)
            {
                // The collider path simulates a press at the object's position and runs two extra
                // ticks, in addition to the one Run's finally adds.
                Input.Press(g.transform.position, button);
                Frame();
                Frame();
                return "";
            }
            // Fallback for left clicks when nothing above handled the name, including when no
            // object was found. The name is treated as a public parameterless instance method, and
            // the first live MonoBehaviour that has one is invoked, e.g. "click CLOSE_GAME".
            if (button == 0)
                foreach (GameObject o in Live())
                    foreach (MonoBehaviour m in o.GetComponents<MonoBehaviour>())
                    {
                        MethodInfo mi = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
                        if (mi != null) { mi.Invoke(m, null); return ""; }
                    }
            return "nothing to click named " + name;
        }

        /// <summary>
        /// The last hovered object, kept across commands so the next Hover can send it
        /// OnPointerExit; it starts as null.
        /// </summary>
        static GameObject hovered;

        /// <summary>The pointer moves onto an object: the last one gets OnPointerExit, this one OnPointerEnter.</summary>
        static string Hover(string name)
        {
            GameObject g = Find(name);
            if (g == null) return "nothing to hover named " + name;
            if (hovered != null)
                foreach (IPointerExitHandler h in hovered.GetComponents<IPointerExitHandler>()) h.OnPointerExit(new PointerEventData());
            foreach (IPointerEnterHandler h in g.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(new PointerEventData());
            // Hovering the same object twice sends it an exit and then an enter.
            hovered = g;
            return "";
        }

        static string Call(string target, string arg)
        {
            // The target has the form "Type.Method". Without a dot, tm[1] is read only once a
            // component name matches, and the resulting exception is reported by Run.
            string[] tm = target.Split('.');
            foreach (GameObject o in Live())
                foreach (MonoBehaviour m in o.GetComponents<MonoBehaviour>())
                {
                    // Components match on their short type name only, and the first live match is
                    // the only one tried: a missing method returns at once, without trying later
                    // components.
                    if (m.GetType().Name != tm[0]) continue;
                    MethodInfo mi = null;
                    // Walks up the base types with DeclaredOnly, so private methods declared on a
                    // base class are found and the nearest declaration wins. An empty arg selects
                    // a parameterless method; any other arg selects a one-parameter method.
                    for (Type t = m.GetType(); mi == null && t != null; t = t.BaseType)
                        mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                            .FirstOrDefault(x => x.Name == tm[1] && x.GetParameters().Length == (arg == "" ? 0 : 1));
                    if (mi == null) return tm[0] + " has no method " + tm[1];
                    object[] args = arg == "" ? null : new[] { Convert(arg, mi.GetParameters()[0].ParameterType) };
                    object r = mi.Invoke(m, args);
                    // A void method or a null result prints nothing; anything else prints its
                    // ToString.
                    return r == null || mi.ReturnType == typeof(void) ? "" : r.ToString();
                }
            return "no component " + tm[0];
        }

        static object Convert(string s, Type t)
        {
            // JSONObject parameters get the raw text passed to their constructor. Other types go
            // through ChangeType with the invariant culture, so "3" becomes int 3 and "true"
            // becomes bool true; types ChangeType cannot produce throw, and Run reports the error.
            if (t == typeof(JSONObject)) return new JSONObject(s);
            return System.Convert.ChangeType(s, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The scene name, every shown non-empty Text and InputField by object name, and an open popup.</summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder("Scene: " + SceneManager.GetActiveScene().name + "\n");
            GameObject popup = CommenMSG.Inst.MSG_Panel, topUp = TopUpBalance_Pop.Inst.TopUp_Panel;
            List<KeyValuePair<GameObject, string>> shown = new List<KeyValuePair<GameObject, string>>();
            foreach (GameObject g in Live())
            {
                // Texts inside the message and top-up panels are left out of the list and
                // summarised on their own lines at the end, and only while the panel is active.
                if (!SceneKit.Visible(g) || Inside(g, popup) || Inside(g, topUp)) continue;
                Text t = g.GetComponent<Text>();
                InputField f = g.GetComponent<InputField>();
                if (t != null && t.text != "") shown.Add(new KeyValuePair<GameObject, string>(g, t.text));
                // An object with both a Text and an InputField adds two lines; input text is shown
                // in brackets.
                if (f != null && f.text != "") shown.Add(new KeyValuePair<GameObject, string>(g, "[" + f.text + "]"));
            }
            // Counts are taken over all live objects, not only shown ones, so a name is qualified
            // whenever any other live object shares it.
            Dictionary<string, int> names = Live().GroupBy(g => g.name).ToDictionary(g => g.Key, g => g.Count());
            foreach (KeyValuePair<GameObject, string> s in shown)
            {
                string name = s.Key.name;
                if (names[name] > 1)
                    for (Transform p = s.Key.transform.parent; p != null && p.parent != null && name.Count(ch => ch == '/') < 2; p = p.parent) name = p.name + "/" + name;
                sb.Append(name + ": " + s.Value + "\n");
            }
            if (popup.activeInHierarchy) sb.Append("MSG: " + CommenMSG.Inst.TxtTitle.text + " | " + CommenMSG.Inst.TxtMessage.text + "\n");
            if (topUp.activeInHierarchy) sb.Append("TOP UP: " + TopUpBalance_Pop.Inst.TxtMessage.text + " " + TopUpBalance_Pop.Inst.TxtAmount.text + "\n");
            return sb.ToString();
        }

        static bool Inside(GameObject g, GameObject panel)
        {
            // The object itself counts as inside the panel, as does anything under it.
            for (Transform t = g.transform; t != null; t = t.parent) if (t.gameObject == panel) return true;
            return false;
        }

        public static int Main(string[] args)
        {
            string server = null;
            // Scans argument pairs, so the last "--server" wins and a trailing "--server" with no
            // value is ignored.
            for (int i = 0; i + 1 < args.Length; i++) if (args[i] == "--server") server = args[i + 1];
            Boot(server);
            BlockingCollection<string> commands = new BlockingCollection<string>();
            // End of input queues "quit", so closing stdin ends the host. The thread is a
            // background thread, so it does not keep the process alive.
            Thread reader = new Thread(() =>
            {
                string l;
                while ((l = Console.ReadLine()) != null) commands.Add(l);
                commands.Add("quit");
            }) { IsBackground = true };
            reader.Start();
            Console.WriteLine("Casino host: commands are click, rclick, hover, call, type, toggle, show, wait, quit");
            while (!Engine.QuitRequested)
            {
                // Each loop pass runs at most one command; when the queue is empty, one frame's
                // worth of time passes instead.
                if (commands.TryTake(out string line))
                {
                    string output = Run(line);
                    if (output != "") Console.WriteLine(output.TrimEnd());
                }
                else Frames(FrameSeconds);
            }
            return 0;
        }
    }
}

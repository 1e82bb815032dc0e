// Stand-in for the Unity engine: the one static class for what Unity has no member for. It holds the
// build's scenes, runs frames as Unity's player loop does, presses keys and the mouse, prints the
// engine's lines and tells whether the application quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Driver
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double wake;
        }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object what, double when)> destroyQueue = new List<(Object, double)>();
        internal static HashSet<string> down = new HashSet<string>(), wasDown = new HashSet<string>();
        internal static Vector2? click, hold;
        internal static Vector3 mouse;
        internal static double time;
        internal static string level = "";
        static Vector2? holdAt;
        static int frame, requested = -1;

        /// <summary>Every line the engine printed.</summary>
        public static readonly List<string> Lines = new List<string>();

        /// <summary>The controls that the last frame drew: kind, x,y, width x height, text, style name.</summary>
        public static readonly List<string> Controls = new List<string>();

        public static bool Quitted { get; internal set; }

        /// <summary>Registers a scene of the build, in build order, with the code that builds it.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, build));
        }

        /// <summary>Loads the named scene at once, with no key held and the application running.</summary>
        public static void Load(string name)
        {
            Quitted = false;
            down.Clear();
            wasDown.Clear();
            Build(scenes.FindIndex(s => s.name == name));
        }

        public static void Frames(int count = 1)
        {
            for (int i = 0; i < count && !Quitted; i++) Frame();
        }

        /// <summary>Clicks the left button at a GUI point (pixels from the top-left), then runs a frame.</summary>
        public static void Click(float x, float y)
        {
            MoveMouse(x, y);
            click = new Vector2(x, y);
            Frames();
            click = null;
        }

        /// <summary>Holds the left button at a GUI point for some frames.</summary>
        public static void Hold(float x, float y, int frames)
        {
            MoveMouse(x, y);
            holdAt = new Vector2(x, y);
            Frames(frames);
            holdAt = null;
        }

        /// <summary>Moves the mouse to a GUI point, then runs a frame.</summary>
        public static void Point(float x, float y)
        {
            MoveMouse(x, y);
            Frames();
        }

        /// <summary>Holds a key (by its KeyCode name) or a button such as Fire1 for some frames.</summary>
        public static void Key(string name, int frames = 1)
        {
            down.Add(name);
            Frames(frames);
            down.Remove(name);
        }

        /// <summary>Every saved value, as Name=Value.</summary>
        public static IEnumerable<string> Prefs()
        {
            return PlayerPrefs.Values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + PlayerPrefs.Text(p.Value));
        }

        static void MoveMouse(float x, float y) { mouse = new Vector3(x, Screen.height - y, 0f); }

        internal static void Print(string line)
        {
            Lines.Add(line);
            Console.WriteLine(line);
        }

        internal static void RequestLoad(string name)
        {
            int index = scenes.FindIndex(s => s.name == name);
            if (index < 0) Print("[error] no scene named " + name + " in the build");
            else requested = index;
        }

        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= scenes.Count) Print("[error] no scene " + index + " in the build");
            else requested = index;
        }

        static void Build(int index)
        {
            foreach (GameObject go in objects.ToArray()) go.Remove();
            destroyQueue.Clear();
            routines.Clear();
            touching.Clear();
            Physics2D.ignored.Clear();
            level = scenes[index].name;
            scenes[index].build();
            Print("[level] " + level);
        }

        internal static void Draw(string kind, Rect r, string text, GUIStyle style)
        {
            Func<float, string> n = v => Math.Round(v, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
            Controls.Add((kind + " " + n(r.x) + "," + n(r.y) + " " + n(r.width) + "x" + n(r.height) + " \"" + text + "\" " + (style == null ? "" : style.name)).TrimEnd());
        }

        // The first control drawn under the point takes it; later ones do not.
        internal static bool Take(ref Vector2? point, Rect r)
        {
            if (point == null || !r.Contains(point.Value)) return false;
            point = null;
            return true;
        }

        internal static IEnumerable<BoxCollider2D> Boxes()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (BoxCollider2D box in go.components.OfType<BoxCollider2D>().ToArray())
                        if (box.enabled && !box.destroyed) yield return box;
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            var found = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour b && Live(b)) found.Add(b);
            return found;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b)) Call(b, message);
        }

        // Finds a message by name, public or not, as Unity does. An exception is printed and the frame goes on.
        internal static object Call(MonoBehaviour target, string message, params object[] args)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
                methods[(type, message)] = method;
            }
            if (method == null) return null;
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Print("[exception] " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + message + ")");
                return null;
            }
        }

        static void Step(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) { routines.Remove(r); return; }
            }
            catch (Exception e)
            {
                Print("[exception] " + e.GetType().Name + ": " + e.Message + " (" + r.owner.GetType().Name + " coroutine)");
                routines.Remove(r);
                return;
            }
            r.frame = frame;
            r.wake = r.steps.Current is WaitForSeconds w ? time + w.seconds : time;
        }

        // Start once, FixedUpdate and the physics step while time runs, Update, coroutines,
        // LateUpdate, OnGUI; then the destructions that are due and a requested level load.
        static void Frame()
        {
            frame++;
            time += Time.deltaTime;
            Controls.Clear();
            hold = holdAt;
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started || !Live(b)) continue;
                b.started = true;
                if (Call(b, "Start") is IEnumerator steps)
                {
                    var r = new Routine { owner = b, steps = steps };
                    routines.Add(r);
                    Step(r);
                }
            }
            if (Time.timeScale > 0f)
            {
                Send("FixedUpdate");
                Physics(Time.deltaTime);
            }
            Send("Update");
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frame && time + 1e-5 >= r.wake) Step(r);
            }
            Send("LateUpdate");
            Send("OnGUI");
            foreach (var due in destroyQueue.ToArray())
            {
                if (time + 1e-5 < due.when) continue;
                destroyQueue.Remove(due);
                if (due.what is GameObject go) go.Remove();
                else if (due.what is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            wasDown = new HashSet<string>(down);
            if (requested >= 0)
            {
                int index = requested;
                requested = -1;
                Build(index);
            }
        }

        // Velocities grow by force / mass x dt and move the bodies; no gravity and no contact response.
        // A box that starts to overlap a trigger box sends OnTriggerEnter2D to both objects.
        static void Physics(float dt)
        {
            foreach (GameObject go in objects.ToArray())
            {
                Rigidbody2D body = go.activeInHierarchy ? go.GetComponent<Rigidbody2D>() : null;
                if (body == null) continue;
                body.velocity += body.force / body.mass * dt;
                body.angularVelocity += body.torque / body.mass * dt;
                body.force = new Vector2(0f, 0f);
                body.torque = 0f;
                go.transform.position += (Vector3)(body.velocity * dt);
                go.transform.Rotate(body.angularVelocity * dt);
            }
            BoxCollider2D[] boxes = Boxes().ToArray();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (!(a.isTrigger || b.isTrigger) || Physics2D.ignored.Contains((a, b))) continue;
                    a.Bounds(out Vector2 amin, out Vector2 amax);
                    b.Bounds(out Vector2 bmin, out Vector2 bmax);
                    if (amin.x > bmax.x || bmin.x > amax.x || amin.y > bmax.y || bmin.y > amax.y) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (Component c in a.gameObject.components.ToArray())
                        if (c is MonoBehaviour m) Call(m, "OnTriggerEnter2D", b);
                    foreach (Component c in b.gameObject.components.ToArray())
                        if (c is MonoBehaviour m) Call(m, "OnTriggerEnter2D", a);
                }
            touching.Clear();
            touching.UnionWith(now);
        }
    }
}

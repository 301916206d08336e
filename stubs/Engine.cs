// The stand-in's own driver, in place of Unity's player loop: it steps frames, passes touches and
// keys on, builds scenes through the host's hook and resets everything between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Builds scene n: the host's hook, called when a load takes effect.
        /// </summary>
        public static Action<int> SceneBuilder;
        public static TextWriter Out = Console.Out;
        public static bool quit;
        internal static int frame;
        /// <summary>
        /// True when the last frame ended with a scene load.
        /// </summary>
        public static bool loaded;
        public static int loadedLevel { get; private set; }
        internal static int pendingLevel = -1;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object target, double at)> doomed = new List<(Object, double)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<Component> building;

        internal static double time
        {
            // Time moves a fixed 1/30 s per frame, so 30 Steps always make one second, whereas
            // Unity's time follows the real frame rate.
            get { return frame / 30.0; }
        }

        public static IEnumerable<GameObject> Objects
        {
            get { return objects; }
        }

        public static void Log(string message)
        {
            Out.WriteLine(message);
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                DestroyNow(go);
            }
            doomed.Clear();
            coroutines.Clear();
            touching.Clear();
            Input.held.Clear();
            PlayerPrefs.DeleteAll();
            pendingLevel = -1;
            loadedLevel = 0;
            frame = 0;
            quit = false;
            loaded = false;
        }

        /// <summary>
        /// Runs the builder as a scene load does: every Awake and OnEnable come after all objects are made.
        /// </summary>
        public static void Build(Action builder)
        {
            building = new List<Component>();
            builder();
            List<Component> built = building;
            building = null;
            built.ForEach(Awaken);
        }

        public static void Step()
        {
            frame++;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start", null);
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && Live(behaviour))
                {
                    Invoke(behaviour, "Update", null);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner.destroyed || c.owner.gameObject.destroyed)
                {
                    coroutines.Remove(c);
                }
                else if (frame > c.since && time >= c.until - 1e-6 && (!(c.wait is WWW www) || www.isDone))
                {
                    coroutines.Remove(c);
                    Advance(c);
                }
            }
            Triggers();
            EndOfFrame();
        }

        /// <summary>
        /// A touch: OnMouseDown, then OnMouseUp, when the object is active and has an enabled collider.
        /// </summary>
        public static void Click(GameObject go)
        {
            // The mouse messages go straight to the named object. Unity instead raycasts from the
            // camera at the pointer, so an object covered by another collider or outside the view
            // would get no OnMouseDown there.
            Input.mousePosition = go.transform.position;
            if (Touchable(go))
            {
                Mouse(go, "OnMouseDown");
                Mouse(go, "OnMouseUp");
            }
            Step();
        }

        /// <summary>
        /// Presses on the object, moves the pointer to the point over some frames, then releases.
        /// </summary>
        public static void Drag(GameObject go, Vector3 to, int frames)
        {
            Vector3 from = go.transform.position;
            bool touched = Touchable(go);
            Input.mousePosition = from;
            if (touched)
            {
                Mouse(go, "OnMouseDown");
            }
            Step();
            for (int i = 1; i <= frames; i++)
            {
                Input.mousePosition = Vector3.Lerp(from, to, (float)i / frames);
                if (touched)
                {
                    Mouse(go, "OnMouseDrag");
                }
                Step();
            }
            if (touched)
            {
                Mouse(go, "OnMouseUp");
            }
            Step();
        }

        /// <summary>
        /// The key is held for one frame.
        /// </summary>
        public static void Key(KeyCode key)
        {
            Input.held.Add(key);
            Step();
            Input.held.Remove(key);
        }

        internal static void Destroy(Object target, float t)
        {
            doomed.Add((target, time + t));
        }

        internal static void Added(Component c)
        {
            if (building != null)
            {
                building.Add(c);
            }
            else
            {
                Awaken(c);
            }
        }

        internal static void Activated(GameObject go)
        {
            if (building != null)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour && behaviour.awoken && behaviour.enabled)
                {
                    Invoke(behaviour, "OnEnable", null);
                }
                Awaken(c);
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Activated(child.gameObject);
                }
            }
        }

        internal static void Enabled(Behaviour b)
        {
            if (b is MonoBehaviour behaviour && behaviour.awoken && b.gameObject.activeInHierarchy)
            {
                Invoke(behaviour, "OnEnable", null);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            Advance(c);
            return c;
        }

        /// <summary>
        /// The instance method of that name with at most one parameter, private ones and base classes included.
        /// </summary>
        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                }
                methods[(type, name)] = found;
            }
            return found;
        }

        /// <summary>
        /// Calls the message as Unity does: an exception is logged and the frame goes on.
        /// </summary>
        static void Invoke(MonoBehaviour behaviour, string name, object value)
        {
            MethodInfo method = Method(behaviour.GetType(), name);
            if (method == null)
            {
                return;
            }
            try
            {
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                if (method.Invoke(behaviour, args) is IEnumerator routine)
                {
                    StartCoroutine(behaviour, routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        static void Report(Exception e)
        {
            Log(e.GetType().Name + ": " + e.Message);
            // Only the message and the first stack line outside System are logged, whereas Unity's
            // console keeps the whole trace.
            Log((e.StackTrace ?? "").Split('\n').Select(line => line.Trim()).FirstOrDefault(line => !line.StartsWith("at System.")));
        }

        static void Awaken(Component c)
        {
            if (c is MonoBehaviour behaviour && !behaviour.awoken && !behaviour.destroyed && c.gameObject.activeInHierarchy)
            {
                behaviour.awoken = true;
                Invoke(behaviour, "Awake", null);
                if (behaviour.enabled && c.gameObject.activeInHierarchy)
                {
                    Invoke(behaviour, "OnEnable", null);
                }
            }
        }

        static void Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext())
                {
                    return;
                }
            }
            catch (Exception e)
            {
                Report(e);
                return;
            }
            c.wait = c.routine.Current;
            c.since = frame;
            c.until = time + (c.wait is WaitForSeconds w ? w.seconds : 0);
            coroutines.Add(c);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.awoken && !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static bool Touchable(GameObject go)
        {
            return go.activeInHierarchy && go.components.Any(c => c is Collider collider && collider.enabled);
        }

        static void Mouse(GameObject go, string message)
        {
            Send(go, message, null, true);
        }

        /// <summary>
        /// Calls the message on the object's MonoBehaviours, or on its enabled ones only; a destroyed one
        /// gets none, as in Unity. True when one of them has the method.
        /// </summary>
        internal static bool Send(GameObject go, string message, object value, bool enabledOnly)
        {
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed && (behaviour.enabled || !enabledOnly) && Method(c.GetType(), message) != null)
                {
                    received = true;
                    Invoke(behaviour, message, value);
                }
            }
            return received;
        }

        /// <summary>
        /// Two enabled colliders whose boxes (position ± size × scale / 2 in x and y) begin to overlap
        /// send OnTriggerEnter to the MonoBehaviours of both objects.
        /// </summary>
        static void Triggers()
        {
            // Any two enabled colliders count here, with no isTrigger flag or Rigidbody needed,
            // whereas Unity sends OnTriggerEnter only when one of the pair is a trigger and one
            // has a Rigidbody. Overlap also compares positions in x and y only, ignoring z,
            // rotation and the collider's center.
            List<Collider> colliders = objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<Collider>().Where(c => c.enabled).ToList();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    (Collider, Collider) pair = colliders[i].id < colliders[j].id ? (colliders[i], colliders[j]) : (colliders[j], colliders[i]);
                    if (Overlap(colliders[i], colliders[j]) && now.Add(pair) && !touching.Contains(pair))
                    {
                        entered.Add(pair);
                    }
                }
            }
            touching = now;
            foreach ((Collider a, Collider b) in entered)
            {
                Send(a.gameObject, "OnTriggerEnter", b, false);
                Send(b.gameObject, "OnTriggerEnter", a, false);
            }
        }

        static bool Overlap(Collider a, Collider b)
        {
            for (int axis = 0; axis < 2; axis++)
            {
                if (Math.Abs(a.transform.position[axis] - b.transform.position[axis]) >= HalfSize(a, axis) + HalfSize(b, axis))
                {
                    return false;
                }
            }
            return true;
        }

        static float HalfSize(Collider c, int axis)
        {
            float size = c is BoxCollider box ? box.size[axis] : 1;
            return Math.Abs(size * c.transform.localScale[axis]) / 2;
        }

        static void EndOfFrame()
        {
            foreach ((Object target, double at) in doomed.ToArray())
            {
                if (at <= time + 1e-6)
                {
                    doomed.Remove((target, at));
                    DestroyNow(target);
                }
            }
            loaded = pendingLevel >= 0;
            if (loaded)
            {
                int level = pendingLevel;
                pendingLevel = -1;
                foreach (GameObject go in objects.ToArray())
                {
                    if (!Kept(go))
                    {
                        DestroyNow(go);
                    }
                }
                loadedLevel = level;
                Log("Scene " + level);
                Build(() => SceneBuilder(level));
            }
        }

        static bool Kept(GameObject go)
        {
            return go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));
        }

        static void DestroyNow(Object target)
        {
            target.destroyed = true;
            if (target is Component c)
            {
                c.gameObject.components.Remove(c);
            }
            else if (target is GameObject go)
            {
                objects.Remove(go);
                go.transform.parent = null;
                foreach (Transform child in go.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                go.components.ForEach(component => component.destroyed = true);
            }
        }
    }
}

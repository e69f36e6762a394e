// Stand-in for the Unity engine (not Unity's code): behaviours, their messages (found by name,
// private ones included) and coroutines, run one frame at a time by PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool mEnabled = true;
        internal bool awoken, started, onEnabled;
        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value) return;
                mEnabled = value;
                if (gameObject != null && gameObject.activeInHierarchy)
                {
                    if (value) PlayerLoop.Enable(this); else PlayerLoop.Disable(this);
                }
            }
        }
        public bool isActiveAndEnabled { get { return mEnabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> routines = new List<Coroutine>();

        /// <summary>
        /// Unity logs an error and does not start a coroutine on an inactive object; this stub
        /// starts it anyway and runs it to its first yield.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            routines.Add(c);
            c.Step();
            return c;
        }

        public static void print(object message) { Debug.Log(message); }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in routines) c.done = true;
            routines.Clear();
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction { }

    public class Coroutine : YieldInstruction
    {
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly MonoBehaviour owner;
        internal bool done;
        private object waitingFor;
        private float waited;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        // Whether this routine waits for the end of the frame rather than the next frame.
        internal bool AtEndOfFrame { get { return waitingFor is WaitForEndOfFrame; } }

        internal bool Ready()
        {
            if (waitingFor is WaitForSeconds)
            {
                waited += Time.deltaTime;
                return waited >= ((WaitForSeconds)waitingFor).seconds;
            }
            if (waitingFor is AsyncOperation) return ((AsyncOperation)waitingFor).isDone;
            if (waitingFor is Coroutine) return ((Coroutine)waitingFor).done;
            return true;
        }

        internal void Step()
        {
            while (!done)
            {
                if (stack.Count == 0) { done = true; owner.routines.Remove(this); return; }
                IEnumerator top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                waitingFor = y;
                waited = 0;
                return;
            }
        }
    }

    /// <summary>
    /// The frame loop: Start before a behaviour's first Update, then Update, coroutines, LateUpdate,
    /// end-of-frame coroutines, destruction at the end of the frame, and a requested scene load.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly List<Behaviour> behaviours = new List<Behaviour>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly List<Action> posted = new List<Action>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Runs an action at the start of the next frame, as a message from outside the engine.</summary>
        public static void Post(Action action) { posted.Add(action); }

        /// <summary>The root objects of the scene now loaded.</summary>
        public static GameObject[] Roots() { return roots.FindAll(g => !g.isAsset && !g.isDestroyed).ToArray(); }

        internal static void Send(Component c, string message)
        {
            Type type = c.GetType();
            string key = type.FullName + ":" + message;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(c, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        /// <summary>Calls a method by name on every behaviour of an object, as UnitySendMessage did.</summary>
        public static void SendMessage(GameObject target, string message)
        {
            foreach (Component c in target.components.ToArray()) Send(c, message);
        }

        internal static void Added(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null) return;
            behaviours.Add(b);
            if (c.gameObject.activeInHierarchy) Wake(b);
        }

        private static void Wake(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (b.enabled && !b.onEnabled && !b.isDestroyed && b.gameObject.activeInHierarchy) Enable(b);
        }

        internal static void Enable(Behaviour b)
        {
            if (!b.awoken) { Wake(b); return; }
            b.onEnabled = true;
            Send(b, "OnEnable");
        }

        internal static void Disable(Behaviour b)
        {
            if (!b.onEnabled) return;
            b.onEnabled = false;
            Send(b, "OnDisable");
        }

        internal static void Activated(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
                if (c is Behaviour && !c.isDestroyed) Wake((Behaviour)c);
            foreach (Transform t in g.transform.children.ToArray())
                if (t.gameObject.activeSelf) Activated(t.gameObject);
        }

        internal static void Deactivated(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b == null) continue;
                Disable(b);
                // Unity stops a deactivated object's coroutines.
                if (b is MonoBehaviour) ((MonoBehaviour)b).StopAllCoroutines();
            }
            foreach (Transform t in g.transform.children.ToArray())
                if (t.gameObject.activeSelf) Deactivated(t.gameObject);
        }

        internal static void ScheduleDestroy(Object o) { if (!toDestroy.Contains(o)) toDestroy.Add(o); }

        private static readonly List<KeyValuePair<Object, float>> destroyLater = new List<KeyValuePair<Object, float>>();
        internal static void ScheduleDestroy(Object o, float t) { destroyLater.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }

        /// <summary>Runs one frame.</summary>
        public static void RunFrame()
        {
            Input.BeginFrame();
            Action[] messages = posted.ToArray();
            posted.Clear();
            foreach (Action a in messages) a();

            Behaviour[] all = behaviours.ToArray();
            foreach (Behaviour b in all)
            {
                if (!b.started && !b.isDestroyed && b.awoken && b.isActiveAndEnabled)
                {
                    b.started = true;
                    // An IEnumerator Start is only called here, so its body never runs, whereas
                    // Unity runs such a Start as a coroutine.
                    Send(b, "Start");
                }
            }
            foreach (Behaviour b in all)
                if (b.started && !b.isDestroyed && b.isActiveAndEnabled) Send(b, "Update");
            StepRoutines(false);
            foreach (Behaviour b in all)
                if (b.started && !b.isDestroyed && b.isActiveAndEnabled) Send(b, "LateUpdate");
            StepRoutines(true);

            foreach (KeyValuePair<Object, float> later in destroyLater.ToArray())
                if (later.Value <= Time.time) { destroyLater.Remove(later); ScheduleDestroy(later.Key); }
            foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
            toDestroy.Clear();
            SceneManagement.SceneManager.LoadPending();
            Time.Advance();
        }

        private static void StepRoutines(bool endOfFrame)
        {
            foreach (Behaviour b in behaviours.ToArray())
            {
                MonoBehaviour m = b as MonoBehaviour;
                if (m == null || m.routines.Count == 0 || m.isDestroyed || !m.gameObject.activeInHierarchy) continue;
                foreach (Coroutine c in m.routines.ToArray())
                {
                    if (c.done || c.AtEndOfFrame != endOfFrame) continue;
                    if (c.Ready()) c.Step();
                }
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o.isDestroyed) return;
            GameObject g = o as GameObject;
            if (g != null)
            {
                foreach (Transform t in g.transform.children.ToArray()) DestroyNow(t.gameObject);
                foreach (Component c in g.components.ToArray()) DestroyNow(c);
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                roots.Remove(g);
                g.isDestroyed = true;
                return;
            }
            Component comp = (Component)o;
            Behaviour b = comp as Behaviour;
            if (b != null)
            {
                if (b.gameObject.activeInHierarchy) Disable(b);
                if (b.awoken) Send(b, "OnDestroy");
                if (b is MonoBehaviour) ((MonoBehaviour)b).StopAllCoroutines();
                behaviours.Remove(b);
            }
            if (comp is Transform) { comp.isDestroyed = true; return; }
            comp.gameObject.components.Remove(comp);
            comp.isDestroyed = true;
        }

        /// <summary>Ends every object of the scene, as a scene load does.</summary>
        internal static void Clear()
        {
            foreach (GameObject g in roots.ToArray())
                if (!g.isAsset) DestroyNow(g);
            toDestroy.Clear();
        }
    }
}

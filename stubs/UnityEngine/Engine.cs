// Stand-in for Unity's player loop: what the host (the Player, or a test) calls to run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<MonoBehaviour> asleep = new List<MonoBehaviour>();
        internal static HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static List<(MonoBehaviour target, string method, float at, long seq)> invokes = new List<(MonoBehaviour, string, float, long)>();
        internal static List<(Object obj, float at)> doomed = new List<(Object, float)>();
        internal static long sequence;
        static List<Routine> routines = new List<Routine>();
        static Dictionary<CharacterController, List<Collider>> inside = new Dictionary<CharacterController, List<Collider>>();
        static bool building;
        static string nextScene;
        static AsyncOperation nextLoad;

        /// <summary>The exceptions that game code threw in callbacks, as printed.</summary>
        public static List<string> errors = new List<string>();

        class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public float since; }

        /// <summary>Drops every object and pending call: a fresh start for the host.</summary>
        public static void Reset()
        {
            objects.Clear(); behaviours.Clear(); asleep.Clear(); kept.Clear(); invokes.Clear(); doomed.Clear();
            routines.Clear(); inside.Clear(); errors.Clear();
            nextScene = null; Time.frameCount = 0; Application.isPlaying = true;
        }

        public static IEnumerable<GameObject> Roots() { return objects.Where(g => g.transform.parent == null).ToList(); }
        public static IEnumerable<Component> Components(GameObject g) { return g.components.ToList(); }

        /// <summary>Input for this frame is set before; then triggers, Start, Update, Invokes, coroutines, destroys and a pending scene load.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            Physics.Triggers(inside);
            foreach (MonoBehaviour m in behaviours.ToArray())
                if (!m.destroyed && m.awoken && !m.started && m.enabled && m.gameObject.activeInHierarchy)
                {
                    m.started = true;
                    Call(m, "Start");
                }
            // Only Start and Update are called here, unlike Unity's loop, which also runs
            // FixedUpdate and LateUpdate.
            foreach (MonoBehaviour m in behaviours.ToArray())
                if (!m.destroyed && m.started && m.enabled && m.gameObject.activeInHierarchy)
                    Call(m, "Update");
            var due = invokes.Where(i => i.at <= Time.time + 0.0001f).OrderBy(i => i.at).ThenBy(i => i.seq).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (var i in due)
                if (!i.target.destroyed) Call(i.target, i.method);
            foreach (Routine r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                object wait = r.steps.Current;
                // Any other yielded value, nested coroutines included, resumes one frame later in
                // this stub. Unity waits for a yielded coroutine to finish.
                bool ready = wait is WaitForSeconds w ? Time.time >= r.since + w.seconds - 0.0001f
                    : wait is AsyncOperation a ? a.isDone : Time.frameCount > r.frame;
                if (ready) { routines.Remove(r); Step(r); }
            }
            Input.Clear();
            foreach (var d in doomed.Where(d => d.at <= Time.time + 0.0001f).ToList())
            {
                doomed.Remove(d);
                Kill(d.obj);
            }
            if (nextScene != null) Load();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Step(new Routine { owner = owner, steps = steps });
        }

        static void Step(Routine r)
        {
            try
            {
                if (!r.steps.MoveNext()) return;
            }
            catch (Exception e) { Report(e); return; }
            r.frame = Time.frameCount;
            r.since = Time.time;
            routines.Add(r);
        }

        /// <summary>Calls a parameterless method (or one taking arg) of that name, public or private; false when there is none.</summary>
        internal static bool Call(MonoBehaviour m, string method, object arg = null)
        {
            Type[] types = arg == null ? Type.EmptyTypes : new[] { arg is Collider ? typeof(Collider) : arg.GetType() };
            MethodInfo info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
            if (info == null) return false;
            Run(() => info.Invoke(m, arg == null ? null : new[] { arg }));
            return true;
        }

        /// <summary>Runs game code; an exception is printed like Unity's console and the frame goes on.</summary>
        public static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Report(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); }
        }

        static void Report(Exception e)
        {
            // Only the first line of the stack trace is kept here, whereas Unity's console shows
            // the whole trace.
            string line = e.GetType().Name + ": " + e.Message;
            string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
            errors.Add(line + " " + at);
            Console.WriteLine(line);
            Console.WriteLine("  " + at);
        }

        internal static void Wake()
        {
            if (building) return;
            MonoBehaviour m;
            while (!ReferenceEquals(m = asleep.Find(b => b.destroyed || b.gameObject.activeInHierarchy), null))
            {
                asleep.Remove(m);
                if (m.destroyed) continue;
                m.awoken = true;
                Call(m, "Awake");
            }
        }

        static void Kill(Object obj)
        {
            if (obj.destroyed) return;
            // Destroying calls no OnDestroy in this stub, unlike Unity, which calls OnDestroy on
            // the destroyed object's scripts.
            obj.destroyed = true;
            if (obj is GameObject g)
            {
                objects.Remove(g);
                foreach (Component c in g.components.ToArray()) Kill(c);
                foreach (Transform child in g.transform) Kill(child.gameObject);
                if (g.transform.parent != null && !g.transform.parent.destroyed) g.transform.SetParent(null);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour m) behaviours.Remove(m);
            }
        }

        internal static AsyncOperation LoadAtEnd(string scene)
        {
            nextScene = scene;
            return nextLoad = new AsyncOperation();
        }

        /// <summary>Destroys all but the kept objects, builds the scene with Awake held back, then wakes it.</summary>
        static void Load()
        {
            string scene = nextScene;
            AsyncOperation op = nextLoad;
            nextScene = null;
            foreach (GameObject g in Roots().ToList())
                if (!kept.Contains(g)) Kill(g);
            building = true;
            try { Run(SceneManager.builders[scene]); }
            finally { building = false; }
            Application.loadedLevelName = scene;
            Console.WriteLine("scene " + scene);
            Wake();
            op.isDone = true;
        }
    }
}

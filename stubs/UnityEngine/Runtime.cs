// Stand-in for the Unity engine's player loop: the frame order, Invoke, coroutines and the end-of-frame
// scene switch. The host program (host/) builds the scenes and calls Step once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Runtime
    {
        internal class Pending { public string method; public float due; public int frame; }

        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static int Frame { get; private set; }
        public static string SceneName { get; private set; } = "";
        /// <summary>Builds the named scene's objects; set by the host.</summary>
        public static Action<string> SceneBuilder;
        public static TextWriter Output = Console.Out;
        public static bool QuitRequested;
        /// <summary>True until the first frame of a newly built scene has run; that frame takes no time.</summary>
        public static bool Fresh { get; private set; }

        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Log(string line) { Output.WriteLine(line); }

        internal static MethodInfo Find(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (c.Name == name) { m = c; break; }
                methods[(type, name)] = m;
            }
            return m;
        }

        /// <summary>Calls a message method if the script has one; an IEnumerator result runs as a coroutine.</summary>
        public static bool Send(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null) return false;
            object result;
            try { result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e)
            {
                // Like Unity, an exception in one script is logged and the frame goes on.
                Exception inner = e.InnerException;
                string at = new System.Diagnostics.StackTrace(inner, true).GetFrame(0)?.GetMethod()?.Name;
                Log("exception: " + inner.GetType().Name + ": " + inner.Message + " (" + mb.GetType().Name + "." + name + ", in " + at + ")");
                return true;
            }
            if (result is IEnumerator routine) mb.StartCoroutine(routine);
            return true;
        }

        internal static void Awake(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.gameObject.activeSelf && mb.enabled) Send(mb, "OnEnable");
        }

        internal static void Destroy(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
        }

        static List<MonoBehaviour> Behaviours(bool activeOnly)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && (!activeOnly || Live(mb))) list.Add(mb);
            return list;
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeSelf && mb.enabled; }

        /// <summary>One frame of dt seconds: Start, Update, due Invokes, coroutines, LateUpdate, then a pending scene switch.</summary>
        public static void Step(float dt)
        {
            Frame++;
            Time.deltaTime = Fresh ? 0f : dt * Time.timeScale;
            Fresh = false;
            Time.elapsed += Time.deltaTime;
            List<MonoBehaviour> live = Behaviours(true);
            foreach (MonoBehaviour mb in live)
                if (!mb.started && Live(mb)) { mb.started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in live)
                if (mb.started && Live(mb)) Send(mb, "Update");
            foreach (MonoBehaviour mb in Behaviours(false))
                foreach (Pending p in mb.invokes.ToArray())
                    if (p.frame < Frame && p.due <= Time.time && mb.invokes.Remove(p) && !mb.destroyed)
                        if (!Send(mb, p.method))
                            Log("Trying to Invoke method: " + mb.GetType().Name + "." + p.method + " couldn't be called.");
            foreach (MonoBehaviour mb in live)
                foreach (Coroutine co in mb.coroutines.ToArray())
                    if (Live(mb) && mb.coroutines.Contains(co) && !co.Step()) mb.coroutines.Remove(co);
            foreach (MonoBehaviour mb in live)
                if (mb.started && Live(mb)) Send(mb, "LateUpdate");
            if (loads.Count > 0)
            {
                AsyncOperation op = loads[0];
                op.progress = 0.9f;
                if (op.allowSceneActivation) { loads.RemoveAt(0); Switch(op.sceneName); op.progress = 1f; op.isDone = true; }
            }
        }

        static void Switch(string scene)
        {
            foreach (GameObject go in Objects) Destroy(go);
            Objects.Clear();
            behaviours.Clear();
            SceneName = scene;
            Fresh = true;
            Log("scene: " + scene);
            SceneBuilder?.Invoke(scene);
        }

        /// <summary>Forgets every object and pending load, as a fresh start of the player would.</summary>
        public static void Reset()
        {
            foreach (GameObject go in Objects) Destroy(go);
            Objects.Clear();
            behaviours.Clear();
            loads.Clear();
            SceneName = "";
            Time.timeScale = 1f;
            Time.elapsed = 0;
            QuitRequested = false;
        }

        /// <summary>Builds a scene at once, without waiting for a frame (the host's start and its load command).</summary>
        public static void Load(string scene)
        {
            loads.Clear();
            Switch(scene);
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        float resumeAt = -1f;
        int lastFrame = -1;

        internal Coroutine(IEnumerator routine) { this.routine = routine; }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        internal bool Step()
        {
            if (resumeAt > Time.time || lastFrame == Runtime.Frame) return true;
            lastFrame = Runtime.Frame;
            if (!routine.MoveNext()) return false;
            if (routine.Current is WaitForSeconds w) resumeAt = Time.time + w.seconds;
            return true;
        }
    }
}

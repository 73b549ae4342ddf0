// Stand-in for the Unity engine: the frame loop (Engine, stand-in only), life cycle, Time, coroutines, scenes and trigger physics.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // Stand-in only: the host drives frames, registers scene builders and marks prefabs through this class.
    public static class Engine
    {
        public const float DefaultStep = 0.02f;

        static readonly List<GameObject> all = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly List<PendingLoad> loads = new List<PendingLoad>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static double now;
        internal static string activeScene = "";

        // Every LogError and every exception caught from game code, for tests to read.
        public static readonly List<string> Errors = new List<string>();

        class PendingLoad
        {
            public string name;
            public AsyncOperation op;
            public int frames;
        }

        public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

        // Takes the object (and its children) out of the scene: no messages, not found, no physics; only for Instantiate.
        public static void MarkPrefab(GameObject go)
        {
            go.prefabMark = true;
            Refresh(go);
        }

        public static void Run(float seconds)
        {
            int steps = (int)Math.Round(seconds / DefaultStep);
            for (int i = 0; i < steps; i++)
            {
                Step(DefaultStep);
            }
        }

        public static void Step(float dt)
        {
            now += dt;
            Time.time = (float)now;
            Time.deltaTime = dt;
            Time.frameCount++;
            RunStarts();
            // FixedUpdate runs exactly once per Step with the frame's dt, followed by one trigger
            // pass; Unity instead runs it on its own fixed timestep, zero or more times a frame.
            ForEachBehaviour(mb => Messages.Call(mb, "FixedUpdate"));
            Physics();
            RunStarts();
            // This stub never sends LateUpdate after Update, unlike Unity, which calls it every
            // frame on enabled behaviours.
            ForEachBehaviour(mb => Messages.Call(mb, "Update"));
            foreach (GameObject go in Objects())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is Behaviour b && b.enabled && !b.destroyed && IsLive(go))
                    {
                        b.Tick(dt);
                    }
                }
            }
            RunCoroutines();
            RunInvokes();
            RunDestroys();
            RunLoads();
        }

        public static void Reset()
        {
            foreach (GameObject go in all)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            all.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            loads.Clear();
            touching.Clear();
            Errors.Clear();
            now = 0;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            activeScene = "";
            PlayerPrefs.DeleteAll();
            Input.axes.Clear();
            Social.Reset();
        }

        internal static void Register(GameObject go) { all.Add(go); }

        internal static List<GameObject> Objects()
        {
            var list = new List<GameObject>(all.Count);
            foreach (GameObject go in all)
            {
                if (go.InScene)
                {
                    list.Add(go);
                }
            }
            return list;
        }

        internal static bool IsLive(GameObject go)
        {
            return !ReferenceEquals(go, null) && !go.destroyed && go.activeInHierarchy && go.InScene;
        }

        // Brings one behaviour up to date with its object's state: Awake once.
        internal static void Wake(MonoBehaviour mb)
        {
            if (mb.destroyed)
            {
                return;
            }
            bool live = IsLive(mb.gameObject);
            if (live && !mb.awoken)
            {
                mb.awoken = true;
                // Only Awake is sent on waking; this stub never sends OnEnable or OnDisable, which
                // Unity sends when a behaviour or its object turns on or off.
                Messages.Call(mb, "Awake");
                live = IsLive(mb.gameObject) && !mb.destroyed;
            }
            if (!live)
            {
                StopCoroutines(mb);
            }
        }

        // After an object's activity or prefab state changed: wakes or disables the whole subtree.
        internal static void Refresh(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    Wake(mb);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Refresh(child.gameObject);
            }
        }

        static void ForEachBehaviour(Action<MonoBehaviour> action)
        {
            foreach (GameObject go in Objects())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && mb.started && mb.enabled && !mb.destroyed && IsLive(go))
                    {
                        action(mb);
                    }
                }
            }
        }

        static void RunStarts()
        {
            foreach (GameObject go in Objects())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour mb && mb.awoken && !mb.started && mb.enabled && !mb.destroyed && IsLive(go))
                    {
                        mb.started = true;
                        Messages.Call(mb, "Start");
                    }
                }
            }
        }

        // ---- coroutines and invokes ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
            {
                if (co.owner == (object)owner)
                {
                    co.done = true;
                }
            }
            coroutines.RemoveAll(co => co.done);
        }

        static void Advance(Coroutine co)
        {
            co.wait = null;
            co.frame = Time.frameCount;
            try
            {
                if (!co.routine.MoveNext())
                {
                    co.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                co.done = true;
                return;
            }
            object y = co.routine.Current;
            if (y is WaitForSeconds w)
            {
                co.wakeAt = now + w.seconds;
            }
            else if (y is IEnumerator nested)
            {
                co.wait = StartCoroutine(co.owner, nested);
            }
            else if (y is Coroutine || y is AsyncOperation)
            {
                co.wait = (YieldInstruction)y;
            }
            else
            {
                co.wakeAt = -1;
            }
        }

        // Repeats while a coroutine resumed because the one it waited for has just ended (as Unity resumes it the same frame).
        static void RunCoroutines()
        {
            bool resumed = true;
            while (resumed)
            {
                resumed = false;
                foreach (Coroutine co in coroutines.ToArray())
                {
                    if (co.done)
                    {
                        continue;
                    }
                    if (co.owner.destroyed || !IsLive(co.owner.gameObject))
                    {
                        co.done = true;
                        continue;
                    }
                    bool ready = co.wait is Coroutine child ? child.done
                        : co.frame < Time.frameCount && (co.wait is AsyncOperation op ? op.isDone : now >= co.wakeAt - 1e-6);
                    if (ready)
                    {
                        Advance(co);
                        resumed = true;
                    }
                }
            }
            coroutines.RemoveAll(co => co.done);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add((owner, method, now + delay));
        }

        static void RunInvokes()
        {
            foreach (var inv in invokes.ToArray())
            {
                if (inv.due > now + 1e-6)
                {
                    continue;
                }
                invokes.Remove(inv);
                if (!inv.owner.destroyed && IsLive(inv.owner.gameObject) && !Messages.Call(inv.owner, inv.method))
                {
                    Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                }
            }
        }

        // ---- destroying ----

        internal static void QueueDestroy(Object target, float delay)
        {
            destroys.Add((target, now + delay));
        }

        static void RunDestroys()
        {
            foreach (var d in destroys.ToArray())
            {
                if (d.due <= now + 1e-6)
                {
                    destroys.Remove(d);
                    DestroyNow(d.target);
                }
            }
        }

        static void DestroyNow(Object target)
        {
            if (target.destroyed)
            {
                return;
            }
            if (target is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component c in go.components.ToArray())
                {
                    DestroyComponent(c);
                }
                go.transform.parentTransform?.children.Remove(go.transform);
                go.destroyed = true;
                all.Remove(go);
            }
            else if (target is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
            }
            else if (target is Component comp)
            {
                DestroyComponent(comp);
                comp.owner.components.Remove(comp);
            }
            else
            {
                target.destroyed = true;
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && !mb.destroyed)
            {
                if (mb.awoken)
                {
                    Messages.Call(mb, "OnDestroy");
                }
                StopCoroutines(mb);
            }
            c.destroyed = true;
        }

        // ---- scenes ----

        internal static AsyncOperation QueueLoad(string name, bool async)
        {
            if (!scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered (Engine.RegisterScene).");
                return null;
            }
            // An async load here always finishes after three frames, with progress rising by 0.3
            // to at most 0.9 and then to 1; in Unity the load time varies, and
            // allowSceneActivation is not modelled.
            var load = new PendingLoad { name = name, op = new AsyncOperation(), frames = async ? 3 : 0 };
            loads.Add(load);
            return load.op;
        }

        static void RunLoads()
        {
            foreach (PendingLoad load in loads.ToArray())
            {
                if (load.frames > 0)
                {
                    load.frames--;
                    load.op.progress = Math.Min(0.9f, load.op.progress + 0.3f);
                    continue;
                }
                loads.Remove(load);
                LoadNow(load.name);
                load.op.progress = 1f;
                load.op.isDone = true;
            }
        }

        // Single mode, the only one the scripts use: the old scene goes, but for DontDestroyOnLoad objects.
        static void LoadNow(string name)
        {
            Action builder = scenes[name];
            foreach (GameObject go in all.ToArray())
            {
                if (go.transform.parent == null && !go.keepOnLoad)
                {
                    DestroyNow(go);
                }
            }
            destroys.RemoveAll(d => d.target.destroyed);
            touching.Clear();
            activeScene = name;
            try
            {
                builder();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        // ---- trigger physics ----

        static void Physics()
        {
            var colliders = new List<Collider>();
            foreach (GameObject go in Objects())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is Collider col && col.enabled && !col.destroyed)
                        {
                            colliders.Add(col);
                        }
                    }
                }
            }
            var current = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    // Trigger pairs need no Rigidbody here, while Unity sends trigger messages
                    // only when one of the two colliders has one; instead, colliders on one
                    // transform chain are skipped.
                    if ((a.isTrigger || b.isTrigger) && !OneBody(a, b) && Collider.Overlap(a, b))
                    {
                        current.Add(a.id < b.id ? (a, b) : (b, a));
                    }
                }
            }
            foreach (var pair in current)
            {
                SendTrigger(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            }
            foreach (var pair in touching)
            {
                if (!current.Contains(pair) && Present(pair.Item1) && Present(pair.Item2))
                {
                    SendTrigger(pair, "OnTriggerExit");
                }
            }
            touching = current;
        }

        // As in Unity, a collider that was disabled, deactivated or destroyed gets no OnTriggerExit.
        static bool Present(Collider c) { return c && c.enabled && IsLive(c.gameObject); }

        // Colliders on one object or on an object and its descendants move as one body and never touch each other.
        static bool OneBody(Collider a, Collider b)
        {
            for (Transform t = a.transform; t != null; t = t.parent)
            {
                if (t == b.transform)
                {
                    return true;
                }
            }
            for (Transform t = b.transform; t != null; t = t.parent)
            {
                if (t == a.transform)
                {
                    return true;
                }
            }
            return false;
        }

        static void SendTrigger((Collider a, Collider b) pair, string message)
        {
            SendTo(pair.a.gameObject, message, pair.b);
            SendTo(pair.b.gameObject, message, pair.a);
        }

        static void SendTo(GameObject go, string message, Collider other)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed && IsLive(go))
                {
                    Messages.Call(mb, message, other);
                }
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Unity's Time.frameCount is public; here only the stub can read it.
        /// </summary>
        internal static int frameCount { get; set; }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int frame;
        internal double wakeAt;
        internal YieldInstruction wait;
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public class Collider : Component
    {
        static int lastId;
        internal readonly int id = ++lastId;

        public bool enabled = true;
        public bool isTrigger;

        internal static bool Overlap(Collider a, Collider b)
        {
            if (a is SphereCollider sa && b is SphereCollider sb)
            {
                return Vector3.Distance(sa.WorldCenter, sb.WorldCenter) <= sa.WorldRadius + sb.WorldRadius;
            }
            // Two boxes are tested through their world axis-aligned bounds, so turned boxes can
            // report an overlap that Unity's exact test would not.
            if (a is BoxCollider ba && b is BoxCollider bb)
            {
                Vector3 ea = ba.WorldBounds;
                Vector3 eb = bb.WorldBounds;
                Vector3 d = ba.WorldCenter - bb.WorldCenter;
                return Math.Abs(d.x) <= ea.x + eb.x && Math.Abs(d.y) <= ea.y + eb.y && Math.Abs(d.z) <= ea.z + eb.z;
            }
            SphereCollider s = a as SphereCollider ?? b as SphereCollider;
            BoxCollider box = a as BoxCollider ?? b as BoxCollider;
            // Only spheres and boxes are tested here; a pair involving any other collider kind
            // never overlaps in this stub.
            if (s == null || box == null)
            {
                return false;
            }
            Vector3 local = Quaternion.Inverse(box.transform.rotation) * (s.WorldCenter - box.WorldCenter);
            Vector3 h = box.HalfExtents;
            Vector3 closest = new Vector3(Mathf.Clamp(local.x, -h.x, h.x), Mathf.Clamp(local.y, -h.y, h.y), Mathf.Clamp(local.z, -h.z, h.z));
            return Vector3.Distance(local, closest) <= s.WorldRadius;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        public Vector3 center = Vector3.zero;

        internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center = Vector3.zero;

        internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

        internal Vector3 HalfExtents
        {
            get
            {
                Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2f;
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            }
        }

        // Half extents of the axis-aligned box around the turned box.
        internal Vector3 WorldBounds
        {
            get
            {
                Vector3 h = HalfExtents;
                Quaternion r = transform.rotation;
                Vector3 x = r * new Vector3(h.x, 0f, 0f);
                Vector3 y = r * new Vector3(0f, h.y, 0f);
                Vector3 z = r * new Vector3(0f, 0f, h.z);
                return new Vector3(Math.Abs(x.x) + Math.Abs(y.x) + Math.Abs(z.x), Math.Abs(x.y) + Math.Abs(y.y) + Math.Abs(z.y),
                    Math.Abs(x.z) + Math.Abs(y.z) + Math.Abs(z.z));
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            // A synchronous load happens at the end of the current Step, while Unity finishes it
            // in the next frame; the mode argument is ignored.
            Engine.QueueLoad(sceneName, false);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            return Engine.QueueLoad(sceneName, true);
        }

        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
    }
}

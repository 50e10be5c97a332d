// Stand-in for Unity's player loop, scene loading and input, driven by the host: it is not part of
// Unity's API. Objects are indexed by name and tag so the scripts' many Find calls stay cheap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Frame = 0.02f;
        static double now;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, List<GameObject>> byName = new Dictionary<string, List<GameObject>>();
        static readonly Dictionary<string, List<GameObject>> byTag = new Dictionary<string, List<GameObject>>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Action> later = new List<Action>();
        static readonly HashSet<string> faults = new HashSet<string>();
        static int holdAwake;
        static string pendingScene;

        public static float Now => (float)now;
        public static string SceneName { get; private set; }
        public static int SceneIndex => scenes.FindIndex(s => s.name == SceneName);
        public static IEnumerable<GameObject> Active => objects.Where(o => !o.destroyed && o.activeInHierarchy).ToList();

        // ---- objects ----
        internal static void Register(GameObject go)
        {
            if (go.asset) return;
            objects.Add(go);
            Index(byName, go.name, go, true);
            Index(byTag, go.tag, go, true);
        }
        static void Index(Dictionary<string, List<GameObject>> index, string key, GameObject go, bool add)
        {
            if (key == null) return;
            if (!index.TryGetValue(key, out var list)) index[key] = list = new List<GameObject>();
            if (add) list.Add(go); else list.Remove(go);
        }
        internal static void Rename(GameObject go, string old, string value) => Reindex(byName, go, old, value);
        internal static void Retag(GameObject go, string old, string value) => Reindex(byTag, go, old, value);
        static void Reindex(Dictionary<string, List<GameObject>> index, GameObject go, string old, string value)
        {
            if (go.asset) return;
            Index(index, old, go, false);
            Index(index, value, go, true);
        }
        static void Unregister(GameObject go)
        {
            objects.Remove(go);
            Index(byName, go.name, go, false);
            Index(byTag, go.tag, go, false);
        }
        static IEnumerable<GameObject> Live(Dictionary<string, List<GameObject>> index, string key) =>
            key != null && index.TryGetValue(key, out var list) ? list.Where(o => !o.destroyed) : Enumerable.Empty<GameObject>();
        internal static GameObject FindByName(string name)
        {
            if (name == null || !byName.TryGetValue(name, out var list)) return null;
            foreach (var o in list) if (!o.destroyed && o.activeInHierarchy) return o;
            return null;
        }
        internal static IEnumerable<GameObject> FindByTag(string tag) => Live(byTag, tag).Where(o => o.activeInHierarchy);
        // Any object of that name, active or not: the host's show command reports which.
        public static GameObject Lookup(string name) => FindByName(name) ?? Live(byName, name).FirstOrDefault();

        // Prefabs live outside every scene: never found, never run, never unloaded.
        public static GameObject MakeAsset(GameObject go)
        {
            foreach (var t in go.transform.Children) MakeAsset(t.gameObject);
            Unregister(go);
            foreach (var mb in go.Components.OfType<MonoBehaviour>()) behaviours.Remove(mb);
            go.asset = true;
            return go;
        }

        internal static void Track(MonoBehaviour mb)
        {
            if (mb.gameObject.asset) return;
            behaviours.Add(mb);
            if (holdAwake == 0 && mb.gameObject.activeInHierarchy) Awaken(mb.gameObject);
        }

        // Awake runs once, when the behaviour's object is first active in the hierarchy.
        internal static void Awaken(GameObject go)
        {
            if (holdAwake > 0 || go.asset || !go.activeInHierarchy) return;
            foreach (var mb in go.Components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.awoken) continue;
                mb.awoken = true;
                Call(mb, "Awake");
            }
            foreach (var t in go.transform.Children) Awaken(t.gameObject);
        }

        /// <summary>
        /// Unlike Unity's Instantiate, which copies only serialized fields, this copies every
        /// instance field of each component, private ones included.
        /// </summary>
        internal static GameObject Clone(GameObject src, Transform parent)
        {
            holdAwake++;
            var copy = new GameObject(parent == null ? src.name + "(Clone)" : src.name) { tag = src.tag };
            if (parent != null) copy.transform.SetParent(parent);
            copy.transform.localPosition = src.transform.localPosition;
            copy.transform.localScale = src.transform.localScale;
            foreach (var c in src.Components.Where(c => !(c is Transform)))
            {
                var made = copy.AddComponent(c.GetType());
                for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(made, f.GetValue(c));
            }
            foreach (var t in src.transform.Children) Clone(t.gameObject, copy.transform);
            copy.SetActive(src.activeSelf);
            holdAwake--;
            return copy;
        }

        internal static void QueueDestroy(Object o) => doomed.Add(o);

        static void Kill(GameObject go)
        {
            if (go.destroyed) return;
            foreach (var t in go.transform.Children) Kill(t.gameObject);
            go.destroyed = true;
            foreach (var mb in go.Components.OfType<MonoBehaviour>().Where(mb => mb.awoken).ToList()) Call(mb, "OnDestroy");
            go.RemoveComponents();
            Unregister(go);
        }

        // ---- messages ----
        static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out var m))
                methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m;
        }
        static void Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return;
            try
            {
                object result = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine) StartRoutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                Report(mb, name, e.InnerException);
            }
        }
        // Reported once each, as a console collapses repeats of a fault that recurs every frame.
        static void Report(MonoBehaviour mb, string name, Exception e)
        {
            string fault = mb.GetType().Name + "." + name + " on " + mb.gameObject.name + ": " + e.GetType().Name + " " + e.StackTrace?.Split('\n')[0].Trim();
            if (faults.Add(fault)) Console.WriteLine("error: " + fault);
        }
        static bool Enabled(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        static bool Runs(MonoBehaviour mb) => mb.started && Enabled(mb);

        // Sends a message (OnApplicationPause, OnApplicationFocus, OnApplicationQuit) to every running behaviour.
        public static void Broadcast(string message, object arg)
        {
            foreach (var mb in behaviours.ToList()) if (Runs(mb)) Call(mb, message, arg);
        }

        // A click reaches an active object that has an enabled BoxCollider2D: OnMouseDown, then OnMouseUp.
        public static bool Clickable(GameObject o) => o.activeInHierarchy && o.GetComponent<BoxCollider2D>() is BoxCollider2D box && box.enabled;
        /// <summary>
        /// OnMouseDown and OnMouseUp arrive in the same call with no frame between them, and
        /// OnMouseUpAsButton, which Unity also sends on release, is never sent here.
        /// </summary>
        public static bool Click(string name)
        {
            GameObject target = Live(byName, name).FirstOrDefault(Clickable);
            if (target == null) return false;
            var scripts = target.Components.OfType<MonoBehaviour>().ToList();
            foreach (var mb in scripts) Call(mb, "OnMouseDown");
            foreach (var mb in scripts) Call(mb, "OnMouseUp");
            return true;
        }

        // A drag across the screen, read by scripts through Input, one frame per step.
        public static void Drag(Vector3 from, Vector3 to)
        {
            Input.mousePosition = from; Input.down = true; Step();
            Input.mousePosition = Vector3.Lerp(from, to, 0.5f); Step();
            Input.mousePosition = to; Input.up = true; Step();
        }

        // ---- coroutines ----
        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            Resume(co);
            if (!co.stopped) routines.Add(co);
            return co;
        }
        internal static void StopRoutines(MonoBehaviour owner)
        {
            foreach (var co in routines.Where(c => c.owner == owner)) co.stopped = true;
            routines.RemoveAll(c => c.owner == owner);
        }
        static void Resume(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(co.owner, "coroutine", e); more = false; }
            if (!more) { co.stopped = true; return; }
            co.wakeAt = co.routine.Current is WaitForSeconds w ? Now + w.seconds : Now + Frame / 2;
        }

        // Runs an action at the start of the next frame (used by the ads stand-in for its answers).
        public static void Later(Action action) => later.Add(action);

        // ---- scenes ----
        public static void AddScene(string name, Action build) => scenes.Add((name, build));
        public static void RequestScene(string name) => pendingScene = name;

        public static void LoadNow(string name)
        {
            foreach (var go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) Kill(go);
            behaviours.RemoveAll(mb => mb.destroyed);
            routines.RemoveAll(c => c.owner.destroyed);
            SceneName = name;
            holdAwake++;
            var built = objects.Count;
            scenes.First(s => s.name == name).build();
            holdAwake--;
            foreach (var go in objects.Skip(built).Where(o => o.transform.parent == null).ToList()) Awaken(go);
        }

        // ---- the frame ----
        public static void Run(double seconds)
        {
            for (int frames = (int)Math.Round(seconds / Frame); frames > 0; frames--) Step();
        }

        public static void Step()
        {
            foreach (var act in later.ToList()) { later.Remove(act); act(); }
            var list = behaviours.ToList();
            // Every behaviour active as the frame begins gets its Start, even if an earlier Start hides it.
            foreach (var mb in list.Where(mb => mb.awoken && !mb.started && Enabled(mb)).ToList())
            {
                mb.started = true;
                Call(mb, "Start");
            }
            // Each step runs FixedUpdate exactly once, whereas Unity runs it zero or more times
            // per frame at its fixed timestep.
            foreach (var mb in list) if (Runs(mb)) Call(mb, "FixedUpdate");
            foreach (var mb in list) if (Runs(mb)) Call(mb, "Update");
            foreach (var co in routines.ToList())
            {
                if (co.stopped) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.stopped = true; continue; }
                if (Now >= co.wakeAt - 1e-4) Resume(co);
            }
            routines.RemoveAll(c => c.stopped);
            Input.down = Input.up = false;
            foreach (var o in doomed.ToList())
            {
                if (o is GameObject go) Kill(go);
                else if (o is Component c) c.destroyed = true;
            }
            doomed.Clear();
            behaviours.RemoveAll(mb => mb.destroyed);
            if (pendingScene != null) { string next = pendingScene; pendingScene = null; LoadNow(next); }
            now += Frame;
        }
    }
}

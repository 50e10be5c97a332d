// Stand-in for the UnityEngine runtime: objects, components, transforms and the plain value types
// the game's scripts call. It is not Unity; it keeps only the members that src/ and the host use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        // Destroy takes effect at the end of the frame; until then the object can still be found.
        public static void Destroy(Object o)
        {
            if (IsNull(o)) return;
            Engine.QueueDestroy(o);
        }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            // Marks the root of the hierarchy even when given a child object or a child's
            // component; Unity's DontDestroyOnLoad only works on root GameObjects or on components
            // of root GameObjects.
            if (go != null) go.transform.root.gameObject.keep = true;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only GameObjects can be cloned here: a component original throws
            // InvalidCastException, and the rotation is ignored. Unity clones a component's whole
            // GameObject, applies the rotation and returns the matching component of the copy.
            GameObject copy = Engine.Clone((GameObject)original, null);
            copy.transform.position = position;
            Engine.Awaken(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool selfActive = true;
        string tagValue = "Untagged";
        internal bool keep;
        internal bool asset;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asAsset)
        {
            asset = asAsset;
            base.name = name;
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.Register(this);
        }

        public new string name { get => base.name; set { Engine.Rename(this, base.name, value); base.name = value; } }
        public string tag { get => tagValue; set { Engine.Retag(this, tagValue, value); tagValue = value; } }
        public bool activeSelf => selfActive;
        public bool activeInHierarchy => selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active => activeInHierarchy;
        internal IEnumerable<Component> Components => components;

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            selfActive = value;
            if (value && activeInHierarchy) Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) Engine.Track(mb);
            return c;
        }
        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T found && !c.destroyed) return found;
            return default;
        }
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.Children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default;
        }
        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            Collect(list);
            return list.ToArray();
        }
        void Collect<T>(List<T> list)
        {
            if (!activeInHierarchy) return;
            list.AddRange(components.Where(c => !c.destroyed).OfType<T>());
            foreach (Transform child in transform.Children) child.gameObject.Collect(list);
        }
        internal void RemoveComponents() { foreach (var c in components) c.destroyed = true; }

        public static GameObject Find(string name) => Engine.FindByName(name);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.FindByTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.FindByTag(tag).ToArray();
    }

    public class Component : Object
    {
        GameObject owner;
        public GameObject gameObject { get => owner; internal set { owner = value; base.name = value.name; } }
        public Transform transform => owner.transform;
        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        internal List<Transform> Children => children.Where(c => !c.gameObject.destroyed).ToList();
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Transform parent { get => parentTransform; set => SetParent(value); }
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => Children.Count;
        public Vector3 position
        {
            // World position is the plain sum of local positions up the parent chain, with no
            // parent rotation or scale applied, unlike Unity. Example: a parent at (2,0,0) with
            // localScale (2,2,2) and a child at localPosition (1,0,0) gives (3,0,0) here, but
            // (4,0,0) in Unity.
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        public void SetParent(Transform p)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            position = world;
        }
        public Transform GetChild(int index) => Children[index];
        public Transform Find(string childName) => Children.FirstOrDefault(c => c.gameObject.name == childName);
    }

    public class RectTransform : Transform { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);
    }

    public class Canvas : Behaviour { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Takes the first object tagged MainCamera and returns its Camera without checking that it
        /// is enabled; Unity's Camera.main returns the first enabled Camera tagged MainCamera.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public float GetFloat(string key) => floats.TryGetValue(key, out float v) ? v : 0f;
        public void SetFloat(string key, float value) => floats[key] = value;
    }

    // Prints what it plays, so a run shows sounds and music, and mute.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Console.WriteLine("music: " + clip?.name + " plays"); }
        public void Stop() { isPlaying = false; Console.WriteLine("music: " + clip?.name + " stops"); }
        public void PlayOneShot(AudioClip sound, float volume) => Console.WriteLine("sound: " + sound?.name);
    }

    public class AudioClip : Object
    {
        public AudioClip(string clipName) { name = clipName; }
    }

    public class Sprite : Object
    {
        public Sprite(string spriteName) { name = spriteName; }
    }

    public class TextAsset : Object { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            return StartCoroutine((IEnumerator)m.Invoke(this, args));
        }
        public void StopAllCoroutines() => Engine.StopRoutines(this);
        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wakeAt;
        internal bool stopped;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
        public static float Abs(float f) => Math.Abs(f);
        public static float Clamp01(float f) => f < 0 ? 0 : f > 1 ? 1 : f;
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>
        /// The upper bound is never returned here because NextDouble stays below 1; Unity's float
        /// Random.Range can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime => Engine.Frame;
        public static float realtimeSinceStartup => Engine.Now;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 640;
        public static int height { get; private set; } = 1136;
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class Application
    {
        // The save folder comes from GAME_SAVE_DIR, or ./save beside where the game runs.
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
                if (string.IsNullOrEmpty(dir)) dir = "save";
                System.IO.Directory.CreateDirectory(dir);
                return dir;
            }
        }
        public static void OpenURL(string url) => Console.WriteLine("open url: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
    }

    public static class Caching
    {
        public static bool ClearCache() => true;
    }

    public static class Input
    {
        internal static bool down, up;
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 ever reports a press or release in this stub; Unity also reports buttons 1
        /// and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly Dictionary<string, Sprite[]> sheets = new Dictionary<string, Sprite[]>();

        // The host registers prefabs under their paths and the frame count of sliced sheets.
        public static void Register(string path, GameObject prefab) => loaded[path] = prefab;
        public static void RegisterSheet(string path, int frames) =>
            sheets[path] = Enumerable.Range(0, frames).Select(i => new Sprite(path.Split('/').Last() + "_" + i)).ToArray();

        public static Object Load(string path) => loaded.TryGetValue(path, out Object o) ? o : null;
        // Any sprite path gives a blank placeholder named after the path's last part.
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(Sprite) && !loaded.ContainsKey(path)) loaded[path] = new Sprite(path.Split('/').Last());
            return Load(path) as T;
        }
        public static Object[] LoadAll(string path) => loaded.Where(p => p.Key.StartsWith(path) && p.Value is GameObject).Select(p => p.Value).ToArray();
        public static T[] LoadAll<T>(string path) where T : Object =>
            sheets.TryGetValue(path, out Sprite[] frames) ? frames.OfType<T>().ToArray() : new T[0];
    }
}

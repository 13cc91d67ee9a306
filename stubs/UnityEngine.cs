// A plain stand-in for the Unity engine, not the engine itself: only the members that src/ calls,
// written from those callers, plus Engine, which the start (example/) uses to build the scenes,
// run the frames and set the input. What a phone would show or play is printed as one line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The host's side: the loaded scenes and objects, the frame loop and the scripts' messages.
    public static class Engine
    {
        public static Action<string> buildScene;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> scenes = new List<string>();
        public static readonly List<(string name, bool additive)> loads = new List<(string, bool)>();
        public static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        public static double time;

        public static void Frame()
        {
            var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live)
                if (!b.started && b && b.gameObject.activeSelf) { b.started = true; Call(b, "Start"); }
            foreach (var b in live)
                if (b.started && b && b.gameObject.activeSelf) Call(b, "Update");
            time += Time.deltaTime;
            foreach (var i in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(i);
                if (i.target) Call(i.target, i.method);
            }
            var pending = loads.ToList();
            loads.Clear();
            foreach (var (name, additive) in pending)
            {
                if (!additive)
                {
                    foreach (var o in objects.Where(o => !o.kept).ToList()) Object.Destroy(o);
                    scenes.Clear();
                }
                scenes.Add(name);
                Console.WriteLine("Scene: " + name);
                buildScene(name);
            }
        }

        // Calls a script's method by name, private ones too, as the engine sends its messages.
        internal static void Call(Component target, string method, object value = null)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>
        /// Destruction is immediate here, while Unity defers it to the end of the frame. A
        /// destroyed component also stays in its object's list, whereas Unity removes it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                Engine.objects.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        /// <summary>
        /// Only an empty object named "(Clone)" at the position is made, and the original's
        /// components and the rotation are ignored. Unity copies the whole object.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.localPosition = position;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }

        /// <summary>
        /// Only the flag changes. Unity also runs OnEnable or OnDisable, and runs Awake on a first
        /// activation, which this stub never does for components added while the object was
        /// inactive.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (activeSelf) Engine.Call(c, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component handles is silently dropped. Unity's default options log
            // an error instead.
            foreach (var c in components.ToList()) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((Engine.time + time, this, methodName));
        }
    }

    public enum Space { World, Self }

    // Each script turns its object about one axis only, so adding the angles is the whole rotation.
    public class Transform : Component
    {
        Vector3 euler;
        public Vector3 localPosition { get; set; }

        public Vector3 localEulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle)
        {
            angle %= 360;
            if (angle < 0) angle += 360;
            return angle >= 360 ? 0 : angle;
        }

        public void Rotate(Vector3 eulers) { localEulerAngles = euler + eulers; }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        /// <summary>
        /// The Space argument is ignored, while Unity turns about world axes for Space.World.
        /// </summary>
        public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z)); }
        public void Translate(Vector3 translation) { localPosition = localPosition + translation; }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 right { get { return new Vector2(1, 0); } }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
    }

    public struct Quaternion
    {
        /// <summary>
        /// The stub's identity is all zeros, unlike Unity's (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly 1/targetFrameRate, or 1/30 when unset, whereas Unity measures
        /// real elapsed time.
        /// </summary>
        public static float deltaTime { get { return 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30); } }
    }

    public enum RuntimePlatform { IPhonePlayer, Android }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static RuntimePlatform platform;
        public static string dataPath = "";
        public static void LoadLevel(string name) { Engine.loads.Add((name, false)); }
        public static void LoadLevelAdditive(string name) { Engine.loads.Add((name, true)); }
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
    }

    public static class SystemInfo
    {
        public static string deviceModel = "";
    }

    public enum TouchPhase { Moved, Stationary }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static Vector3 acceleration;
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public class Animator : Component
    {
        public float speed = 1;
    }

    public class Collider : Component { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public void PlayOneShot(AudioClip clip) { Console.WriteLine("Sound: " + clip.name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    // Prefabs are blank placeholders: a file Resources/<path>.prefab beside the program.
    public static class Resources
    {
        public static Object Load(string path)
        {
            if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"))) return null;
            var prefab = new GameObject(path);
            Engine.objects.Remove(prefab);
            return prefab;
        }
    }

    // Kept in a plain text file, a key and its value a line, so that progress stays between runs.
    public static class PlayerPrefs
    {
        static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> values;

        public static string path
        {
            get { return file; }
            set { file = value; values = null; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(file) ? File.ReadLines(file).Select(l => l.Split('\t')).ToDictionary(kv => kv[0], kv => kv[1]) : new Dictionary<string, string>();
                return values;
            }
        }

        static string Get(string key) { return Values.TryGetValue(key, out var v) ? v : "0"; }

        static void Set(string key, IFormattable value)
        {
            Values[key] = value.ToString(null, CultureInfo.InvariantCulture);
            File.WriteAllLines(file, values.Select(kv => kv.Key + "\t" + kv.Value));
        }

        public static int GetInt(string key) { return int.Parse(Get(key), CultureInfo.InvariantCulture); }
        public static float GetFloat(string key) { return float.Parse(Get(key), CultureInfo.InvariantCulture); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
    }

    // Stands in for the sign-in and leaderboard service: it signs in, and keeps each board's score.
    public static class Social
    {
        public static readonly LocalUser localUser = new LocalUser();
        public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Console.WriteLine("Score reported to " + board + ": " + score);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (var s in scores) Console.WriteLine("Leaderboard " + s.Key + ": " + s.Value);
        }
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback) { callback(true); }
    }
}

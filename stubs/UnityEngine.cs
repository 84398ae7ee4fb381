// Stand-in for the Unity engine, which is not on these machines: only the members that src/ calls,
// plus what host/ needs to build scenes and run frames (Engine). Nothing is drawn or heard: the
// host prints what is on screen, and URLs, sounds and the engine's log are printed as lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Destroy removes a GameObject from the scene list at once and drops its Invokes and
        /// coroutines. Unity waits until the end of the frame and also destroys the children. Any
        /// other Object, such as a component, stays here, where Unity would remove it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject g)
            {
                Engine.objects.Remove(g);
                Engine.timers.RemoveAll(t => t.owner.gameObject == g);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time) =>
            Engine.timers.Add(new Engine.Timer { owner = this, left = time, run = () => Engine.Call(this, methodName) });

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.timers.Add(new Engine.Timer { owner = this, left = (routine.Current as WaitForSeconds)?.seconds ?? 0, run = () => StartCoroutine(routine) });
        }

        public static void print(object message) => Console.Error.WriteLine(message);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// This only sets the flag. Unity runs Awake and OnEnable at once on first activation;
        /// here, Awake and Start wait for the next Step.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>().ToList();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method on every script of an active object; false when none has it.</summary>
        public bool SendMessage(string methodName, object value = null) =>
            activeInHierarchy && scripts.Count(s => Engine.Call(s, methodName, value)) > 0;

        /// <summary>
        /// A tag no object carries gives an empty array, or null from FindGameObjectWithTag. Unity
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;

        /// <summary>
        /// relativeTo is ignored, and the move is always along world axes. Unity moves along the
        /// object's own axes for Space.Self.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo) => position = position + translation;

        /// <summary>
        /// Matches only a direct child by exact name. Unity also accepts paths separated by '/'.
        /// </summary>
        public Transform Find(string n) =>
            Engine.objects.FirstOrDefault(g => g.name == n && g.transform.parent == this)?.transform;
    }

    public enum Space { World, Self }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3();
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var toTarget = target - current;
            return toTarget.magnitude <= maxDistanceDelta ? target : current + toTarget.normalized * maxDistanceDelta;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public class Collider : Component { }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class Animator : Component
    {
        public readonly SortedDictionary<string, bool> flags = new SortedDictionary<string, bool>();
        public void SetBool(string name, bool value) => flags[name] = value;
    }

    /// <summary>Plays a clip for its length, which the scene sets in clips.</summary>
    public class Animation : Component
    {
        public readonly Dictionary<string, float> clips = new Dictionary<string, float>();
        public string clip;
        float end;

        public void Play(string animation)
        {
            clip = animation;
            end = Time.time + clips[animation];
        }

        public bool IsPlaying(string animation) => clip == animation && Time.time < end;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("sound " + name);
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        /// <summary>
        /// Plain writable fields here; in Unity, time and deltaTime are read-only.
        /// </summary>
        public static float timeScale = 1f, deltaTime, time;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Application
    {
        public static void LoadLevel(int index) => Engine.pending = Engine.scenes[index].name;
        public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
    }

    /// <summary>Ints kept in PlayerPrefs.txt in the working folder, key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static SortedDictionary<string, int> prefs;

        internal static SortedDictionary<string, int> All
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new SortedDictionary<string, int>();
                    if (File.Exists(FileName))
                        foreach (var line in File.ReadAllLines(FileName).Where(l => l.Contains('=')))
                            prefs[line.Substring(0, line.IndexOf('='))] = int.Parse(line.Substring(line.IndexOf('=') + 1));
                }
                return prefs;
            }
        }

        public static int GetInt(string key) => All.TryGetValue(key, out var value) ? value : 0;

        /// <summary>
        /// Writes the file on every call. Unity keeps values in memory until PlayerPrefs.Save or
        /// quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            All[key] = value;
            File.WriteAllLines(FileName, All.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            All.Clear();
            File.Delete(FileName);
        }
    }

    /// <summary>The engine's own part: the loaded scene, scenes in build order, timers and the frame step.</summary>
    public static class Engine
    {
        public const float Frame = 0.02f;
        public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene, pending;
        internal static readonly List<Timer> timers = new List<Timer>();
        static float fixedTime;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Timer
        {
            public MonoBehaviour owner;
            public float left;
            public Action run;
        }

        public static GameObject Find(string name) => objects.FirstOrDefault(g => g.name == name);

        /// <summary>Calls a method, public or private, that takes no argument or the one given; the
        /// script's exceptions go to the log, as the engine's do.</summary>
        internal static bool Call(MonoBehaviour script, string methodName, object value = null)
        {
            var key = (script.GetType(), methodName);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            try
            {
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                MonoBehaviour.print(e.InnerException);
            }
            return true;
        }

        static void Load()
        {
            objects.Clear();
            timers.Clear();
            scene = pending;
            pending = null;
            scenes.First(s => s.name == scene).build();
            StartFresh();
        }

        static void StartFresh()
        {
            List<MonoBehaviour> fresh;
            while ((fresh = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.scripts).Where(s => !s.started).ToList()).Count > 0)
            {
                fresh.ForEach(s => s.started = true);
                fresh.ForEach(s => Call(s, "Awake"));
                fresh.ForEach(s => Call(s, "Start"));
            }
        }

        static void Each(string methodName)
        {
            foreach (var script in objects.ToList().Where(g => g.activeInHierarchy && objects.Contains(g)).SelectMany(g => g.scripts))
                if (script.started)
                    Call(script, methodName);
        }

        /// <summary>One frame of 0.02 s: a pending scene load, Awake and Start of scripts that have
        /// not run yet (a scene's own run as it loads), FixedUpdate once for each 0.02 s of scaled time, Update, then due Invokes
        /// and coroutines.</summary>
        public static void Step()
        {
            if (pending != null)
                Load();
            StartFresh();
            for (fixedTime += Frame * Time.timeScale; fixedTime >= Frame - 1e-4f; fixedTime -= Frame)
            {
                Time.deltaTime = Frame;
                Each("FixedUpdate");
            }
            Time.deltaTime = Frame * Time.timeScale;
            Each("Update");
            Time.time += Time.deltaTime;
            foreach (var timer in timers.ToList())
            {
                timer.left -= Time.deltaTime;
                if (timer.left <= 1e-4f && timers.Remove(timer))
                    timer.run();
            }
            if (pending != null)
                Load();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Button : Component { }
}

namespace UnityEngine.Advertisements { }

// The host's side of the stand-in Unity engine (not a Unity API): the frame loop, scene loading
// through builders that the host registers, contacts that the host declares between objects, and
// a reset to a fresh game for the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ChartboostSDK;
using Facebook.Unity;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;

namespace StandIn
{
    public static class Engine
    {
        // Seconds of unscaled time in one frame.
        public static float Step = 0.02f;

        // Scene builders by scene name; a builder creates the scene's objects and fills their fields.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        // The ad networks that have no fill, "admob" and/or "chartboost"; the setting NO_FILL.
        public static string NoFill = Environment.GetEnvironmentVariable("NO_FILL") ?? "";

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
            public float repeat;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static double time;
        internal static bool pressed;
        internal static string activeScene = "";
        internal static string pendingScene;
        static List<GameObject> building;
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        public static IEnumerable<GameObject> Objects
        {
            get { return objects.ToList(); }
        }

        public static string ActiveScene
        {
            get { return activeScene; }
        }

        // One frame: a pending scene load, then physics, Start and Update, then the Invoke and
        // coroutine timers that are due in scaled time. press holds the mouse or touch down.
        public static void Frame(bool press = false)
        {
            if (pendingScene != null)
            {
                Load();
            }
            pressed = press;
            time += Time.deltaTime;
            foreach (Rigidbody body in Live<Rigidbody>())
            {
                body.Move(Time.deltaTime);
            }
            List<MonoBehaviour> scripts = Live<MonoBehaviour>();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started && Alive(s)))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s.started && Alive(s)))
            {
                Call(script, "Update");
            }
            RunTimers();
            pressed = false;
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
            {
                Frame();
            }
        }

        // Calls OnTriggerEnter (or OnTriggerExit) on the scripts of both objects, each with the
        // other's collider. Returns why not when there is no contact.
        public static string Contact(GameObject a, GameObject b, bool enter)
        {
            Collider colliderA = a.GetComponent<Collider>();
            Collider colliderB = b.GetComponent<Collider>();
            if (colliderA == null || colliderB == null)
            {
                return (colliderA == null ? a : b).name + " has no collider";
            }
            if (!a.activeInHierarchy || !b.activeInHierarchy)
            {
                return (a.activeInHierarchy ? b : a).name + " is not active";
            }
            if (!colliderA.enabled || !colliderB.enabled)
            {
                return (colliderA.enabled ? b : a).name + "'s collider is disabled";
            }
            string method = enter ? "OnTriggerEnter" : "OnTriggerExit";
            Send(a, method, new object[] { colliderB }, false);
            Send(b, method, new object[] { colliderA }, false);
            return null;
        }

        // By name or by a "parent/child" path; a leading "/" asks for a root object.
        public static GameObject Find(string path, bool activeOnly = false)
        {
            string[] names = path.Trim('/').Split('/');
            return objects.FirstOrDefault(o => (!activeOnly || o.activeInHierarchy) && Matches(o.transform, names, names.Length - 1, path.StartsWith("/")));
        }

        // A fresh game, as Unity's play mode starts: no objects, empty prefs (kept in prefsFile, or
        // only in memory when it is null), seeded random numbers and every service as new.
        public static void Reset(string prefsFile, int seed)
        {
            objects.Clear();
            timers.Clear();
            time = 0;
            pressed = false;
            activeScene = "";
            pendingScene = null;
            building = null;
            Time.timeScale = 1f;
            AudioListener.volume = 1f;
            UnityEngine.Random.generator = new System.Random(seed);
            PlayerPrefs.Open(prefsFile);
            NoFill = Environment.GetEnvironmentVariable("NO_FILL") ?? "";
            Social.Active = null;
            RewardBasedVideoAd.instance = null;
            PlayGamesPlatform.instance = null;
            FB.initialised = false;
            Chartboost.Reset();
        }

        internal static bool Fills(string network)
        {
            return !NoFill.Contains(network);
        }

        static bool Matches(Transform transform, string[] names, int i, bool rooted)
        {
            if (transform == null || transform.name != names[i])
            {
                return false;
            }
            return i == 0 ? !rooted || transform.parent == null : Matches(transform.parent, names, i - 1, rooted);
        }

        static List<T> Live<T>()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static bool Alive(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        // Drops every object that DontDestroyOnLoad did not keep, builds the scene, then wakes the
        // new objects in the order they were made.
        static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            if (!Scenes.TryGetValue(name, out Action build))
            {
                throw new InvalidOperationException("no scene is registered as " + name);
            }
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
            {
                DestroyObject(go);
            }
            building = new List<GameObject>();
            build();
            activeScene = name;
            List<GameObject> built = building;
            building = null;
            foreach (GameObject go in built.Where(o => o.activeInHierarchy))
            {
                foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
                {
                    WakeNew(script);
                }
            }
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
            building?.Add(go);
        }

        // Awake once, then OnEnable, for a script that comes alive outside a scene build.
        internal static void WakeNew(MonoBehaviour script)
        {
            if (building != null || script.destroyed || script.gameObject.destroyed)
            {
                return;
            }
            script.awoken = true;
            Call(script, "Awake");
            if (!script.gameObject.destroyed && script.enabled)
            {
                Call(script, "OnEnable");
            }
        }

        // An object that becomes active: its scripts and its active children's scripts.
        internal static void Wake(GameObject go)
        {
            if (building != null)
            {
                return;
            }
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.awoken)
                {
                    WakeNew(script);
                }
                else if (!go.destroyed && script.enabled)
                {
                    Call(script, "OnEnable");
                }
            }
            foreach (Transform child in go.transform.children.ToList().Where(c => c.gameObject.activeInHierarchy))
            {
                Wake(child.gameObject);
            }
        }

        internal static void DestroyObject(GameObject go)
        {
            go.transform.parent = null;
            Mark(go);
        }

        static void Mark(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
            {
                Mark(child.gameObject);
            }
        }

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name,
                original.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            copy.tag = original.tag;
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            copy.SetActive(original.activeSelf);
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)component.Clone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script)
                {
                    script.awoken = script.started = false;
                }
                copy.components.Add(clone);
            }
            foreach (Transform child in original.transform.children)
            {
                Copy(child.gameObject, copy.transform);
            }
            if (parent == null && copy.activeInHierarchy)
            {
                Wake(copy);
            }
            return copy;
        }

        static void RunTimers()
        {
            Timer next;
            // The margin keeps float drift from moving a timer to the next frame.
            while ((next = timers.Where(t => t.due <= time + 1e-5).OrderBy(t => t.due).FirstOrDefault()) != null)
            {
                timers.Remove(next);
                if (next.owner.destroyed || next.owner.gameObject.destroyed)
                {
                    continue;
                }
                if (next.routine != null)
                {
                    Resume(next);
                    continue;
                }
                if (next.repeat >= 0)
                {
                    next.due += next.repeat;
                    timers.Add(next);
                }
                Call(next.owner, next.method);
            }
        }

        // Runs a coroutine to its next yield; WaitForSeconds waits in scaled time, anything else
        // a frame.
        internal static void Resume(Timer timer)
        {
            if (timer.routine.MoveNext())
            {
                timer.due = time + (timer.routine.Current is WaitForSeconds wait ? wait.seconds : 1e-6);
                timers.Add(timer);
            }
        }

        internal static void Send(GameObject go, string method, object[] args, bool requireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
            {
                received |= Call(script, method, args);
            }
            if (requireReceiver && !received)
            {
                throw new MissingMethodException("SendMessage " + method + " has no receiver on " + go.name);
            }
        }

        // Calls a method by name, private ones included; false when the script has none.
        static bool Call(MonoBehaviour script, string name, params object[] args)
        {
            Type type = script.GetType();
            if (!methods.TryGetValue((type, name, args.Length), out MethodInfo method))
            {
                for (Type t = type; method == null && t != null; t = t.BaseType)
                {
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                }
                methods[(type, name, args.Length)] = method;
            }
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}

// Stand-in for the Unity engine (UnityEngine.dll), not the engine itself: objects, components and
// the engine's part in running them (Awake, Start, Update, coroutines), so that the game's scripts
// run outside Unity. StandIn is the host's entry: a clean scene, assets, and frames to run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

    public class Object {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Takes effect at once in this stub, unlike Unity, which destroys at the end of the frame;
        /// a destroyed component's coroutines also keep running here, while Unity stops them.
        /// </summary>
        public static void Destroy(Object obj) {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is GameObject go) {
                StandIn.objects.Remove(go);
                StandIn.StopCoroutines(go);
            } else if (obj is Component component) {
                component.gameObject.components.Remove(component);
            }
        }

        /// <summary>
        /// Only this conversion sees a destroyed object as gone; == is not overloaded, so a
        /// destroyed object is not equal to null here, unlike Unity.
        /// </summary>
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
    }

    public class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name) {
            this.name = name;
            StandIn.objects.Add(this);
            AddComponent<Transform>();
        }

        public bool activeSelf => active;
        public Transform transform => GetComponent<Transform>();

        public void SetActive(bool value) {
            if (active == value) return;
            active = value;
            // Activating runs only Awake here; Unity also calls OnEnable, and OnDisable on
            // deactivation, which this stub never sends.
            if (value) {
                foreach (var component in components.ToList()) StandIn.Awake(component);
            } else {
                StandIn.StopCoroutines(this);
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            if (active) StandIn.Awake(component);
            return component;
        }

        public static GameObject Find(string name) => StandIn.objects.FirstOrDefault(o => o.active && o.name == name);
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool awoken, started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        public void StartCoroutine(IEnumerator routine) => StandIn.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName, object value) =>
            StartCoroutine((IEnumerator)StandIn.Invoke(this, GetType().GetMethod(methodName, StandIn.Members), value));

        public static void print(object message) => Debug.Log(message);
    }

    /// <summary>
    /// The host's entry into the stand-in: starts a clean scene, registers assets that
    /// Resources.Load hands out (prefabs, which are not written here), and runs frames.
    /// </summary>
    public static class StandIn {
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<Routine> routines = new List<Routine>();

        class Routine {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float waited;
        }

        /// <summary>No objects, no coroutines, no assets, empty PlayerPrefs, no ad ready.</summary>
        public static void NewScene() {
            objects.Clear();
            routines.Clear();
            assets.Clear();
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            Screen.SetResolution(1920, 1080, true);
            UnityEngine.SceneManagement.SceneManager.activeName = "";
            UnityEngine.Advertisements.Advertisement.Reset();
        }

        public static void Register(string path, Object asset) => assets[path] = asset;

        /// <summary>Coroutines still waiting.</summary>
        public static int Coroutines => routines.Count;

        /// <summary>One frame: Start where due, Update, then the coroutines whose wait is over.</summary>
        public static void Frame(float deltaTime) {
            // A frame here sends only Start and Update; Unity's FixedUpdate and LateUpdate are
            // never called.
            Time.deltaTime = deltaTime * Time.timeScale;
            var due = routines.ToList();
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours) {
                if (!behaviour.started && Runs(behaviour)) {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours) {
                if (behaviour.started && Runs(behaviour)) Call(behaviour, "Update");
            }
            foreach (var routine in due) {
                if (!routines.Contains(routine)) continue;
                object wait = routine.steps.Current;
                if (wait is WaitForSeconds seconds && (routine.waited += Time.deltaTime) < seconds.seconds) continue;
                if (wait is WWW www && !www.isDone) continue;
                if (wait is AsyncOperation operation && !operation.isDone) continue;
                Step(routine);
            }
        }

        public static void Run(float seconds, float deltaTime) {
            int frames = (int)Math.Round(seconds / deltaTime);
            for (int i = 0; i < frames; i++) Frame(deltaTime);
        }

        static bool Runs(Behaviour behaviour) =>
            behaviour.enabled && !behaviour.destroyed && behaviour.gameObject.activeSelf && objects.Contains(behaviour.gameObject)
            && behaviour.gameObject.components.Contains(behaviour);

        internal static void Awake(Component component) {
            if (component.awoken || !(component is MonoBehaviour)) return;
            component.awoken = true;
            Call(component, "Awake");
        }

        static void Call(Component component, string message) {
            MethodInfo method = component.GetType().GetMethod(message, Members, Type.EmptyTypes);
            if (method != null) Invoke(component, method);
        }

        internal static object Invoke(object target, MethodInfo method, params object[] arguments) {
            try {
                return method.Invoke(target, arguments);
            } catch (TargetInvocationException e) {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) {
            if (!owner.gameObject.activeSelf) {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return;
            }
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine) {
            routine.waited = 0f;
            if (!routine.steps.MoveNext()) routines.Remove(routine);
        }

        internal static void StopCoroutines(GameObject gameObject) => routines.RemoveAll(r => r.owner.gameObject == gameObject);
    }
}

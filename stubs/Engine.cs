// Stand-in for the Unity engine's scene objects, behaviours, coroutines and frame loop: these
// machines have no engine. EngineLoop is the part of the engine that the start drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }

    public class GameObject
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Only sets the flag, unlike Unity, which also runs OnEnable or OnDisable on the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        /// <summary>
        /// No Awake runs here, unlike Unity, which calls Awake on a behaviour added to an active
        /// object at once; in this stub Awake comes only from EngineLoop.Begin.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public static IEnumerable<GameObject> All => all;
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        /// <summary>
        /// A plain stored value: moving a parent does not move its children, unlike Unity, where
        /// position is world space through the parent chain.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public Transform parent
        {
            get => parentTransform;
            set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
        }

        public Transform Find(string name) => children.FirstOrDefault(child => child.gameObject.name == name);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        float resumeTime;
        int lastFrame;
        internal bool done;

        internal Coroutine(IEnumerator routine) { stack.Push(routine); }

        // Runs the routine on to its next yield; a yielded enumerator runs nested at once.
        internal void Step()
        {
            while (!done && stack.Count > 0)
            {
                lastFrame = Time.frameCount;
                if (!stack.Peek().MoveNext()) { stack.Pop(); continue; }
                waitingFor = stack.Peek().Current;
                if (waitingFor is IEnumerator nested) { stack.Push(nested); continue; }
                if (waitingFor is WaitForSeconds wait) resumeTime = Time.time + wait.seconds;
                return;
            }
            done = true;
        }

        internal void Resume()
        {
            if (done || Time.frameCount <= lastFrame) return;
            if (waitingFor is WaitForSeconds && Time.time < resumeTime) return;
            Step();
        }
    }

    public class MonoBehaviour : Behaviour
    {
        readonly List<Coroutine> routines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            routines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)EngineLoop.Call(this, methodName));

        public void StopAllCoroutines()
        {
            routines.ForEach(routine => routine.done = true);
            routines.Clear();
        }

        internal void ResumeCoroutines()
        {
            foreach (Coroutine routine in routines.ToArray()) routine.Resume();
            routines.RemoveAll(routine => routine.done);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        internal static int frameCount;
    }

    public static class EngineLoop
    {
        static List<MonoBehaviour> Behaviours() =>
            GameObject.all.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();

        internal static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);

        // A new, empty scene at time 0.
        public static void Reset()
        {
            GameObject.all.Clear();
            Time.time = 0;
            Time.frameCount = 0;
            Input.Clear();
            Input.acceleration = Vector3.zero;
        }

        public static void Begin()
        {
            List<MonoBehaviour> behaviours = Behaviours();
            // Awake and Start run on every behaviour, hidden objects and disabled behaviours
            // included, unlike Unity, which waits until the object is active and, for Start, until
            // the behaviour is enabled.
            behaviours.ForEach(behaviour => Call(behaviour, "Awake"));
            behaviours.ForEach(behaviour => Call(behaviour, "Start"));
        }

        // One frame: time moves on, the frame's input is handled, then Update and the coroutines run.
        public static void Frame(float deltaTime, Action input = null)
        {
            Time.time += deltaTime;
            Time.frameCount++;
            input?.Invoke();
            foreach (MonoBehaviour behaviour in Behaviours())
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy) Call(behaviour, "Update");
            foreach (MonoBehaviour behaviour in Behaviours())
                if (behaviour.gameObject.activeInHierarchy) behaviour.ResumeCoroutines();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}

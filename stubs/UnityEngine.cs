// Stand-in for the Unity engine, which can't be had here: only the members that src/, the example
// and the tests call. It renders nothing; the host drives the lifecycle with Engine.Step (one frame)
// and builds scenes in code registered with SceneManager.Register, in place of scene files.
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
        static bool Dead(Object o) => o is null || o.destroyed;
        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new();
        internal bool kept;
        public string name;
        /// <summary>
        /// Every object gets a RectTransform here, whereas Unity gives ordinary objects a plain
        /// Transform and only UI objects a RectTransform.
        /// </summary>
        public Transform transform { get; } = new RectTransform();
        public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            if (component is Behaviour { enabled: true }) component.Call("OnEnable");
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component answers is silently ignored here, whereas Unity's
            // default SendMessage options log an error.
            foreach (var component in components.ToArray()) component.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool TryGetComponent<T>(out T component) => (component = GetComponent<T>()) != null;
        internal object Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set { if (on != value) { on = value; Call(value ? "OnEnable" : "OnDisable"); } }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Run(new Coroutine { owner = this, routine = routine });
        public Coroutine StartCoroutine(string methodName) => Engine.Run(new Coroutine { owner = this, routine = (IEnumerator)Call(methodName), name = methodName });
        public void StopCoroutine(Coroutine routine) => routine.done = true;
        public void StopCoroutine(string methodName) => Engine.coroutines.FindAll(c => c.owner == this && c.name == methodName).ForEach(StopCoroutine);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string name;
        internal double wake;
        internal int frame;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Stand-in only: the engine's player loop, driven by the host (the example or a test).</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<GameObject> doomed = new();
        internal static readonly List<Coroutine> coroutines = new();
        static double clock;
        static int frame;

        /// <summary>One frame: Start once, Update, the coroutines that are due, then what Destroy marked.</summary>
        public static void Step(float seconds)
        {
            Time.unscaledDeltaTime = seconds;
            clock += seconds;
            frame++;
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            foreach (var behaviour in behaviours.Where(b => b.enabled && !b.started)) { behaviour.started = true; behaviour.Call("Start"); }
            foreach (var behaviour in behaviours.Where(b => b.enabled)) behaviour.Call("Update");
            foreach (var coroutine in coroutines.ToArray())
                if (!coroutine.done && coroutine.frame < frame && clock >= coroutine.wake) Advance(coroutine);
            doomed.ToList().ForEach(Remove);
            doomed.Clear();
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Ends play mode: every object goes, kept ones too.</summary>
        public static void Reset() => objects.ToList().ForEach(Remove);

        /// <summary>Sets a serialized field, as a scene file would.</summary>
        public static void Serialize(Component target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

        internal static Coroutine Run(Coroutine coroutine) { coroutines.Add(coroutine); Advance(coroutine); return coroutine; }

        static void Advance(Coroutine coroutine)
        {
            coroutine.frame = frame;
            if (!coroutine.routine.MoveNext()) coroutine.done = true;
            else coroutine.wake = coroutine.routine.Current is WaitForSeconds wait ? clock + wait.seconds : 0;
        }

        internal static void Remove(GameObject obj)
        {
            if (!objects.Remove(obj)) return;
            foreach (var behaviour in obj.components.OfType<Behaviour>().Where(b => b.enabled)) behaviour.Call("OnDisable");
            foreach (var coroutine in coroutines.Where(c => c.owner.gameObject == obj)) coroutine.done = true;
            obj.destroyed = true;
            foreach (var component in obj.components) component.destroyed = true;
        }
    }

    public class Transform { public Vector3 position, localScale = Vector3.one; }

    public class RectTransform : Transform { }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera in the scene.</summary>
        public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        public float orthographicSize = 5, aspect = 16f / 9;
        /// <summary>Orthographic: viewport (0..1) to world around the camera's position; z is the distance from it.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var centre = transform.position;
            return new Vector3(centre.x + (2 * position.x - 1) * orthographicSize * aspect,
                centre.y + (2 * position.y - 1) * orthographicSize, centre.z + position.z);
        }
    }

    public class Canvas : Behaviour { }

    public class Collider2D : Behaviour { }

    public class SerializeField : Attribute { }

    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z)
    {
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero => new();
        public static Vector3 one => new(1, 1, 1);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
    }

    public static class Mathf
    {
        public static float Round(float f) => MathF.Round(f);
        // Gives max when min > max, as Viewport's comment expects.
        public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);
    }

    public static class Random
    {
        /// <summary>
        /// NextDouble stays below 1, so max is never returned here, whereas Unity's float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
    }

    public static class Time { public static float unscaledDeltaTime { get; internal set; } }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new();

        /// <summary>Stand-in only: the host registers a scene as code that creates its objects.</summary>
        public static void Register(string sceneName, Action build) => scenes[sceneName] = build;

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, then builds the scene.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!scenes.TryGetValue(sceneName, out var build))
                throw new ArgumentException($"Scene '{sceneName}' is not registered, so it can't be loaded.");
            // The old objects go and the new scene is built at once here, whereas Unity's
            // LoadScene completes in the next frame.
            foreach (var obj in Engine.objects.Where(o => !o.kept).ToArray()) Engine.Remove(obj);
            build();
        }
    }
}

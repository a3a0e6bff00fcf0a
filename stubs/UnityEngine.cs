// Stand-in for the Unity engine (UnityEngine), which no registry serves: only the members that the
// game scripts call, doing their work in memory. Rendering, sound and input are the device's and are
// not rebuilt. StandIn, at the end, is this stand-in's own: it runs frames and makes blank prefabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool destroyed;

        // A component goes by its GameObject's name.
        public string name
        {
            get { return this is Component c ? c.gameObject.name : _name; }
            set { if (this is Component c) c.gameObject.name = value; else _name = value; }
        }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original) where T : Object
        {
            // The engine names a copied GameObject with a "(Clone)" suffix; the copy here keeps
            // the original's name.
            if (original is GameObject go) return (T)(Object)StandIn.Clone(go);
            if (original is Component component)
            {
                var copy = StandIn.Clone(component.gameObject);
                return (T)(Object)copy.components[component.gameObject.components.IndexOf(component)];
            }
            return (T)original.MemberwiseClone();
        }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            // Destruction here is immediate, children and components included, and OnDestroy runs
            // at once; the engine defers destruction to the end of the current frame.
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToArray()) Destroy(child.gameObject);
                foreach (var component in go.components.ToArray()) Destroy(component);
                go.transform.parent = null;
            }
            else if (obj is MonoBehaviour behaviour && !behaviour.gameObject.isAsset)
            {
                StandIn.Call(behaviour, "OnDestroy");
            }
            obj.destroyed = true;
        }

        internal object Copy() { return MemberwiseClone(); }

        public static T[] FindObjectsOfType<T>() where T : MonoBehaviour
        {
            return StandIn.behaviours.FindAll(b => b is T && b != null && b.gameObject.activeInHierarchy).ConvertAll(b => (T)b).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool isAsset;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; internal set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable runs, unlike the engine.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : class
        {
            foreach (var component in components)
                if (component is T found && component != null) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            // Awake runs here even when the GameObject is inactive, whereas the engine holds it
            // back until the object is first active.
            if (component is MonoBehaviour behaviour && !isAsset) StandIn.Awake(behaviour);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            // Runs to its first yield at once; the frames resume it.
            if (coroutine.Step()) StandIn.coroutines.Add(coroutine);
            return coroutine;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float waitUntil;

        // Runs the routine to its next yield; false once it has ended.
        internal bool Step()
        {
            if (owner == null || !routine.MoveNext()) return false;
            // Any yield other than WaitForSeconds resumes on the next frame, so a yielded
            // Coroutine, which the engine waits to finish, is not waited on here.
            waitUntil = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // The child keeps its localPosition, so its world position moves with the new
                // parent; the engine's parent setter keeps the world position instead.
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>
        /// Rotation (eulerAngles) plays no part in lossyScale or position here, unlike the engine.
        /// </summary>
        public Vector3 lossyScale
        {
            get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
            set
            {
                if (parent == null) { localPosition = value; return; }
                var scale = parent.lossyScale;
                var offset = value - parent.position;
                localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).x * (a - b).x + (a - b).y * (a - b).y + (a - b).z * (a - b).z < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
        public override bool Equals(object other) { return other is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color LerpUnclamped(Color a, Color b, float t)
        {
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
    }

    public class Texture : Object { }
    public class Sprite : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
        // Shader values are drawing, the device's part.
        public void SetFloat(string property, float value) { }
        public void SetColor(string property, Color value) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingLayerID;
        public int sortingOrder;
        private Material[] _materials;

        // Reading material gives this renderer its own instance.
        public Material material
        {
            get { return materials[0]; }
        }

        public Material[] materials
        {
            get { return _materials ?? (_materials = new[] { new Material { mainTexture = new Texture() } }); }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class Animator : Behaviour
    {
        // Playing a state is drawing, the device's part.
        public void Play(int stateNameHash, int layer, float normalizedTime) { }
        /// <summary>
        /// In .NET, string.GetHashCode can differ from one process to the next, unlike the engine's
        /// hash, so these ids hold only within one run.
        /// </summary>
        public static int StringToHash(string name) { return name.GetHashCode(); }
    }

    public class ParticleSystem : Component
    {
        public float time;
        public int PlayCount { get; private set; }
        /// <summary>
        /// Play only counts calls and emits nothing; PlayCount is not an engine member.
        /// </summary>
        public void Play() { PlayCount++; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class SortingLayer
    {
        private static readonly List<string> Names = new List<string> { "Default" };

        public static int NameToID(string name)
        {
            if (!Names.Contains(name)) Names.Add(name);
            return Names.IndexOf(name);
        }
    }

    public static class Random
    {
        private static readonly System.Random Source = new System.Random();
        public static int Range(int min, int max) { return Source.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)Source.NextDouble() * (max - min); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory for the process only, whereas the engine writes them to disk; only
        /// int values exist here.
        /// </summary>
        internal static readonly Dictionary<string, int> Ints = new Dictionary<string, int>();
        public static bool HasKey(string key) { return Ints.ContainsKey(key); }
        public static int GetInt(string key) { return Ints.TryGetValue(key, out var value) ? value : 0; }
        public static void SetInt(string key, int value) { Ints[key] = value; }
    }

    public static class Resources
    {
        // The art is not shipped: every asset loads as a blank placeholder of its type.
        public static T Load<T>(string path) where T : Object, new() { return new T { name = path }; }
        public static void UnloadAsset(Object asset) { Object.Destroy(asset); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// This is a settable field, so a test can choose the reachability; the engine's property
        /// is read-only and reports the device.
        /// </summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 × 1920; the engine reports the device's screen.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// One camera made at first use; the engine instead finds the enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main { get; } = new GameObject("Main Camera").AddComponent<Camera>();
        public float aspect { get { return (float)Screen.width / Screen.height; } }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<Action> _listeners = new List<Action>();
        public void AddListener(Action call) { _listeners.Add(call); }
        public void Invoke() { foreach (var call in _listeners.ToArray()) call(); }
    }
}

namespace UnityEngine
{
    /// <summary>
    /// The stand-in's own entries, which the engine has no counterpart for: time moves only when
    /// the host runs frames, and an asset that is not shipped is made as a blank prefab.
    /// </summary>
    public static class StandIn
    {
        public const float FrameTime = 1f / 30;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Each frame advances time by one step, then runs the coroutines, the tweens and
        /// the Start and Update of live behaviours.</summary>
        public static void RunFrames(int count)
        {
            for (var i = 0; i < count; i++)
            {
                Time.deltaTime = FrameTime;
                Time.time += FrameTime;
                Time.frameCount++;
                // Coroutines resume here before Start and Update, while the engine resumes them
                // after Update.
                foreach (var coroutine in coroutines.ToArray())
                    if (Time.time + 1e-4f >= coroutine.waitUntil && !coroutine.Step()) coroutines.Remove(coroutine);
                DG.Tweening.DOTween.Update(FrameTime);
                foreach (var behaviour in behaviours.ToArray())
                {
                    if (behaviour == null) { behaviours.Remove(behaviour); continue; }
                    if (!behaviour.enabled || !behaviour.gameObject.activeInHierarchy) continue;
                    if (!behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
                    Call(behaviour, "Update");
                }
            }
        }

        public static void RunSeconds(float seconds)
        {
            RunFrames((int)Math.Ceiling(seconds / FrameTime - 1e-3));
        }

        /// <summary>Destroys every live object and tween, as loading a new scene does.</summary>
        public static void NewScene()
        {
            foreach (var behaviour in behaviours.ToArray()) Object.Destroy(behaviour.gameObject);
            behaviours.Clear();
            coroutines.Clear();
            DG.Tweening.DOTween.KillAll();
        }

        /// <summary>
        /// A prefab whose asset is missing: a GameObject with a T, each public field of an engine
        /// type (arrays included) filled with a blank placeholder of that type, placed inside it.
        /// </summary>
        public static T BlankPrefab<T>() where T : Component, new()
        {
            var prefab = new GameObject(typeof(T).Name) { isAsset = true };
            var component = prefab.AddComponent<T>();
            Fill(component, 0);
            return component;
        }

        private static void Fill(Component component, int depth)
        {
            if (depth > 5) return;
            foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var type = field.FieldType;
                if (field.DeclaringType.Assembly == typeof(Object).Assembly || field.GetValue(component) != null) continue;
                if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType()))
                {
                    var array = Array.CreateInstance(type.GetElementType(), 2);
                    for (var i = 0; i < array.Length; i++) array.SetValue(Placeholder(type.GetElementType(), component, field.Name + i, depth), i);
                    field.SetValue(component, array);
                }
                else if (typeof(Object).IsAssignableFrom(type))
                {
                    field.SetValue(component, Placeholder(type, component, field.Name, depth));
                }
            }
        }

        private static Object Placeholder(Type type, Component owner, string name, int depth)
        {
            if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
                return (Object)Activator.CreateInstance(type);
            var go = new GameObject(name) { isAsset = true };
            go.transform.parent = owner.transform;
            if (type == typeof(GameObject)) return go;
            if (type == typeof(Transform)) return go.transform;
            var component = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
            Fill(component, depth + 1);
            return component;
        }

        internal static void Awake(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            Call(behaviour, "Awake");
        }

        internal static void Call(MonoBehaviour behaviour, string method)
        {
            var info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                info?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Copies a GameObject with its children and components; fields that point inside
        /// the original point at the copies.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var copy = CloneTree(original, null, map);
            foreach (var component in map.Values)
            {
                for (var type = component.GetType(); type.Assembly != typeof(Object).Assembly; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(component);
                        if (value is Object o && map.TryGetValue(o, out var replacement)) field.SetValue(component, replacement);
                        if (value is Object[] array)
                        {
                            var remapped = (Object[])array.Clone();
                            for (var i = 0; i < remapped.Length; i++)
                                if (remapped[i] is Object item && map.TryGetValue(item, out var r)) remapped[i] = r;
                            field.SetValue(component, remapped);
                        }
                    }
            }
            foreach (var component in new List<Object>(map.Values))
                if (component is MonoBehaviour behaviour) Awake(behaviour);
            return copy;
        }

        private static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = (GameObject)original.Copy();
            copy.isAsset = false;
            copy.components = new List<Component>();
            map[original] = copy;
            foreach (var component in original.components)
            {
                var componentCopy = (Component)component.Copy();
                componentCopy.gameObject = copy;
                if (componentCopy is MonoBehaviour behaviour) behaviour.started = false;
                copy.components.Add(componentCopy);
                map[component] = componentCopy;
            }
            copy.transform = (Transform)map[original.transform];
            copy.transform.children = new List<Transform>();
            copy.transform.parentTransform = null;
            copy.transform.parent = parent;
            foreach (var child in original.transform.children) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }
    }
}

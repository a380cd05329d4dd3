// Stand-in for the Unity engine: only what the scripts call, plus what the example and the tests
// need to set a level up and read what happened. No physics simulation, rendering or audio.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;

        public static Vector2 up => new Vector2(0, 1);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : this;

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    }

    public class Object
    {
        public static readonly List<Object> kept = new List<Object>();

        public static void DontDestroyOnLoad(Object target) => kept.Add(target);

        /// <summary>
        /// This stub removes a game object from the level at once and ignores a component. Unity
        /// destroys components too and defers destruction until the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.live.Remove(obj as GameObject);
    }

    public static class Application
    {
        // A level load: what DontDestroyOnLoad did not keep is gone.
        public static void LoadLevel() => GameObject.live.RemoveAll(o => !Object.kept.Contains(o));
    }

    public class GameObject : Object
    {
        // The live objects of the level, in the order they were made.
        public static readonly List<GameObject> live = new List<GameObject>();

        public string name, tag;

        public bool activeSelf = true;

        public readonly Transform transform;

        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Both searches here also return inactive objects. Unity's GameObject.Find and
        /// FindGameObjectsWithTag return only active ones.
        /// </summary>
        public static GameObject Find(string name) => live.Find(o => o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => live.FindAll(o => o.tag == tag).ToArray();

        public override string ToString() => name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        // Set by the host.
        public static float time;
    }

    public class AudioSource : Component
    {
        public bool playOnAwake = true;
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Rigidbody2D : Component
    {
        public Vector2 force;

        public float torque;

        public void AddForce(Vector2 f) => force = new Vector2(force.x + f.x, force.y + f.y);

        public void AddTorque(float t) => torque += t;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    /// <summary>
    /// OverlapCircleAll here checks each live object's position against its first Collider2D. Unity
    /// tests the shape of the collider instead.
    /// </summary>
    public static class Physics2D
    {
        // The colliders whose object's position lies within radius of point.
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) =>
            GameObject.live.Select(o => o.GetComponent<Collider2D>())
                .Where(c => c != null && ((Vector3)(Vector2)c.transform.position - point).magnitude <= radius).ToArray();
    }
}

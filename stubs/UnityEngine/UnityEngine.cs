// A plain stand-in for the Unity engine, with no renderer and no sound: only the members that the
// scene's scripts and the example call, so that they build and run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y) : this(x, y, 0) { }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 delta = target - current;
            float distance = MathF.Sqrt(delta.x * delta.x + delta.y * delta.y + delta.z * delta.z);
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            float step = maxDistanceDelta / distance;
            return new Vector3(current.x + delta.x * step, current.y + delta.y * step, current.z + delta.z * step);
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    // Carried only: nothing here turns.
    public struct Quaternion { }

    public class Object
    {
        // The objects in the scene, in the order they were made.
        protected static readonly List<GameObject> scene = new List<GameObject>();
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        // Null and objects already gone are passed over.
        public static void Destroy(Object obj) => scene.Remove(obj as GameObject);

        public static T[] FindObjectsOfType<T>() where T : Object => scene.OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method of that name, public or private, on each component that has one.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    // Named placeholders: no sound or motion data.
    public class AudioClip : Object { }

    public class AnimationClip : Object { }

    // Playing is a flag: a disabled source does not start and is silent.
    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public bool isPlaying => enabled && playing;

        public void Play() => playing = enabled;
    }

    public class Animation : Behaviour
    {
        bool playing;
        public AnimationClip clip;
        public bool isPlaying => enabled && playing;

        public void Play() => playing = enabled;
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit() => quitRequested = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

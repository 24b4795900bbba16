// A plain stand-in for the Unity engine, not the engine: only the types and members that src/,
// the example and the tests call. The host sets Time.deltaTime and sends Awake; CreateInstance sends
// OnEnable, as the engine does when it creates or loads an asset.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public static class Mathf
    {
        public static bool Approximately(float a, float b)
        {
            return Math.Abs(a - b) <= 1e-6f * Math.Max(Math.Abs(a), Math.Abs(b));
        }

        public static float Clamp(float value, float min, float max) { return Math.Max(min, Math.Min(value, max)); }

        public static int Clamp(int value, int min, int max) { return Math.Max(min, Math.Min(value, max)); }

        public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color Lerp(Color a, Color b, float t)
        {
            return new Color(Mathf.Lerp(a.r, b.r, t), Mathf.Lerp(a.g, b.g, t), Mathf.Lerp(a.b, b.b, t), Mathf.Lerp(a.a, b.a, t));
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public class Object
    {
        /// <summary>
        /// Only null gives false here; Unity's bool conversion also gives false for a destroyed
        /// object.
        /// </summary>
        public static implicit operator bool(Object self) { return self is not null; }

        internal void Send(string methodName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            GetType().GetMethod(methodName, flags)?.Invoke(this, null);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject() { transform = AddComponent<Transform>(); }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public void SendMessage(string methodName)
        {
            // A component without the method is skipped silently; Unity's SendMessage by default
            // logs an error when nothing receives the message.
            foreach (Component component in components) component.Send(methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public int childCount => children.Count;

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>
        /// Only adds the child to the new parent's list without removing it from an earlier one;
        /// Unity's SetParent moves it.
        /// </summary>
        public void SetParent(Transform parent) { parent.children.Add(this); }
    }

    public class MonoBehaviour : Component { }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            T instance = new T();
            // Sends only OnEnable; Unity's CreateInstance also calls Awake.
            instance.Send("OnEnable");
            return instance;
        }
    }
}

namespace UnityEngine.Rendering
{
    public class SortingGroup : Component
    {
        public int sortingOrder;
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable;
    }
}

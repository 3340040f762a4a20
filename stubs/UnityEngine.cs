// Stand-in for the Unity engine, which no registry serves: only the members that the library, its tests and
// the example call.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        ChineseSimplified,
        English,
        Unknown
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 one => new Vector3 { x = 1f, y = 1f, z = 1f };
    }

    public class GameObject
    {
        public string name;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component
        {
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// A new Transform starts with scale zero here, unlike Unity, where it starts at one.
        /// </summary>
        public Vector3 localPosition, localEulerAngles, localScale;
        public Transform parent { get; private set; }

        public Transform Find(string name)
        {
            return children.Find(child => child.name == name);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            // worldPositionStays is ignored here, unlike Unity, where true keeps the world
            // transform by changing the local values.
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }
    }

    public class TextAsset
    {
        public string text;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : TextAsset, new()
        {
            path = Path.Combine("Resources", path + ".txt");
            return File.Exists(path) ? new T { text = File.ReadAllText(path) } : null;
        }
    }
}

// Stands in for the Unity engine: game objects, their components and the transform.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            FrameLoop.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unlike Unity, which finds only active objects, this stub also returns inactive ones.
        /// </summary>
        public static GameObject Find(string name) => FrameLoop.objects.Find(o => o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => FrameLoop.objects.Find(o => o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// A plain field here; in Unity, setting parent reparents the transform and keeps its world
        /// position.
        /// </summary>
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => System.Console.Error.WriteLine(message);
    }
}

// Stands in for the Unity engine: the frame loop, keys and scene loading.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, B }

    public static class Input
    {
        internal static KeyCode? key;
        public static bool GetKey(KeyCode code) => key == code;
        public static bool GetKeyDown(KeyCode code) => key == code;
    }

    public static class Application
    {
        // The other scenes are not part of this project: loading one ends the frame loop.
        public static void LoadLevel(int index) => FrameLoop.LoadedScene = index;
    }

    public static class FrameLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static int? LoadedScene { get; internal set; }

        public static void NewScene()
        {
            objects.Clear();
            started.Clear();
            LoadedScene = null;
        }

        // Steps one frame: Start once on every new component, then Update on every component of every active object.
        // Returns false once a scene has been loaded, after printing its number.
        public static bool Step(float deltaTime, KeyCode? key = null)
        {
            Time.deltaTime = deltaTime;
            Input.key = key;
            foreach (Component component in Active())
            {
                if (started.Add(component))
                {
                    Call(component, "Start");
                }
            }
            foreach (Component component in Active())
            {
                Call(component, "Update");
            }
            if (LoadedScene == null)
            {
                return true;
            }
            Console.WriteLine("scene " + LoadedScene);
            return false;
        }

        static List<Component> Active()
        {
            List<Component> active = new List<Component>();
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeSelf)
                {
                    active.AddRange(o.components);
                }
            }
            return active;
        }

        static void Call(Component component, string method)
        {
            component.GetType().GetMethod(method, flags, Type.EmptyTypes)?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}

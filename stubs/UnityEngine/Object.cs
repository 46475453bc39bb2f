// Stands in for the Unity engine: its objects (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform). Positions are kept relative to the parent, without rotation or scale.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        static readonly List<GameObject> destroyed = new List<GameObject>();

        /// <summary>
        /// Only a GameObject can be copied here, with its own components and no children or parent.
        /// A cloned script's references to the original's components still point there, whereas
        /// Unity copies the whole hierarchy and repoints such references at the copy.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var from = original as GameObject;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag, layer = from.layer, activeSelf = from.activeSelf };
            copy.transform.position = from.transform.position;
            copy.transform.localScale = from.transform.localScale;
            foreach (var component in from.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.started = false;
                copy.components.Add(clone);
            }
            return copy as T;
        }

        /// <summary>
        /// Destroying a component does nothing in this stub, while Unity removes it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) destroyed.Add(gameObject);
        }

        // The end of the frame: destroyed objects leave the scene with their children.
        internal static void DestroyPending()
        {
            SceneManager.GetActiveScene().objects.RemoveAll(o =>
            {
                for (var t = o.transform; t != null; t = t.parent)
                    if (destroyed.Contains(t.gameObject)) return true;
                return false;
            });
            destroyed.Clear();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.GetActiveScene()?.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) =>
            SceneManager.GetActiveScene().objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) => Console.WriteLine(message);

        // Calls a script's message by name, as Unity does; an exception is logged and the frame goes on.
        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message} ({GetType().Name}.{methodName})");
            }
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Setting parent keeps localPosition, so the world position shifts with the new parent;
        /// Unity's parent setter keeps the world position.
        /// </summary>
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public void Translate(Vector3 translation) => position += translation;
    }
}

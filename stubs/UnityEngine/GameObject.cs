// A stand-in for Unity's engine: GameObject, its components and its place in the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Add(new T());
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            Engine.components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        /// <summary>
        /// Only the flag changes; unlike Unity, no OnEnable or OnDisable is sent to the scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// This matches the whole name only, whereas Unity's GameObject.Find also accepts a path
        /// with '/' separators.
        /// </summary>
        public static GameObject Find(string name)
        {
            return scene.Find(o => o.name == name && o != null && o.activeInHierarchy);
        }

        internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> clones)
        {
            var clone = new GameObject(source.name) { tag = source.tag };
            clone.SetActive(source.activeSelf);
            clone.transform.SetParent(parent, false);
            clones[source] = clone;
            foreach (Component component in source.components)
            {
                clones[component] = component is Transform ? clone.transform : clone.Add((Component)Activator.CreateInstance(component.GetType()));
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, clone.transform, clones);
            }
            return clone;
        }
    }
}

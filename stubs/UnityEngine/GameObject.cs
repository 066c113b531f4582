// Stand-in for Unity's scene objects (GameObject, Component, MonoBehaviour, Transform): a
// GameObject holds its components, and a Transform knows its parent and children. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject?.transform;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// position is a plain field in this stub, unlike Unity, where changing a parent's position
        /// moves its children too.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public string name;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Inactive objects are collected too in this stub, unlike Unity, whose
        /// GetComponentsInChildren&lt;T&gt;() skips inactive ones by default.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found)
        {
            foreach (var component in components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }

            foreach (var child in transform.children)
            {
                child.gameObject.Collect(found);
            }
        }
    }
}

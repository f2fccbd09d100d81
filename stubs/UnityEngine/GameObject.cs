// Stand-in for the Unity engine (UnityEngine): game objects, which hold components.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            EngineHost.scene.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// On an active object the new component wakes at once; on an inactive one, when the
        /// object first becomes active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);

            if (activeSelf && component is MonoBehaviour behaviour)
            {
                behaviour.Enable();
            }

            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }

            return default;
        }

        /// <summary>
        /// Deactivating sends no OnDisable in this stub, unlike Unity, and activating wakes scripts
        /// by this object's own flag alone, where Unity also needs every parent active.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }

            activeSelf = value;

            if (value)
            {
                foreach (Component component in components.ToArray())
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviour.Enable();
                    }
                }
            }
        }

        internal override void MarkDestroyed()
        {
            base.MarkDestroyed();

            foreach (Component component in components)
            {
                component.MarkDestroyed();
            }

            foreach (Transform child in transform.children)
            {
                child.gameObject.MarkDestroyed();
            }
        }
    }
}

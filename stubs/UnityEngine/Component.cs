// Stand-in for the Unity engine (UnityEngine): components and the script messages the engine sends.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;

        /// <summary>
        /// Runs the coroutine to its first yield at once; the host runs the rest in later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            EngineHost.StartCoroutine(this, routine);
        }

        internal void Enable()
        {
            if (!awake)
            {
                awake = true;
                Send("Awake");
            }

            Send("OnEnable");
        }

        /// <summary>
        /// A message is a method found by name, public or private, on the class or a base class;
        /// the most derived one runs. Destroyed and inactive objects get none.
        /// </summary>
        internal void Send(string message)
        {
            if (!this || !gameObject.activeSelf)
            {
                return;
            }

            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, flags, null, Type.EmptyTypes, null);

                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}

// Stand-in for the Unity engine: the host's part, which the engine's player loop does for the
// scripts. These calls belong to the stand-in, not to Unity's API.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly HashSet<int> pressedButtons = new HashSet<int>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static double time;
        static int frame;

        /// <summary>
        /// Runs one frame: Start once for each active component not yet started, then Update, then
        /// the coroutines whose wait is over, then LateUpdate.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            scene.RemoveAll(gameObject => !gameObject);

            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }

            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                behaviour.Send("Update");
            }

            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (!coroutine.owner || !coroutine.owner.gameObject.activeSelf)
                {
                    coroutines.Remove(coroutine);
                }
                else if (coroutine.frame < frame && time >= coroutine.resumeAt)
                {
                    coroutines.Remove(coroutine);
                    Resume(coroutine);
                }
            }

            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                behaviour.Send("LateUpdate");
            }

            pressedButtons.Clear();
        }

        /// <summary>
        /// Holds the mouse button down for the next frame.
        /// </summary>
        public static void PressMouseButton(int button)
        {
            pressedButtons.Add(button);
        }

        /// <summary>
        /// Destroys every object of the scene, as loading a new scene does. Saved preferences stay.
        /// </summary>
        public static void UnloadScene()
        {
            foreach (GameObject gameObject in scene.ToArray())
            {
                Object.Destroy(gameObject);
            }

            scene.Clear();
            coroutines.Clear();
            pressedButtons.Clear();
            Time.deltaTime = 0f;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Resume(new Coroutine { owner = owner, body = body });
        }

        static void Resume(Coroutine coroutine)
        {
            if (!coroutine.body.MoveNext())
            {
                return;
            }

            WaitForSeconds wait = coroutine.body.Current as WaitForSeconds;
            coroutine.resumeAt = time + (wait != null ? wait.seconds : 0f);
            coroutine.frame = frame;
            coroutines.Add(coroutine);
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            return scene.Where(gameObject => gameObject && gameObject.activeSelf)
                .SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>())
                .ToList();
        }
    }
}

// Stand-in for Unity's scene loading and the Unity player's own part: the table of scenes, which
// the start fills, and one frame step.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation load = new AsyncOperation { scene = sceneName };
            Player.loads.Add(load);
            return load;
        }

        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);
    }
}

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>
        /// Each scene's builder by name: the code that makes that scene's objects.
        /// </summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        /// <summary>
        /// The name of the scene on show.
        /// </summary>
        public static string scene;
        /// <summary>
        /// The objects of the scene on show, in the order they were made.
        /// </summary>
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static List<Invoke> invokes = new List<Invoke>();
        internal static float time;

        internal class Invoke
        {
            internal MonoBehaviour behaviour;
            internal string method;
            internal float due;
            internal float rate;
        }

        /// <summary>
        /// One frame: loads a scene whose activation is allowed, gives each script of an active
        /// object Awake and OnEnable once, Start once, then Update, and runs the invokes that are due.
        /// </summary>
        public static void Step(float delta)
        {
            Time.deltaTime = delta;
            AsyncOperation load = loads.Find(l => l.allowSceneActivation);
            if (load != null)
            {
                objects.Clear();
                invokes.Clear();
                loads.Clear();
                scene = load.scene;
                scenes[scene]();
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.awake && go.activeInHierarchy)
                {
                    Enable(go);
                }
            }
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    if (go.activeInHierarchy && !component.started)
                    {
                        component.started = true;
                        Send(component, "Start");
                    }
                }
            }
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component component in go.components.ToArray())
                {
                    if (go.activeInHierarchy && component.started)
                    {
                        Send(component, "Update");
                    }
                }
            }
            foreach (Invoke invoke in invokes.ToArray())
            {
                if (invokes.Contains(invoke) && invoke.due <= time)
                {
                    invoke.due += invoke.rate;
                    Send(invoke.behaviour, invoke.method);
                }
            }
            time += delta;
        }

        /// <summary>
        /// For an object that has just come into view, and its active children: Awake the first
        /// time, then OnEnable.
        /// </summary>
        internal static void Enable(GameObject go)
        {
            if (!go.activeSelf)
            {
                return;
            }
            foreach (string method in go.awake ? new[] { "OnEnable" } : new[] { "Awake", "OnEnable" })
            {
                foreach (Component component in go.components.ToArray())
                {
                    Send(component, method);
                }
            }
            go.awake = true;
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Enable(go.transform.GetChild(i).gameObject);
            }
        }

        /// <summary>
        /// Calls a script's method by name, private ones too; what it throws is logged, as Unity
        /// does, and the game goes on.
        /// </summary>
        internal static void Send(Component component, string method, object value = null)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(component, info.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}

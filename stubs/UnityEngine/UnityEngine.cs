// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts
// and the start call, each doing its plain work. It draws nothing and has no physics.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static implicit operator bool(Object obj) => obj is not null;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        /// <summary>
        /// Calls the named method, private ones too, after delay seconds and then every rate seconds.
        /// </summary>
        public void InvokeRepeating(string methodName, float delay, float rate)
        {
            Player.invokes.Add(new Player.Invoke { behaviour = this, method = methodName, due = Player.time + delay, rate = rate });
        }

        public void CancelInvoke(string methodName)
        {
            Player.invokes.RemoveAll(i => i.behaviour == this && i.method == methodName);
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        public bool activeSelf = true;
        internal List<Component> components = new List<Component>();
        internal bool awake;

        /// <summary>
        /// A new object of the scene on show, with a Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Adds a component; a RectTransform takes the place of the Transform, as on a UI object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);

        /// <summary>
        /// Shows or hides the object; one that comes into view gets OnEnable at once.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
            {
                Player.Enable(this);
            }
        }

        /// <summary>
        /// Calls the named method on each script of this object, with the value where it takes one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                Player.Send(component, methodName, value);
            }
        }

        /// <summary>
        /// The first active object of the scene with this name, or null.
        /// </summary>
        public static GameObject Find(string name) => Player.objects.Find(o => o.name == name && o.activeInHierarchy);
    }

    /// <summary>
    /// Position and Euler angles, without scale; a child's position is its parent's plus its own.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 eulerAngles;
        Transform parent_transform;
        List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parent_transform;
            set
            {
                parent_transform?.children.Remove(this);
                parent_transform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// The descendant at a path of child names such as "a/b", or null.
        /// </summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found?.children.Find(c => c.name == part);
            }
            return found;
        }

        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);

        public void Rotate(Vector3 euler) => eulerAngles += euler;

        public void Translate(float x, float y, float z) => localPosition += new Vector3(x, y, z);

        /// <summary>
        /// Turns to face the target: pitch about X, then yaw about Y.
        /// </summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI);
        }
    }

    public class RectTransform : Transform
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
        public static Vector3 zero => new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public void Normalize()
        {
            float length = MathF.Sqrt(x * x + y * y + z * z);
            if (length > 0)
            {
                this = this * (1 / length);
            }
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AnimationClip : Object
    {
    }

    /// <summary>
    /// Nothing is drawn here, so playing a clip moves nothing.
    /// </summary>
    public class Animation : Component
    {
        public AnimationClip clip;

        public void Play()
        {
        }

        public void Stop()
        {
        }
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class Collider : Component
    {
    }

    public class AsyncOperation
    {
        /// <summary>
        /// While false, the scene is held back; once true, it loads at the next frame.
        /// </summary>
        public bool allowSceneActivation = true;
        internal string scene;
    }

    /// <summary>
    /// Kept in memory for as long as the process runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public enum SystemLanguage
    {
        Chinese,
        English,
    }

    public static class Application
    {
        public static SystemLanguage systemLanguage => CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "zh" ? SystemLanguage.Chinese : SystemLanguage.English;
    }
}

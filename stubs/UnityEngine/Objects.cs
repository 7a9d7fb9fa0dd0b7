// A stand-in of the Unity engine: objects, components and script messages, called by name as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null reference is false here, so a dropped object still tests true; Unity also
        /// treats a destroyed object as false.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Live().SelectMany(g => g.components).OfType<T>().FirstOrDefault();

        public static void DontDestroyOnLoad(Object target) =>
            ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, dropped;
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal bool activeInHierarchy =>
            !dropped && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag; Unity also sends OnEnable or OnDisable to the object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            // As the engine's serializer does, a public string field starts empty, not null.
            foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (field.FieldType == typeof(string) && field.GetValue(component) == null) field.SetValue(component, "");
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();

        // Calls the named private or public method on each script of this object; an exception is logged.
        public void SendMessage(string methodName, object value = null)
        {
            // When no script has the method, this does nothing, whereas Unity's default logs an
            // error for a missing receiver.
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Repeat { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        Vector3 euler;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Position is world-space and ignores the parent, so children do not move with it, unlike
        /// Unity.
        /// </summary>
        public Vector3 position { get; set; }

        public Vector3 eulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

        public Vector3 forward
        {
            get
            {
                float pitch = euler.x * MathF.PI / 180, yaw = euler.y * MathF.PI / 180;
                return new Vector3(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
            }
        }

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

        /// <summary>
        /// Matches only direct children by exact name; Unity's Find also accepts a slash-separated
        /// path.
        /// </summary>
        public Transform Find(string childName) => children.FirstOrDefault(c => c.name == childName);
    }
}

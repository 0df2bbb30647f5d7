// Stand-in for the Unity engine: objects, components, game objects and transforms, following
// Unity's rules where the game scripts rely on them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // False for null and once destroyed, as in Unity.
        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        // Deferred to the end of the frame.
        public static void Destroy(GameObject gameObject)
        {
            PlayerLoop.doomed.Add(gameObject);
        }

        public static void DestroyImmediate(GameObject gameObject)
        {
            PlayerLoop.Kill(gameObject);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return PlayerLoop.objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();

        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<RectTransform>();
            PlayerLoop.objects.Add(this);
        }

        // Awake and OnEnable run at once on an active object, else at its first SetActive(true).
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour)
                behaviour.Enable();
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                if (value)
                    behaviour.Enable();
                else
                    behaviour.Send("OnDisable");
            }
            if (!value)
                PlayerLoop.timers.RemoveAll(t => t.routine != null && t.owner.gameObject == this);
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Inactive objects are searched too, unlike Unity, which by default returns a component
        /// only from an active object.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            T found = GetComponent<T>();
            foreach (GameObject child in PlayerLoop.objects.ToArray())
                if (found == null && child.transform.parent == transform)
                    found = child.GetComponentInChildren<T>();
            return found;
        }

        // A method that returns IEnumerator is started as a coroutine.
        public void SendMessage(string methodName)
        {
            // A missing method is skipped silently here, while Unity by default logs an error when
            // no receiver exists.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                behaviour.Send(methodName);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Plain fields: a child does not move with its parent, unlike Unity, where world position
        /// follows the parent.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
        Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles += new Vector3(xAngle, yAngle, zAngle);
        }
    }

    public class RectTransform : Transform
    {
    }
}

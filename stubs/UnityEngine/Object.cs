// Stand-in for Unity's object model: Object, GameObject, Component, MonoBehaviour, Transform and RectTransform,
// with the members the game's scripts call. A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool IsAlive => !destroyed;

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go)
            {
                return (T)(Object)go.Clone(go.name + "(Clone)");
            }
            var component = (Component)(Object)original;
            GameObject copy = component.gameObject.Clone(component.gameObject.name + "(Clone)");
            return (T)(Object)copy.components[component.gameObject.components.IndexOf(component)];
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        public static void Destroy(Object obj, float t)
        {
            Engine.Destroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || !x.IsAlive;
            bool yNull = y is null || !y.IsAlive;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        /// <summary>
        /// Every object gets a RectTransform here, unlike Unity, where plain objects have a
        /// Transform.
        /// </summary>
        public RectTransform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy =>
            activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            Attach(component);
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
        /// Only sets the flag, unlike Unity, which also runs OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        internal GameObject Clone(string cloneName)
        {
            var copy = new GameObject(cloneName) { activeSelf = activeSelf };
            copy.components.Clear();
            foreach (Component component in components)
            {
                copy.Attach(component.Copy());
            }
            copy.transform = (RectTransform)copy.components[0];
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(child.gameObject.name).transform.SetParent(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool IsAlive => !destroyed && !(gameObject is null) && !gameObject.destroyed;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Only relinks the parent and child lists; Unity's SetParent by default also adjusts local
        /// placement to keep the world position.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>
        /// Matches a direct child's exact name only, unlike Unity, which also follows paths split
        /// by '/'.
        /// </summary>
        public Transform Find(string childName)
        {
            return children.Find(child => child.gameObject.name == childName);
        }

        internal override Component Copy()
        {
            var copy = (Transform)base.Copy();
            copy.parent = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;
        /// <summary>
        /// A fixed field that rotation never updates, unlike Unity, where up follows the rotation.
        /// </summary>
        public Vector3 up = new Vector3(0, 1, 0);
    }
}

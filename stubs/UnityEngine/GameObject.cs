// Stand-in for the game engine's API (not the engine): GameObject, Component, Transform, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>A named object with an active flag, a Transform and components.</summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.Register(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || !active) return false;
                Transform p = transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        /// <summary>Activating runs Awake (once) and OnEnable on the object's and its children's scripts; deactivating runs OnDisable and stops their coroutines.</summary>
        public void SetActive(bool value)
        {
            if (active == value || destroyed) return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.HierarchyActiveChanged(this, now);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (Find(req.required) == null) AddComponent(req.required);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) Engine.Wake(mb);
            return c;
        }

        internal Component Find(Type type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T GetComponent<T>()
        {
            Component c = Find(typeof(T));
            return c == null ? default(T) : (T)(object)c;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.AllObjects())
            {
                // Only the whole name is compared. Unity takes a name with '/' as a path down the
                // hierarchy; this stub does not.
                if (go.name == name && go.activeInHierarchy) return go;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>Positions and scales as plain values (no rotation): a child's world position is its parent's position plus its local position scaled by the parent's scale.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>Setting it keeps the world position, as SetParent does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        /// <summary>Keeps the world position, as the engine does.</summary>
        public void SetParent(Transform newParent)
        {
            if (parentTransform == newParent) return;
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            // Only the world position is kept, and the local scale is left unchanged. Unity also
            // adjusts localScale so the world scale stays the same.
            position = world;
            bool now = gameObject.activeInHierarchy;
            if (was != now) Engine.HierarchyActiveChanged(gameObject, now);
        }

        internal void Detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = null;
        }

        internal List<Transform> ChildList
        {
            get { return children; }
        }

        internal Transform root
        {
            get { return parentTransform == null ? this : parentTransform.root; }
        }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        internal Vector3 TransformPoint(Vector3 local)
        {
            return position + Vector3.Scale(lossyScale, local);
        }

        public Vector3 InverseTransformPoint(Vector3 world)
        {
            Vector3 s = lossyScale;
            Vector3 d = world - position;
            return new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>A child by name (inactive ones included); "a/b" walks down the path.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                {
                    if (c.name == part) { next = c; break; }
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                {
                    Engine.Send(mb, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    /// <summary>Base of the game's scripts. Messages (Awake, Start, Update, ...) are found by name, private ones included.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.FindMessage(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null));
        }
    }
}

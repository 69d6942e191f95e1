// Stand-in for the game engine's API (not the engine): the base object, its null semantics, and the empty attributes.
using System;

namespace UnityEngine
{
    /// <summary>Base of everything the engine owns. A destroyed object compares equal to null and converts to false.</summary>
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (other == null) return destroyed;
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        /// <summary>Marks the object (a GameObject or a component) to be destroyed at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj)) return;
            Engine.MarkForDestroy(obj);
        }

        /// <summary>Keeps the object's root GameObject when a scene is loaded.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component c) go = c.gameObject;
            if (go == null) return;
            go.transform.root.gameObject.keepOnLoad = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    /// <summary>AddComponent adds the named components first when the object lacks them, as the engine does.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type required;

        public RequireComponent(Type requiredComponent)
        {
            required = requiredComponent;
        }
    }
}

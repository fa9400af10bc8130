// Stand-in for the Unity engine (not Unity itself): the base Object class with Unity's fake-null rules.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine.Host;

namespace UnityEngine
{
    public class Object
    {
        private static int nextId;

        internal int id = ++nextId;
        internal bool destroyed;

        public virtual string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Engine.Clone(original, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Engine.Clone(original, true, position, rotation);
        }

        public static void Destroy(Object obj) => Engine.QueueDestroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.QueueDestroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (target is Component component)
            {
                go = component.gameObject;
            }
            if (go is null)
            {
                return;
            }
            while (go.transform.parent is not null)
            {
                go = go.transform.parent.gameObject;
            }
            go.dontDestroy = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Object found in Engine.FindObjects(typeof(T)))
            {
                return (T)found;
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> result = new List<T>();
            foreach (Object found in Engine.FindObjects(typeof(T)))
            {
                result.Add((T)found);
            }
            return result.ToArray();
        }

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = ++nextId;
            copy.destroyed = false;
            return copy;
        }

        private static bool IsNull(Object o) => o is null || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object exists) => !IsNull(exists);

        public override bool Equals(object other)
        {
            if (other is null)
            {
                return destroyed;
            }
            Object o = other as Object;
            return o is not null && this == o;
        }

        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
        /// <summary>
        /// This gives only the name, where Unity adds the type in parentheses after it.
        /// </summary>
        public override string ToString() => name;
    }
}

// Stand-in for the Unity engine (not Unity itself): Instantiate, copying a hierarchy and the fields Unity serializes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Host
{
    public static partial class Engine
    {
        private static readonly Dictionary<Type, FieldInfo[]> copiedFields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (original is null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            if (original is Component component)
            {
                source = component.gameObject;
            }
            if (source is null)
            {
                Object asset = original.ShallowCopy();
                asset.name = original.name + "(Clone)";
                return asset;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<Component> pairs = new List<Component>();
            GameObject copy = CopyObject(source, null, map, pairs);
            copy.name = source.name + "(Clone)";
            for (int i = 0; i < pairs.Count; i += 2)
            {
                CopyFields(pairs[i], pairs[i + 1], map);
            }
            copy.transform.localPosition = place ? position : source.transform.position;
            copy.transform.localRotation = place ? rotation : source.transform.rotation;
            if (!loading)
            {
                Activate(copy, false);
            }
            return original is GameObject ? copy : map[original];
        }

        private static GameObject CopyObject(GameObject source, GameObject parent, Dictionary<Object, Object> map, List<Component> pairs)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.active = source.active;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            if (parent is not null)
            {
                copy.transform.AttachCopy(parent.transform);
            }
            foreach (Component c in source.components.ToArray())
            {
                if (c is Transform)
                {
                    continue;
                }
                Component added = AddComponent(copy, c.GetType(), false);
                map[c] = added;
                pairs.Add(c);
                pairs.Add(added);
            }
            foreach (Transform child in source.transform.children.ToArray())
            {
                CopyObject(child.gameObject, copy, map, pairs);
            }
            return copy;
        }

        private static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo field in FieldsToCopy(source.GetType()))
            {
                field.SetValue(copy, CopyValue(field.GetValue(source), map));
            }
        }

        private static FieldInfo[] FieldsToCopy(Type type)
        {
            if (copiedFields.TryGetValue(type, out FieldInfo[] cached))
            {
                return cached;
            }
            List<FieldInfo> result = new List<FieldInfo>();
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t is not null && t != typeof(Component); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Engine).Assembly;
                foreach (FieldInfo field in t.GetFields(flags))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (engineType || ((field.IsPublic || field.IsDefined(typeof(SerializeField), true)) && IsSerializable(field.FieldType, false)))
                    {
                        result.Add(field);
                    }
                }
            }
            cached = result.ToArray();
            copiedFields[type] = cached;
            return cached;
        }

        private static bool IsSerializable(Type type, bool element)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (typeof(Delegate).IsAssignableFrom(type) || type.IsInterface || type.IsPointer)
            {
                return false;
            }
            if (type.IsArray)
            {
                return !element && type.GetArrayRank() == 1 && IsSerializable(type.GetElementType(), true);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return !element && IsSerializable(type.GetGenericArguments()[0], true);
            }
            // Any struct counts as serializable here, while Unity copies a custom struct only when
            // it is marked [Serializable].
            if (type.IsValueType)
            {
                return true;
            }
            string assembly = type.Assembly.GetName().Name;
            bool framework = type.Assembly == typeof(object).Assembly || assembly.StartsWith("System") || assembly == "mscorlib" || assembly == "netstandard";
            return type.IsClass && !framework && type.IsDefined(typeof(SerializableAttribute), false);
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object reference)
            {
                return map.TryGetValue(reference, out Object mapped) ? mapped : reference;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            // An instance of a [Serializable] class is returned as is, so the clone shares it with
            // the original, whereas Unity serializes such a field by value and gives the clone its
            // own copy.
            return value;
        }
    }
}

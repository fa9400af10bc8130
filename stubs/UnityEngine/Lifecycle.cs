// Stand-in for the Unity engine (not Unity itself): object lists, messages, activation, destruction, coroutines and triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Host
{
    public static partial class Engine
    {
        private sealed class DelayedDestroy
        {
            public Object target;
            public double remaining;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly List<DelayedDestroy> delayedDestroys = new List<DelayedDestroy>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static Dictionary<long, Collider[]> contacts = new Dictionary<long, Collider[]>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static bool loading;

        internal static bool IsLive(GameObject go) => go is not null && !go.destroyed && !go.isPrefab;

        internal static void AddSceneObject(GameObject go)
        {
            objects.Add(go);
            components.Add(go.transform);
        }

        internal static Component AddComponent(GameObject go, Type type, bool wake)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.owner = go;
            go.components.Add(c);
            if (!go.isPrefab)
            {
                components.Add(c);
            }
            if (wake && IsLive(go) && go.activeInHierarchy)
            {
                Wake(c);
            }
            return c;
        }

        internal static IEnumerable<GameObject> ActiveSceneObjects()
        {
            for (int i = 0; i < objects.Count; i++)
            {
                GameObject go = objects[i];
                if (IsLive(go) && go.activeInHierarchy)
                {
                    yield return go;
                }
            }
        }

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (GameObject go in ActiveSceneObjects())
            {
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                }
                for (int i = 0; i < go.components.Count; i++)
                {
                    if (type.IsInstanceOfType(go.components[i]))
                    {
                        yield return go.components[i];
                    }
                }
            }
        }

        internal static List<GameObject> Hierarchy(GameObject root)
        {
            List<GameObject> result = new List<GameObject>();
            AddHierarchy(root, result);
            return result;
        }

        private static void AddHierarchy(GameObject go, List<GameObject> result)
        {
            result.Add(go);
            foreach (Transform child in go.transform.children)
            {
                AddHierarchy(child.gameObject, result);
            }
        }

        internal static List<GameObject> ActiveHierarchy(GameObject root)
        {
            List<GameObject> result = new List<GameObject>();
            if (IsLive(root))
            {
                foreach (GameObject go in Hierarchy(root))
                {
                    if (go.activeInHierarchy)
                    {
                        result.Add(go);
                    }
                }
            }
            return result;
        }

        internal static void MakePrefab(GameObject root)
        {
            foreach (GameObject go in Hierarchy(root))
            {
                go.isPrefab = true;
            }
            objects.RemoveAll(go => go.isPrefab);
            components.RemoveAll(c => c.owner.isPrefab);
            StopCoroutines();
        }

        internal static void RemoveRef<T>(List<T> list, T item) where T : class
        {
            int index = list.FindIndex(x => ReferenceEquals(x, item));
            if (index >= 0)
            {
                list.RemoveAt(index);
            }
        }

        // Activation: Awake (once) and OnEnable.

        internal static void Wake(Component c)
        {
            if (loading)
            {
                return;
            }
            c.awakened = true;
            Send(c, "Awake");
            if (c is Behaviour b && b.enabled && !c.destroyed && c.owner.activeInHierarchy)
            {
                Send(c, "OnEnable");
            }
        }

        internal static void Activate(GameObject go, bool enableAwake)
        {
            if (!IsLive(go) || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c.destroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (!c.awakened)
                {
                    Wake(c);
                }
                else if (enableAwake && c is Behaviour b && b.enabled)
                {
                    Send(c, "OnEnable");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Activate(child.gameObject, enableAwake);
            }
        }

        internal static void Deactivated(List<GameObject> wasActive)
        {
            foreach (GameObject go in wasActive)
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is Behaviour b && b.awakened && b.enabled && !b.destroyed)
                    {
                        Send(c, "OnDisable");
                    }
                }
            }
            StopCoroutines();
        }

        // Messages, found by name on MonoBehaviours (the most derived declaration wins).

        internal static void Send(Component c, string message) => Invoke(c, message, null);

        internal static void Send(Component c, string message, Collider other)
        {
            Invoke(c, message, new object[] { other });
        }

        private static void Invoke(Component c, string message, object[] args)
        {
            if (c is not MonoBehaviour b)
            {
                return;
            }
            MethodInfo method = FindMessage(c.GetType(), message, args is null ? 0 : args.Length);
            if (method is null)
            {
                return;
            }
            try
            {
                if (method.Invoke(c, args) is IEnumerator routine)
                {
                    StartCoroutine(b, routine);
                }
            }
            catch (Exception e)
            {
                ReportException(c.GetType().Name + "." + message, e);
            }
        }

        private static MethodInfo FindMessage(Type type, string message, int parameterCount)
        {
            if (messages.TryGetValue((type, message), out MethodInfo cached))
            {
                return cached;
            }
            MethodInfo found = null;
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; found is null && t is not null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    if (m.Name == message && !m.IsGenericMethodDefinition && m.GetParameters().Length == parameterCount)
                    {
                        found = m;
                        break;
                    }
                }
            }
            messages[(type, message)] = found;
            return found;
        }

        internal static void ReportException(string where, Exception e)
        {
            if (e is TargetInvocationException && e.InnerException is not null)
            {
                e = e.InnerException;
            }
            Exception innermost = e;
            while (innermost.InnerException is not null)
            {
                innermost = innermost.InnerException;
            }
            Debug.Record("EXCEPTION: " + where + ": " + e.Message + " (" + innermost.GetType().Name + ")");
        }

        // Destruction.

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj is null || obj.destroyed)
            {
                return;
            }
            if (delay > 0f)
            {
                delayedDestroys.Add(new DelayedDestroy { target = obj, remaining = delay });
            }
            else
            {
                destroyQueue.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                Object[] batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (Object obj in batch)
                {
                    if (obj.destroyed)
                    {
                        continue;
                    }
                    if (obj is GameObject go)
                    {
                        DestroyObject(go);
                    }
                    else if (obj is Component c)
                    {
                        DestroyComponent(c);
                    }
                    else
                    {
                        obj.destroyed = true;
                    }
                }
            }
            Cleanup();
        }

        private static void DestroyObject(GameObject root)
        {
            List<GameObject> all = Hierarchy(root);
            if (IsLive(root))
            {
                bool[] wasActive = new bool[all.Count];
                for (int i = 0; i < all.Count; i++)
                {
                    wasActive[i] = all[i].activeInHierarchy;
                }
                for (int i = 0; i < all.Count; i++)
                {
                    foreach (Component c in all[i].components.ToArray())
                    {
                        if (c is MonoBehaviour b && b.awakened && !b.destroyed)
                        {
                            if (wasActive[i] && b.enabled)
                            {
                                Send(b, "OnDisable");
                            }
                            Send(b, "OnDestroy");
                        }
                    }
                }
            }
            root.transform.Detach();
            foreach (GameObject go in all)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            StopCoroutines();
        }

        private static void DestroyComponent(Component c)
        {
            // Destroying a Transform is silently ignored here, where Unity logs an error telling
            // the caller to destroy the game object instead.
            if (c is Transform)
            {
                return;
            }
            if (c is MonoBehaviour b && b.awakened && IsLive(b.gameObject))
            {
                if (b.gameObject.activeInHierarchy && b.enabled)
                {
                    Send(b, "OnDisable");
                }
                Send(b, "OnDestroy");
            }
            c.destroyed = true;
            RemoveRef(c.owner.components, c);
            StopCoroutines();
        }

        private static void Cleanup()
        {
            objects.RemoveAll(go => go.destroyed);
            components.RemoveAll(c => c.destroyed);
            coroutines.RemoveAll(co => co.done);
            List<long> gone = new List<long>();
            foreach (KeyValuePair<long, Collider[]> contact in contacts)
            {
                if (contact.Value[0].destroyed || contact.Value[1].destroyed)
                {
                    gone.Add(contact.Key);
                }
            }
            foreach (long key in gone)
            {
                contacts.Remove(key);
            }
        }

        // Coroutines.

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        private static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                ReportException(co.owner.GetType().Name + "." + RoutineName(co.routine), e);
                more = false;
            }
            if (!more)
            {
                co.done = true;
                return;
            }
            co.yieldFrame = Time.frameCount;
            // Only WaitForSeconds delays resumption; any other yielded value, including a nested
            // IEnumerator, another Coroutine or WaitUntil, resumes next frame, whereas Unity runs
            // a yielded IEnumerator as a nested routine and waits on Coroutine and WaitUntil.
            co.resumeAt = co.routine.Current is WaitForSeconds wait ? clock + wait.seconds : double.NegativeInfinity;
        }

        private static string RoutineName(IEnumerator routine)
        {
            string typeName = routine.GetType().Name;
            int end = typeName.IndexOf('>');
            return typeName.StartsWith("<") && end > 1 ? typeName.Substring(1, end - 1) : typeName;
        }

        private static bool CoroutineAlive(Coroutine co)
        {
            return !co.owner.destroyed && IsLive(co.owner.gameObject) && co.owner.gameObject.activeInHierarchy;
        }

        private static void StopCoroutines()
        {
            foreach (Coroutine co in coroutines)
            {
                if (!CoroutineAlive(co))
                {
                    co.done = true;
                }
            }
        }

        private static void AdvanceCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done)
                {
                    continue;
                }
                if (!CoroutineAlive(co))
                {
                    co.done = true;
                }
                else if (Time.frameCount > co.yieldFrame && clock + 1e-6 >= co.resumeAt)
                {
                    Advance(co);
                }
            }
            coroutines.RemoveAll(co => co.done);
        }

        // Triggers: overlapping world boxes, at least one collider a trigger.

        private static bool ColliderLive(Collider c) => !c.destroyed && c.enabled && IsLive(c.gameObject) && c.gameObject.activeInHierarchy;

        private static void UpdateTriggers()
        {
            List<Collider> colliders = new List<Collider>();
            List<Vector3> centers = new List<Vector3>();
            List<Vector3> halves = new List<Vector3>();
            foreach (Component c in components)
            {
                if (c is Collider collider && ColliderLive(collider))
                {
                    Vector3 s = collider.transform.WorldScale;
                    colliders.Add(collider);
                    centers.Add(collider.transform.position + collider.Center);
                    halves.Add(collider.HalfExtents(new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))));
                }
            }

            Dictionary<long, Collider[]> now = new Dictionary<long, Collider[]>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    if (ReferenceEquals(a.gameObject, b.gameObject) || (!a.isTrigger && !b.isTrigger))
                    {
                        continue;
                    }
                    Vector3 d = centers[i] - centers[j];
                    Vector3 h = halves[i] + halves[j];
                    // Overlap is tested on axis-aligned boxes that ignore rotation, with spheres
                    // and capsules reduced to bounding boxes and no Rigidbody required, whereas
                    // Unity tests the true shapes and raises trigger messages only when one side
                    // has a Rigidbody.
                    if (Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z)
                    {
                        if (a.id > b.id)
                        {
                            (a, b) = (b, a);
                        }
                        now[((long)a.id << 32) | (uint)b.id] = new[] { a, b };
                    }
                }
            }

            List<Collider[]> entered = new List<Collider[]>();
            List<Collider[]> exited = new List<Collider[]>();
            foreach (KeyValuePair<long, Collider[]> contact in now)
            {
                if (!contacts.ContainsKey(contact.Key))
                {
                    entered.Add(contact.Value);
                }
            }
            foreach (KeyValuePair<long, Collider[]> contact in contacts)
            {
                if (!now.ContainsKey(contact.Key) && ColliderLive(contact.Value[0]) && ColliderLive(contact.Value[1]))
                {
                    exited.Add(contact.Value);
                }
            }
            contacts = now;

            foreach (Collider[] pair in entered)
            {
                SendToObject(pair[0].gameObject, "OnTriggerEnter", pair[1]);
                SendToObject(pair[1].gameObject, "OnTriggerEnter", pair[0]);
            }
            foreach (Collider[] pair in exited)
            {
                SendToObject(pair[0].gameObject, "OnTriggerExit", pair[1]);
                SendToObject(pair[1].gameObject, "OnTriggerExit", pair[0]);
            }
        }

        private static void SendToObject(GameObject go, string message, Collider other)
        {
            if (!IsLive(go))
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour && !c.destroyed)
                {
                    Send(c, message, other);
                }
            }
        }
    }
}

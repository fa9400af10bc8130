// Stand-in for the Unity engine (not Unity itself): GameObject, its components and the scene look-ups.
using System.Collections.Generic;
using UnityEngine.Host;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        internal bool dontDestroy;
        internal bool active = true;
        private readonly Transform ownTransform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            ownTransform = new Transform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            Engine.AddSceneObject(this);
        }

        public Transform transform => ownTransform;
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (ownTransform.parent is null || ownTransform.parent.gameObject.activeInHierarchy);

        public string tag { get; set; }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            if (!value)
            {
                List<GameObject> wasActive = Engine.ActiveHierarchy(this);
                active = false;
                Engine.Deactivated(wasActive);
            }
            else
            {
                active = true;
                Engine.Activate(this, true);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Engine.AddComponent(this, typeof(T), true);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    result.Add(found);
                }
            }
            return result.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
            {
                return default;
            }
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            foreach (Transform child in ownTransform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found is not null)
                {
                    return found;
                }
            }
            return default;
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = ownTransform; t is not null; t = t.parent)
            {
                foreach (Component c in t.gameObject.components)
                {
                    if (c is T found)
                    {
                        return found;
                    }
                }
            }
            return default;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.ActiveSceneObjects())
            {
                // The whole name is compared, so a name with a slash never matches a path, whereas
                // Unity reads slashes as a hierarchy path.
                if (go.name == name)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.ActiveSceneObjects())
            {
                // A tag that is not defined simply finds nothing in this stub, unlike Unity, which
                // throws for a tag missing from the tag manager.
                if (go.tag == tag)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> result = new List<GameObject>();
            foreach (GameObject go in Engine.ActiveSceneObjects())
            {
                if (go.tag == tag)
                {
                    result.Add(go);
                }
            }
            return result.ToArray();
        }
    }
}

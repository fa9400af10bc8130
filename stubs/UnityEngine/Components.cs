// Stand-in for the Unity engine (not Unity itself): Component, Transform, Behaviour, MonoBehaviour and coroutines.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Host;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;
        internal bool awakened;
        internal bool started;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public T GetComponent<T>() => owner.GetComponent<T>();
        public T[] GetComponents<T>() => owner.GetComponents<T>();
        public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
        public T GetComponentInParent<T>() => owner.GetComponentInParent<T>();
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        internal Vector3 WorldScale => parentTransform is null ? localScale : Vector3.Scale(parentTransform.WorldScale, localScale);

        public Vector3 position
        {
            get
            {
                if (parentTransform is null)
                {
                    return localPosition;
                }
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.WorldScale, localPosition);
            }
            set
            {
                if (parentTransform is null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 p = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                Vector3 s = parentTransform.WorldScale;
                localPosition = new Vector3(Divide(p.x, s.x), Divide(p.y, s.y), Divide(p.z, s.z));
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public int childCount => children.Count;
        public Vector3 forward => rotation * Vector3.forward;

        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            if (parentTransform is not null)
            {
                Engine.RemoveRef(parentTransform.children, this);
            }
            parentTransform = parent;
            if (parent is not null)
            {
                parent.children.Add(this);
            }
            // Only position and rotation are kept when worldPositionStays is true; Unity also
            // changes the local scale so the world scale stays the same.
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
            if (parent is not null && parent.gameObject.isPrefab && !gameObject.isPrefab)
            {
                Engine.MakePrefab(gameObject);
            }
        }

        public Transform GetChild(int index) => children[index];
        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

        internal void Detach()
        {
            if (parentTransform is not null)
            {
                Engine.RemoveRef(parentTransform.children, this);
                parentTransform = null;
            }
        }

        internal void AttachCopy(Transform parent)
        {
            parentTransform = parent;
            parent.children.Add(this);
        }

        private static float Divide(float a, float b) => b == 0f ? 0f : a / b;
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (awakened && Engine.IsLive(owner) && owner.activeInHierarchy)
                {
                    Engine.Send(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled => isEnabled && owner.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done;
        internal int yieldFrame;
        internal double resumeAt = double.NegativeInfinity;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }
    }
}

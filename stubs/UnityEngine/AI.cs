// Stand-in for the Unity engine (not Unity itself): NavMeshAgent, moving straight to its destination (no navigation mesh).
using System;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        [NonSerialized] private Vector3 target;
        [NonSerialized] private bool hasPath;
        [NonSerialized] private float appliedHeight;

        public float speed { get; set; } = 3.5f;
        public float acceleration { get; set; } = 8f;
        public float angularSpeed { get; set; } = 120f;
        public float baseOffset { get; set; }

        public Vector3 destination
        {
            get { return target; }
            set
            {
                target = value;
                hasPath = true;
            }
        }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        internal void Move(float deltaTime)
        {
            if (!hasPath)
            {
                return;
            }
            Transform t = transform;
            Vector3 ground = t.position - Vector3.up * appliedHeight;
            // Moves in a straight line at full speed, ignoring acceleration, angularSpeed and any
            // navigation mesh, where Unity's agent follows a computed path.
            Vector3 next = Vector3.MoveTowards(ground, target, speed * deltaTime);
            Vector3 moved = next - ground;
            Vector3 horizontal = new Vector3(moved.x, 0f, moved.z);
            if (horizontal.sqrMagnitude > 1e-12f)
            {
                t.rotation = Quaternion.LookRotation(horizontal);
            }
            appliedHeight = baseOffset * t.localScale.y;
            t.position = next + Vector3.up * appliedHeight;
        }
    }
}

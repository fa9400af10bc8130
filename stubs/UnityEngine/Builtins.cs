// Stand-in for the Unity engine (not Unity itself): built-in components (colliders, camera, audio, animation, effects) and assets.
using System;
using System.Collections.Generic;
using UnityEngine.Host;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger { get; set; }
        public bool enabled { get; set; } = true;
        internal virtual Vector3 HalfExtents(Vector3 scale) => Vector3.zero;
        internal virtual Vector3 Center => Vector3.zero;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }

        internal override Vector3 HalfExtents(Vector3 scale) => Vector3.Scale(size, scale) / 2f;
        internal override Vector3 Center => center;
    }

    public class CapsuleCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public Vector3 center { get; set; }

        internal override Vector3 HalfExtents(Vector3 scale)
        {
            float horizontal = radius * Mathf.Max(scale.x, scale.z);
            return new Vector3(horizontal, Mathf.Max(radius, height / 2f) * scale.y, horizontal);
        }

        internal override Vector3 Center => center;
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public Vector3 center { get; set; }

        internal override Vector3 HalfExtents(Vector3 scale)
        {
            float r = radius * Mathf.Max(scale.x, Mathf.Max(scale.y, scale.z));
            return new Vector3(r, r, r);
        }

        internal override Vector3 Center => center;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.ActiveSceneObjects())
                {
                    if (go.tag != "MainCamera")
                    {
                        continue;
                    }
                    foreach (Component c in go.components)
                    {
                        if (c is Camera camera && camera.enabled)
                        {
                            return camera;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the world position unchanged in this stub, where Unity projects it to screen
        /// pixel coordinates with depth in z.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        [NonSerialized] private bool playing;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }

        /// <summary>
        /// Stays true after Play until Stop is called, even for a clip that is not looping; in
        /// Unity isPlaying turns false once the clip ends.
        /// </summary>
        public bool isPlaying => playing;
        public void Play() => playing = true;
        public void Stop() => playing = false;
    }

    public class Animator : Behaviour
    {
        [NonSerialized] private Dictionary<string, bool> bools = new Dictionary<string, bool>();
        [NonSerialized] public List<string> triggers = new List<string>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class ParticleSystem : Component
    {
        [NonSerialized] private bool playing;
        internal float duration = 1f;

        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) => this.system = system;

            public float duration
            {
                get { return system.duration; }
                set { system.duration = value; }
            }
        }

        public bool isPlaying => playing;
        public MainModule main => new MainModule(this);
        public void Play() => playing = true;
        public void Stop() => playing = false;
    }

    public class Projector : Behaviour
    {
        public float orthographicSize { get; set; }
    }

    public class Sprite : Object
    {
    }

    public class Canvas : Behaviour
    {
    }
}

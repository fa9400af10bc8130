// Stand-in for the Unity engine (not Unity itself): the host's side (scenes, resources, prefabs, the frame loop, taps, reset).
using System;
using System.Collections.Generic;
using UnityEngine.AI;

namespace UnityEngine.Host
{
    public static partial class Engine
    {
        private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        private static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        private static int? pendingScene;
        private static double clock;

        internal static int ActiveScene;

        public static bool QuitRequested { get; set; }
        public static string ApplicationVersion { get; set; } = "1.0";
        public static List<string> Errors { get; } = new List<string>();

        // the player's prefs between runs: deleting this file starts afresh
        public static string PlayerPrefsFile => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TowerDefense", "playerprefs.json");

        public static void LoadPlayerPrefs() => PlayerPrefs.Load();

        public static IEnumerable<GameObject> SceneObjects
        {
            get
            {
                List<GameObject> result = new List<GameObject>();
                foreach (GameObject go in objects)
                {
                    if (IsLive(go))
                    {
                        result.Add(go);
                    }
                }
                return result;
            }
        }

        public static void RegisterScene(int buildIndex, Action build) => scenes[buildIndex] = build;
        public static void RegisterResource(string path, Object asset) => resources[path] = asset;

        public static GameObject CreatePrefab(string name)
        {
            GameObject prefab = new GameObject(name);
            MakePrefab(prefab);
            return prefab;
        }

        public static void Step(float frameTime = 0.02f)
        {
            Time.deltaTime = frameTime * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            Time.frameCount++;

            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour b && !b.started && Runnable(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }

            List<MonoBehaviour> running = new List<MonoBehaviour>();
            foreach (Component c in components)
            {
                if (c is MonoBehaviour b && b.started && Runnable(b))
                {
                    running.Add(b);
                }
            }

            if (Time.deltaTime > 0f)
            {// the physics step runs on scaled time: none while the game is paused
                // FixedUpdate runs exactly once per step here, with the scaled frame time as
                // deltaTime, where Unity runs it zero or more times per frame on a fixed timestep.
                CallAll(running, "FixedUpdate");
                UpdateTriggers();
            }
            CallAll(running, "Update");
            MoveAgents();
            AdvanceCoroutines();
            CallAll(running, "LateUpdate");
            EndOfFrame(true);
        }

        public static void Run(float seconds, float frameTime = 0.02f)
        {
            double elapsed = 0;
            while (elapsed + frameTime * 0.001 < seconds && !QuitRequested)
            {
                Step(frameTime);
                elapsed += frameTime;
            }
        }

        public static void Flush() => EndOfFrame(false);

        /// <summary>
        /// Unlike Unity, which raycasts from the camera and sends OnMouseDown only for the collider
        /// hit, this sends it to the given object whenever that object has any enabled collider,
        /// regardless of position or what lies in front.
        /// </summary>
        public static bool Tap(GameObject go)
        {
            if (!IsLive(go) || !go.activeInHierarchy)
            {
                return false;
            }
            bool hasCollider = false;
            foreach (Component c in go.components)
            {
                if (c is Collider collider && collider.enabled)
                {
                    hasCollider = true;
                }
            }
            if (!hasCollider)
            {
                return false;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b && b.enabled && b.awakened && !b.destroyed)
                {
                    Send(b, "OnMouseDown");
                }
            }
            return true;
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (IsLive(go) && go.transform.parent is null)
                {
                    DestroyObject(go);
                }
            }
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            objects.Clear();
            components.Clear();
            scenes.Clear();
            resources.Clear();
            destroyQueue.Clear();
            delayedDestroys.Clear();
            coroutines.Clear();
            contacts.Clear();
            pendingScene = null;
            loading = false;
            ActiveScene = 0;
            Errors.Clear();
            QuitRequested = false;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            Time.time = 0f;
            clock = 0;
        }

        internal static Object LoadResource(string path) => resources.TryGetValue(path, out Object asset) ? asset : null;
        internal static void RequestScene(int buildIndex) => pendingScene = buildIndex;

        private static bool Runnable(MonoBehaviour b)
        {
            return !b.destroyed && b.awakened && b.enabled && IsLive(b.gameObject) && b.gameObject.activeInHierarchy;
        }

        private static void CallAll(List<MonoBehaviour> running, string message)
        {
            foreach (MonoBehaviour b in running)
            {
                if (Runnable(b))
                {
                    Send(b, message);
                }
            }
        }

        private static void MoveAgents()
        {
            foreach (Component c in components.ToArray())
            {
                if (c is NavMeshAgent agent && agent.enabled && !agent.destroyed && IsLive(agent.gameObject) && agent.gameObject.activeInHierarchy)
                {
                    agent.Move(Time.deltaTime);
                }
            }
        }

        private static void EndOfFrame(bool countDown)
        {
            if (countDown)
            {
                foreach (DelayedDestroy d in delayedDestroys.ToArray())
                {
                    d.remaining -= Time.deltaTime;
                    if (d.remaining <= 1e-6)
                    {
                        delayedDestroys.Remove(d);
                        destroyQueue.Add(d.target);
                    }
                }
            }
            ProcessDestroys();
            if (pendingScene.HasValue)
            {
                int index = pendingScene.Value;
                pendingScene = null;
                LoadScene(index);
                ProcessDestroys();
            }
        }

        private static void LoadScene(int index)
        {
            if (!scenes.TryGetValue(index, out Action build))
            {
                Debug.LogError("Scene with build index " + index + " is not registered");
                return;
            }

            foreach (GameObject go in objects.ToArray())
            {
                if (IsLive(go) && go.transform.parent is null && !go.dontDestroy)
                {
                    DestroyObject(go);
                }
            }
            destroyQueue.RemoveAll(o => o.destroyed);
            delayedDestroys.RemoveAll(d => d.target.destroyed);
            Cleanup();

            ActiveScene = index;
            loading = true;
            try
            {
                build();
            }
            catch (Exception e)
            {
                ReportException("Scene" + index + ".build", e);
            }
            finally
            {
                loading = false;
            }

            foreach (GameObject go in objects.ToArray())
            {
                if (!IsLive(go) || !go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.components.ToArray())
                {
                    if (!c.awakened && !c.destroyed && go.activeInHierarchy)
                    {
                        Wake(c);
                    }
                }
            }
        }
    }
}

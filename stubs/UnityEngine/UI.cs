// Stand-in for the Unity engine (not Unity itself): UI widgets (UnityEngine.UI) and scene switching (UnityEngine.SceneManagement).
using UnityEngine.Host;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Slider : Behaviour
    {
        private float current;
        private float min;
        private float max = 1f;

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, min, max); }
        }

        public float minValue
        {
            get { return min; }
            set
            {
                min = value;
                current = Mathf.Clamp(current, min, max);
            }
        }

        public float maxValue
        {
            get { return max; }
            set
            {
                max = value;
                current = Mathf.Clamp(current, min, max);
            }
        }
    }

    /// <summary>
    /// This Button has no onClick event, unlike Unity's.
    /// </summary>
    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(int buildIndex) => this.buildIndex = buildIndex;

        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestScene(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene(Engine.ActiveScene);
    }
}

// A stand-in for Unity's UI and scene loading.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new(1f, 1f, 1f, 1f);
        public float fillAmount = 1f;
    }

    public class Text : Component
    {
        public Color color = new(1f, 1f, 1f, 1f);
    }

    public class Toggle
    {
        public bool isOn;
    }

    public class Slider
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<int> sceneBuilder;

        public static void LoadScene(int sceneBuildIndex)
        {
            MonoBehaviour.behaviours.RemoveAll(behaviour => !behaviour.gameObject.keptOnLoad);
            sceneBuilder(sceneBuildIndex);
        }

        /// <summary>
        /// Loads at once here, unlike Unity, which finishes asynchronous loading on later frames.
        /// </summary>
        public static void LoadSceneAsync(int sceneBuildIndex) => LoadScene(sceneBuildIndex);
    }
}

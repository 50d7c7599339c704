// Plain stand-in for the Unity engine's scene manager and UI buttons.

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string requestedScene;

        public static void LoadScene(string sceneName)
        {
            requestedScene = sceneName;
            Console.WriteLine("scene asked for: " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour { }

    public class Toggle : MonoBehaviour { }
}

// The plain stand-in for the Unity engine: its UI, Audio and SceneManagement parts.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.Audio { }

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        // The scenes in build order, as the host gives them
        public static (string name, System.Action build)[] scenes;
        static Scene active;

        public static int sceneCount => 1;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => LoadScene(System.Array.FindIndex(scenes, s => s.name == sceneName));

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.All.FindAll(g => !g.kept).ForEach(Object.Destroy);
            active = new(scenes[sceneBuildIndex].name, sceneBuildIndex);
            scenes[sceneBuildIndex].build();
        }
    }
}

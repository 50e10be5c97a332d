// Stand-in for UnityEngine.SceneManagement: loads the scenes the host registered with the engine.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // As in Unity, the load happens at the end of the current frame.
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.SceneName, buildIndex = Engine.SceneIndex };
    }
}

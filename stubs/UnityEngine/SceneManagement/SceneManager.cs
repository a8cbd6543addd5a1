// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: loads go through the PlayerLoop, like
// Application.LoadLevel (done at the end of the frame).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Fixed at 1, whereas Unity counts every loaded scene.
        /// </summary>
        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return PlayerLoop.SceneNames.Count; } }

        public static Scene GetActiveScene() { return new Scene(Application.loadedLevelName); }
        public static Scene GetSceneByName(string name) { return name == Application.loadedLevelName ? new Scene(name) : new Scene(); }
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) { PlayerLoop.RequestSceneLoad(sceneName, mode == LoadSceneMode.Additive); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) { LoadScene(PlayerLoop.SceneName(sceneBuildIndex), mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) { return PlayerLoop.RequestSceneLoad(sceneName, mode == LoadSceneMode.Additive); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) { return LoadSceneAsync(PlayerLoop.SceneName(sceneBuildIndex), mode); }
    }
}

// Stand-in for Unity's SceneManager: scenes are not files; the host registers the code that builds
// each one (Host.AddScene), and a load takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.RequestLoad(sceneBuildIndex);
        public static void LoadScene(string sceneName) => Host.RequestLoad(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Host.RequestLoad(sceneName, op);
            return op;
        }
    }
}

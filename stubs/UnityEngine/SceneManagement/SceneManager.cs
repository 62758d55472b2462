// Stands in for UnityEngine.SceneManagement.SceneManager: scene loads go to Engine.LoadScene.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.LoadScene(sceneName);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			AsyncOperation operation = new AsyncOperation();
			operation.engineDone = false;
			Engine.LoadScene(sceneName, operation);
			return operation;
		}
	}
}

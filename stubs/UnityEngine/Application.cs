// Stands in for UnityEngine.Application: the platform, OpenURL (logged), Quit (a flag the host reads) and LoadLevel.
namespace UnityEngine
{
	public static class Application
	{
		// The platform the game was made in; taps come as mouse clicks and as touches both.
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.WindowsEditor; }
		}

		public static void OpenURL(string url)
		{
			Engine.Write("OpenURL: " + url);
		}

		public static void Quit()
		{
			Engine.QuitRequested = true;
			Engine.Write("Application.Quit");
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadScene(name);
		}
	}
}

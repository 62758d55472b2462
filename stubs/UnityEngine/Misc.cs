// Stands in for UnityEngine.KeyCode, RuntimePlatform, LayerMask and Resources (the values and members the game uses).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27
	}

	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public struct LayerMask
	{
	}

	public static class Resources
	{
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}
	}
}

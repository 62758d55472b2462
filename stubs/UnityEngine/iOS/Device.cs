// Stands in for UnityEngine.iOS.Device and DeviceGeneration: not an iOS device, so the generation is Unknown.
namespace UnityEngine.iOS
{
	public enum DeviceGeneration
	{
		Unknown = 0
	}

	public static class Device
	{
		public static DeviceGeneration generation { get { return DeviceGeneration.Unknown; } }
	}
}

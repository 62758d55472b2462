// Stands in for UnityEngine.Time: a simulated clock advanced by Engine.Frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float time
		{
			get { return (float)(Engine.InFixedStep ? Engine.FixedTime : Engine.ScaledTime); }
		}

		public static float deltaTime
		{
			get { return Engine.InFixedStep ? Engine.FixedStep : Engine.DeltaTime; }
		}

		public static float unscaledTime
		{
			get { return (float)Engine.UnscaledTime; }
		}

		public static float unscaledDeltaTime
		{
			get { return Engine.FrameTime; }
		}

		public static float timeScale
		{
			get { return Engine.TimeScale; }
			set { Engine.TimeScale = value; }
		}
	}
}

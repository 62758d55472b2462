// Stands in for UnityEngine.Input, Touch and TouchPhase: mouse, one touch and keys fed by the host (Engine.Press/Release/Key).
namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return Engine.MousePosition; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.MouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Engine.MouseUp;
		}

		public static int touchCount
		{
			get { return Engine.Touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			return Engine.Touches[index];
		}

		public static Touch[] touches
		{
			get { return (Touch[])Engine.Touches.Clone(); }
		}

		// Names as Unity's: "a", "space", "escape" ...
		public static bool GetKeyDown(string name)
		{
			return Engine.KeysDown.Contains(name.ToLowerInvariant());
		}

		// A key given to the host is down for one frame.
		public static bool GetKey(KeyCode key)
		{
			return Engine.KeysDown.Contains(key.ToString().ToLowerInvariant());
		}

		// No wheel here.
		public static float GetAxis(string axisName)
		{
			return 0f;
		}
	}

	public struct Touch
	{
		internal Vector2 enginePosition;
		internal Vector2 engineDeltaPosition;
		internal float engineDeltaTime;
		internal TouchPhase enginePhase;

		public Vector2 position
		{
			get { return enginePosition; }
		}

		public Vector2 deltaPosition
		{
			get { return engineDeltaPosition; }
		}

		public float deltaTime
		{
			get { return engineDeltaTime; }
		}

		public TouchPhase phase
		{
			get { return enginePhase; }
		}
	}

	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3
	}
}

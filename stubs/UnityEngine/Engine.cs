// Stands in for the Unity player itself, host-facing side: scenes, frames on a simulated clock, input, saved prefs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class Engine
	{
		// Length of one frame in unscaled seconds.
		public static float FrameTime = 1f / 30f;

		// Called with the scene name when a scene is loaded; the host builds the scene's objects there.
		public static Action<string> SceneBuilder;

		// Where Debug.Log, print and the engine's own lines go.
		public static Action<string> Log = Console.WriteLine;

		// Set by Application.Quit.
		public static bool QuitRequested;

		static string currentScene;
		static string prefsFile;

		internal const float FixedStep = 0.02f;
		internal static double ScaledTime;
		internal static double UnscaledTime;
		internal static double FixedTime;
		internal static float DeltaTime = FrameTime;
		internal static float TimeScale = 1f;
		internal static bool InFixedStep;
		internal static int FrameCount;
		static bool inFrame;
		static bool awakeNow;

		internal static Vector3 MousePosition;
		internal static bool MouseDown;
		internal static bool MouseUp;
		internal static Touch[] Touches = new Touch[0];
		internal static HashSet<string> KeysDown = new HashSet<string>();
		static bool mouseHeld;
		static readonly Queue<KeyValuePair<bool, Vector3>> mouseEvents = new Queue<KeyValuePair<bool, Vector3>>();
		static readonly List<string> pendingKeys = new List<string>();

		static string pendingScene;
		static readonly List<AsyncOperation> pendingOperations = new List<AsyncOperation>();

		public static string CurrentScene
		{
			get { return currentScene; }
		}

		// All live objects, active or not, in the order they were made.
		public static IEnumerable<GameObject> Objects
		{
			get { return new List<GameObject>(LiveObjects()).FindAll(o => !o.engineAsset); }
		}

		// Makes the object a prefab: kept out of the scene (never found, run or hit); its copies are live.
		public static void MakeAsset(GameObject go)
		{
			go.engineAsset = true;
		}

		// PlayerPrefs' file; setting it reloads the prefs from it (none if it does not exist).
		public static string PrefsFile
		{
			get { return prefsFile; }
			set
			{
				prefsFile = value;
				PlayerPrefs.EngineLoad(value);
			}
		}

		public static void SavePrefs()
		{
			PlayerPrefs.EngineWrite(prefsFile);
		}

		public static IDictionary<string, object> Prefs
		{
			get { return new SortedDictionary<string, object>(PlayerPrefs.engineValues, StringComparer.Ordinal); }
		}

		// Inside a frame the load happens at its end; otherwise at once.
		public static void LoadScene(string name)
		{
			LoadScene(name, null);
		}

		internal static void LoadScene(string name, AsyncOperation operation)
		{
			if (operation != null) pendingOperations.Add(operation);
			if (inFrame) pendingScene = name;
			else DoLoadScene(name);
		}

		static void DoLoadScene(string name)
		{
			DestroyPending();
			foreach (GameObject go in new List<GameObject>(LiveObjects()))
				if (!go.engineDestroyed && go.engineTransform.engineParent == null && !go.engineKeepOnLoad) DestroyNow(go);
			DestroyPending();
			Compact();
			currentScene = name;
			Write("scene: " + name);
			bool before = awakeNow;
			awakeNow = false;
			try
			{
				if (SceneBuilder != null) SceneBuilder(name);
			}
			finally
			{
				awakeNow = true;
				FlushAwake();
				awakeNow = before;
			}
			foreach (AsyncOperation operation in pendingOperations) operation.engineDone = true;
			pendingOperations.Clear();
		}

		// One frame: Awake/OnEnable of new objects, Start, FixedUpdate and physics, Update, coroutines,
		// LateUpdate, OnGUI; then destroys, a pending scene load, and the clock moves on.
		public static void Frame()
		{
			if (inFrame) throw new InvalidOperationException("Engine.Frame is already running.");
			inFrame = true;
			awakeNow = true;
			FrameCount++;
			try
			{
				ApplyInput();
				FlushAwake();
				StartPass();
				while (FixedTime + FixedStep <= ScaledTime + 1e-6)
				{
					FixedTime += FixedStep;
					InFixedStep = true;
					try
					{
						CallAll("FixedUpdate");
						StepBodies();
					}
					finally
					{
						InFixedStep = false;
					}
				}
				StartPass();
				CallAll("Update");
				StepCoroutines();
				CallAll("LateUpdate");
				CallAll("OnGUI");
				DestroyPending();
				if (pendingScene != null)
				{
					string scene = pendingScene;
					pendingScene = null;
					DoLoadScene(scene);
				}
				Compact();
			}
			finally
			{
				inFrame = false;
				awakeNow = false;
			}
			float step = FrameTime * TimeScale;
			ScaledTime += step;
			DeltaTime = step;
			UnscaledTime += FrameTime;
		}

		// Frames until that much unscaled time has passed.
		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
			for (int i = 0; i < frames; i++) Frame();
		}

		// Mouse button 0 goes down at that screen point in the next frame (also one touch, Began).
		public static void Press(Vector3 screenPos)
		{
			mouseEvents.Enqueue(new KeyValuePair<bool, Vector3>(true, screenPos));
		}

		// Mouse button 0 goes up at that screen point in the next frame not taken by an earlier press (the touch Ends).
		public static void Release(Vector3 screenPos)
		{
			mouseEvents.Enqueue(new KeyValuePair<bool, Vector3>(false, screenPos));
		}

		// The key is down for the next frame: "a", "d", "q", "space", "escape" (also KeyCode.Escape).
		public static void Key(string key)
		{
			pendingKeys.Add(key.ToLowerInvariant());
		}

		// Forgets all objects (they become destroyed), the clock, input and pending loads. Prefs stay.
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				foreach (Component c in go.engineComponents) c.engineDestroyed = true;
				go.engineDestroyed = true;
			}
			objects.Clear();
			scripts.Clear();
			colliders.Clear();
			bodies.Clear();
			cameras.Clear();
			coroutines.Clear();
			pendingAwake.Clear();
			pendingDestroy.Clear();
			pendingScene = null;
			pendingOperations.Clear();
			currentScene = null;
			QuitRequested = false;
			Random.EngineSeed();
			ScaledTime = 0;
			UnscaledTime = 0;
			FixedTime = 0;
			TimeScale = 1f;
			DeltaTime = FrameTime;
			InFixedStep = false;
			FrameCount = 0;
			inFrame = false;
			awakeNow = false;
			MousePosition = new Vector3(0f, 0f, 0f);
			MouseDown = false;
			MouseUp = false;
			mouseHeld = false;
			Touches = new Touch[0];
			KeysDown = new HashSet<string>();
			mouseEvents.Clear();
			pendingKeys.Clear();
		}

		static void ApplyInput()
		{
			MouseDown = false;
			MouseUp = false;
			KeysDown = new HashSet<string>(pendingKeys);
			pendingKeys.Clear();
			Vector3 last = MousePosition;
			if (mouseEvents.Count > 0)
			{
				KeyValuePair<bool, Vector3> e = mouseEvents.Dequeue();
				MousePosition = e.Value;
				mouseHeld = e.Key;
				if (e.Key) MouseDown = true;
				else MouseUp = true;
				Touches = new Touch[] { MakeTouch(e.Key ? TouchPhase.Began : TouchPhase.Ended, e.Key ? MousePosition : last) };
			}
			else if (mouseHeld) Touches = new Touch[] { MakeTouch(TouchPhase.Stationary, MousePosition) };
			else Touches = new Touch[0];
		}

		static Touch MakeTouch(TouchPhase phase, Vector3 last)
		{
			Touch t = new Touch();
			t.enginePosition = new Vector2(MousePosition.x, MousePosition.y);
			t.engineDeltaPosition = new Vector2(MousePosition.x - last.x, MousePosition.y - last.y);
			t.engineDeltaTime = FrameTime;
			t.enginePhase = phase;
			return t;
		}

		internal static void Write(string line)
		{
			if (Log != null) Log(line);
		}
	}
}

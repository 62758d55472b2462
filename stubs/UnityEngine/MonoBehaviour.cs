// Stands in for UnityEngine.MonoBehaviour: the base of the game's scripts; coroutines and print.
using System.Collections;
using System.Globalization;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public MonoBehaviour()
		{
		}

		// Runs the routine to its first yield at once; it belongs to this behaviour.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			EngineCheckAlive();
			if (!engineGameObject.EngineActiveInHierarchy())
			{
				Engine.Write("Coroutine couldn't be started because the game object '" + engineGameObject.engineName + "' is inactive!");
				return null;
			}
			return Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Engine.Write(message == null ? "Null" : System.Convert.ToString(message, CultureInfo.InvariantCulture));
		}
	}
}

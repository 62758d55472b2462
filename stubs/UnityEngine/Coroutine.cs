// Stands in for UnityEngine.Coroutine and the yield instructions WaitForSeconds, WaitForSecondsRealtime and AsyncOperation.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Coroutine
	{
		internal readonly MonoBehaviour engineOwner;
		internal readonly Stack<IEnumerator> engineStack = new Stack<IEnumerator>();
		internal bool engineDone;
		internal object engineWait;
		internal double engineUntil;
		internal int engineWaitFrame;

		internal Coroutine(MonoBehaviour owner)
		{
			engineOwner = owner;
		}
	}

	// Waits in scaled time: it stalls while Time.timeScale is 0.
	public class WaitForSeconds
	{
		internal readonly float engineSeconds;

		public WaitForSeconds(float seconds)
		{
			engineSeconds = seconds;
		}
	}

	// Waits in unscaled time.
	public class WaitForSecondsRealtime
	{
		internal readonly float engineSeconds;

		public WaitForSecondsRealtime(float time)
		{
			engineSeconds = time;
		}
	}

	// Done once the scene it loads is built (LoadSceneAsync); other operations are done at once.
	public class AsyncOperation
	{
		internal bool engineDone = true;
	}
}

// Stands in for FMOD (RESULT), FMOD.Studio (EventInstance, ParameterInstance, STOP_MODE, Bank) and FMODUnity.RuntimeManager: events and parameter values are logged by path, nothing is played.
namespace FMOD
{
	public enum RESULT
	{
		OK = 0
	}
}

namespace FMOD.Studio
{
	public enum STOP_MODE
	{
		IMMEDIATE
	}

	public class Bank
	{
	}

	public class EventInstance
	{
		internal string path;

		public RESULT start()
		{
			return RESULT.OK;
		}

		public RESULT stop(STOP_MODE mode)
		{
			return RESULT.OK;
		}

		public RESULT getParameter(string name, out ParameterInstance instance)
		{
			instance = new ParameterInstance { name = path + " " + name };
			return RESULT.OK;
		}
	}

	public class ParameterInstance
	{
		internal string name;

		public RESULT setValue(float value)
		{
			UnityEngine.Debug.Log("FMOD " + name + " = " + value);
			return RESULT.OK;
		}
	}
}

namespace FMODUnity
{
	using FMOD.Studio;
	using UnityEngine;

	public static class RuntimeManager
	{
		public static void PlayOneShot(string path, Vector3 position = default(Vector3))
		{
			Debug.Log("FMOD one-shot " + path);
		}

		public static EventInstance CreateInstance(string path)
		{
			Debug.Log("FMOD instance " + path);
			return new EventInstance { path = path };
		}
	}
}

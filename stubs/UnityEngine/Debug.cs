// Stands in for UnityEngine.Debug: log lines go to Engine.Log.
using System.Globalization;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Write(message == null ? "Null" : System.Convert.ToString(message, CultureInfo.InvariantCulture));
		}
	}
}

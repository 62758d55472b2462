// Stands in for UnityEngine.PlayerPrefs: saved values kept in the file Engine.PrefsFile, one key a line.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> engineValues = new Dictionary<string, object>();
		// Set while a component is made: the engine refuses saved values to its constructor and field initializers.
		internal static bool engineRefused;

		static void EngineCheckCaller()
		{
			// Unity throws UnityException for such a call, not InvalidOperationException, so a
			// catch written for one type misses the other.
			if (engineRefused) throw new System.InvalidOperationException("PlayerPrefs is not allowed to be called from a MonoBehaviour constructor (or instance field initializer), call it in Awake or Start instead.");
		}

		public static int GetInt(string key)
		{
			EngineCheckCaller();
			object v;
			return engineValues.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetInt(string key, int value)
		{
			EngineCheckCaller();
			engineValues[key] = value;
		}

		public static string GetString(string key)
		{
			EngineCheckCaller();
			object v;
			return engineValues.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetString(string key, string value)
		{
			EngineCheckCaller();
			engineValues[key] = value;
		}

		public static bool HasKey(string key)
		{
			EngineCheckCaller();
			return engineValues.ContainsKey(key);
		}

		public static void Save()
		{
			EngineCheckCaller();
			Engine.SavePrefs();
		}

		// Line format: "i<TAB>key<TAB>value" for an int, "s<TAB>key<TAB>value" for a string; \ \t \n \r escaped.
		internal static void EngineLoad(string file)
		{
			engineValues.Clear();
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]);
				if (parts[0] == "i") engineValues[key] = int.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture);
				else if (parts[0] == "s") engineValues[key] = Unescape(parts[2]);
			}
		}

		internal static void EngineWrite(string file)
		{
			if (file == null) return;
			List<string> keys = new List<string>(engineValues.Keys);
			keys.Sort(System.StringComparer.Ordinal);
			StringBuilder text = new StringBuilder();
			foreach (string key in keys)
			{
				object v = engineValues[key];
				if (v is int) text.Append("i\t").Append(Escape(key)).Append('\t').Append(((int)v).ToString(System.Globalization.CultureInfo.InvariantCulture)).Append('\n');
				else text.Append("s\t").Append(Escape(key)).Append('\t').Append(Escape((string)v)).Append('\n');
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(file));
			if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			File.WriteAllText(file, text.ToString());
		}

		static string Escape(string s)
		{
			if (s == null) return "";
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else b.Append(c);
			}
			return b.ToString();
		}
	}
}

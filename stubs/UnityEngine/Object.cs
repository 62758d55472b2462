// Stands in for UnityEngine.Object: names, Unity's null rules, Destroy at the end of the frame, Instantiate, DontDestroyOnLoad, FindObjectsOfType.
using System;

namespace UnityEngine
{
	public class Object
	{
		static int engineNextId;
		internal readonly int engineId = ++engineNextId;
		internal bool engineDestroyed;
		internal string engineName = "";

		public string name
		{
			get { EngineCheckAlive(); return EngineGetName(); }
			set { EngineCheckAlive(); EngineSetName(value); }
		}

		internal virtual string EngineGetName()
		{
			return engineName;
		}

		internal virtual void EngineSetName(string value)
		{
			engineName = value;
		}

		// A destroyed object is still a C# object; Unity throws when it is used.
		internal void EngineCheckAlive()
		{
			// Unity raises a MissingReferenceException with this message, but this stub raises a
			// NullReferenceException, so code that catches the Unity type would not catch it here.
			if (engineDestroyed)
				throw new NullReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.engineDestroyed;
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			if (other != null && !(other is Object)) return false;
			return this == (Object)other;
		}

		public override int GetHashCode()
		{
			return engineId;
		}

		public override string ToString()
		{
			return engineDestroyed ? "null" : EngineGetName() + " (" + GetType().FullName + ")";
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Engine.KeepOnLoad(target);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, position, rotation);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.FindObjectsOfType(type);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return (T[])Engine.FindObjectsOfType(typeof(T));
		}
	}
}

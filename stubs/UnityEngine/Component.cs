// Stands in for UnityEngine.Component: a part of a GameObject; lookups and messages go to its GameObject.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject engineGameObject;
		internal bool engineAwake;
		internal bool engineLive;
		internal bool engineStarted;
		internal bool engineQueued;

		public GameObject gameObject
		{
			get { EngineCheckAlive(); return engineGameObject; }
		}

		public Transform transform
		{
			get { EngineCheckAlive(); return engineGameObject.engineTransform; }
		}

		internal override string EngineGetName()
		{
			return engineGameObject != null ? engineGameObject.engineName : engineName;
		}

		internal override void EngineSetName(string value)
		{
			if (engineGameObject != null) engineGameObject.engineName = value;
			else engineName = value;
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			gameObject.SendMessage(methodName, value, options);
		}
	}
}

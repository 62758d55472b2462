// Stands in for UnityEngine.GameObject: name, tag, layer, active state, components, lookups and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> engineComponents = new List<Component>();
		internal readonly Transform engineTransform;
		internal bool engineActiveSelf = true;
		internal bool engineKeepOnLoad;
		internal bool engineAsset;
		internal string engineTag = "Untagged";
		internal int engineLayer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			engineName = name;
			engineTransform = new Transform();
			engineTransform.engineAwake = true;
			Engine.Register(this);
			EngineAttach(engineTransform, false);
		}

		internal void EngineAttach(Component component, bool activate)
		{
			component.engineGameObject = this;
			engineComponents.Add(component);
			Engine.Register(component);
			if (activate && EngineActiveInHierarchy()) Engine.ActivateOrQueue(component);
		}

		internal bool EngineActiveInHierarchy()
		{
			GameObject go = this;
			while (go != null)
			{
				if (!go.engineActiveSelf || go.engineAsset) return false;
				Transform p = go.engineTransform.engineParent;
				go = p == null ? null : p.engineGameObject;
			}
			return true;
		}

		public Transform transform
		{
			get { EngineCheckAlive(); return engineTransform; }
		}

		public GameObject gameObject
		{
			get { EngineCheckAlive(); return this; }
		}

		public string tag
		{
			get { EngineCheckAlive(); return engineTag; }
			// Any string is taken here, while Unity throws when the tag is not defined in the Tag
			// Manager.
			set { EngineCheckAlive(); engineTag = value; }
		}

		public int layer
		{
			get { EngineCheckAlive(); return engineLayer; }
			set { EngineCheckAlive(); engineLayer = value; }
		}

		public bool activeSelf
		{
			get { EngineCheckAlive(); return engineActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get { EngineCheckAlive(); return EngineActiveInHierarchy(); }
		}

		public void SetActive(bool value)
		{
			EngineCheckAlive();
			if (engineActiveSelf == value) return;
			Engine.ChangeActive(this, delegate { engineActiveSelf = value; });
		}

		public Component GetComponent(Type type)
		{
			EngineCheckAlive();
			foreach (Component c in engineComponents)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		// Depth first, this object included; inactive objects are skipped.
		public Component[] GetComponentsInChildren(Type type)
		{
			EngineCheckAlive();
			List<Component> found = new List<Component>();
			if (EngineActiveInHierarchy()) CollectInChildren(type, found);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Component[])result;
		}

		void CollectInChildren(Type type, List<Component> found)
		{
			if (!engineActiveSelf) return;
			foreach (Component c in engineComponents)
				if (type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in engineTransform.engineChildren)
				child.engineGameObject.CollectInChildren(type, found);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return (T[])(object)GetComponentsInChildren(typeof(T));
		}

		// The component is made by its parameterless constructor.
		public Component AddComponent(Type componentType)
		{
			EngineCheckAlive();
			Component c = EngineMake(componentType);
			EngineAttach(c, true);
			return c;
		}

		internal static Component EngineMake(Type componentType)
		{
			PlayerPrefs.engineRefused = true;
			try
			{
				return (Component)Activator.CreateInstance(componentType, true);
			}
			finally
			{
				PlayerPrefs.engineRefused = false;
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			EngineCheckAlive();
			bool received = Engine.SendMessage(this, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Write("SendMessage " + methodName + " has no receiver! (object " + engineName + ")");
		}

		// To this object and every active object below it.
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			EngineCheckAlive();
			List<GameObject> targets = new List<GameObject>();
			Engine.CollectTree(this, targets);
			bool received = false;
			foreach (GameObject go in targets)
				if (!go.engineDestroyed) received |= Engine.SendMessage(go, methodName, parameter);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Engine.Write("BroadcastMessage " + methodName + " has no receiver! (object " + engineName + ")");
		}

		// Active objects only.
		public static GameObject Find(string name)
		{
			// A name holding '/' is matched whole here, while Unity reads it as a path down the
			// hierarchy.
			foreach (GameObject go in Engine.LiveObjects())
				if (go.engineName == name && go.EngineActiveInHierarchy()) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			foreach (GameObject go in Engine.LiveObjects())
				if (go.engineTag == tag && go.EngineActiveInHierarchy()) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			// A tag that is not defined gives an empty array here, while Unity throws.
			foreach (GameObject go in Engine.LiveObjects())
				if (go.engineTag == tag && go.EngineActiveInHierarchy()) found.Add(go);
			return found.ToArray();
		}
	}
}

// Stands in for the Unity player's object side: Awake/OnEnable/Start/OnDisable, Destroy, Instantiate's copy, SendMessage, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly List<Collider2D> colliders = new List<Collider2D>();
		static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
		static readonly List<Camera> cameras = new List<Camera>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Component> pendingAwake = new List<Component>();
		static readonly List<Object> pendingDestroy = new List<Object>();

		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		static readonly Dictionary<(Type, string, int), MethodInfo> callCache = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Register(Component c)
		{
			if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
			else if (c is Collider2D) colliders.Add((Collider2D)c);
			else if (c is Rigidbody2D) bodies.Add((Rigidbody2D)c);
			else if (c is Camera) cameras.Add((Camera)c);
		}

		internal static IEnumerable<GameObject> LiveObjects()
		{
			for (int i = 0; i < objects.Count; i++)
				if (!objects[i].engineDestroyed) yield return objects[i];
		}

		internal static List<Collider2D> Colliders()
		{
			return colliders;
		}

		internal static IEnumerable<Camera> Cameras()
		{
			for (int i = 0; i < cameras.Count; i++)
				if (!cameras[i].engineDestroyed) yield return cameras[i];
		}

		// Pre-order: the object, then each child's tree.
		internal static void CollectTree(GameObject root, List<GameObject> into)
		{
			into.Add(root);
			foreach (Transform child in root.engineTransform.engineChildren)
				CollectTree(child.engineGameObject, into);
		}

		static void Compact()
		{
			objects.RemoveAll(o => o.engineDestroyed);
			scripts.RemoveAll(o => o.engineDestroyed);
			colliders.RemoveAll(o => o.engineDestroyed);
			bodies.RemoveAll(o => o.engineDestroyed);
			cameras.RemoveAll(o => o.engineDestroyed);
			coroutines.RemoveAll(c => c.engineDone);
		}

		// ---- Awake, OnEnable, OnDisable, Start

		// Inside a frame Awake runs at once; objects made by the host wait for the next frame, and
		// a scene's objects for the end of its SceneBuilder call.
		internal static void ActivateOrQueue(Component c)
		{
			if (awakeNow) Activate(c);
			else if (!c.engineQueued)
			{
				c.engineQueued = true;
				pendingAwake.Add(c);
			}
		}

		static void FlushAwake()
		{
			while (pendingAwake.Count > 0)
			{
				Component[] batch = pendingAwake.ToArray();
				pendingAwake.Clear();
				foreach (Component c in batch)
				{
					c.engineQueued = false;
					if (!c.engineDestroyed && c.engineGameObject.EngineActiveInHierarchy()) Activate(c);
				}
			}
		}

		static void Activate(Component c)
		{
			if (c.engineDestroyed) return;
			if (!c.engineAwake)
			{
				c.engineAwake = true;
				MonoBehaviour mb = c as MonoBehaviour;
				// A UnityScript's Main holds its top-level code, which runs as the script loads.
				if (mb != null) CallScript(mb, "Main");
				if (mb != null) CallScript(mb, "Awake");
			}
			Refresh(c);
		}

		// A behaviour is live while it is awake, enabled and on an active object: OnEnable/OnDisable on change.
		internal static void Refresh(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null) return;
			bool live = !c.engineDestroyed && c.engineAwake && b.engineEnabled && c.engineGameObject.EngineActiveInHierarchy();
			if (live == c.engineLive) return;
			c.engineLive = live;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) CallScript(mb, live ? "OnEnable" : "OnDisable");
		}

		// Runs a change of active state or parent, then wakes or puts to sleep the objects it affected.
		// A script whose object goes inactive loses its coroutines, as in Unity.
		internal static void ChangeActive(GameObject root, Action change)
		{
			List<GameObject> tree = new List<GameObject>();
			CollectTree(root, tree);
			bool[] was = new bool[tree.Count];
			for (int i = 0; i < tree.Count; i++) was[i] = tree[i].EngineActiveInHierarchy();
			change();
			for (int i = 0; i < tree.Count; i++)
			{
				GameObject go = tree[i];
				if (go.engineDestroyed) continue;
				bool now = go.EngineActiveInHierarchy();
				if (now == was[i]) continue;
				foreach (Component c in go.engineComponents.ToArray())
				{
					if (now)
					{
						if (!c.engineAwake) ActivateOrQueue(c);
						else Refresh(c);
					}
					else
					{
						Refresh(c);
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null) StopCoroutines(mb);
					}
				}
			}
		}

		static void StartPass()
		{
			for (int i = 0; i < scripts.Count; i++)
			{
				MonoBehaviour mb = scripts[i];
				if (mb.engineStarted || !mb.engineLive) continue;
				mb.engineStarted = true;
				IEnumerator routine = CallScript(mb, "Start") as IEnumerator;
				if (routine != null) mb.StartCoroutine(routine);
			}
		}

		// Scripts made during the pass wait for the next frame.
		static void CallAll(string method)
		{
			int n = scripts.Count;
			for (int i = 0; i < n; i++)
			{
				MonoBehaviour mb = scripts[i];
				if (mb.engineStarted && mb.engineLive) CallScript(mb, method);
			}
		}

		static void StepBodies()
		{
			int n = bodies.Count;
			for (int i = 0; i < n; i++)
			{
				Rigidbody2D body = bodies[i];
				if (!body.engineDestroyed && body.engineGameObject.EngineActiveInHierarchy()) body.EngineStep(FixedStep);
			}
		}

		// ---- Destroy

		internal static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.engineDestroyed) return;
			if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
		}

		static void DestroyPending()
		{
			while (pendingDestroy.Count > 0)
			{
				Object[] batch = pendingDestroy.ToArray();
				pendingDestroy.Clear();
				foreach (Object o in batch) DestroyNow(o);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.engineDestroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				CollectTree(go, tree);
				foreach (GameObject g in tree)
					foreach (Component c in g.engineComponents.ToArray()) Disable(c);
				Transform parent = go.engineTransform.engineParent;
				if (parent != null) parent.engineChildren.Remove(go.engineTransform);
				foreach (GameObject g in tree)
				{
					// Destroyed scripts get only the OnDisable from the loop above. Unity also
					// calls OnDestroy on each destroyed script that has woken; this stub never
					// calls OnDestroy.
					foreach (Component c in g.engineComponents) c.engineDestroyed = true;
					g.engineDestroyed = true;
				}
				return;
			}
			Component comp = o as Component;
			if (comp != null)
			{
				// This stub ignores a request to destroy a Transform without any message. Unity
				// also keeps the Transform but logs an error.
				if (comp is Transform) return;
				Disable(comp);
				comp.engineGameObject.engineComponents.Remove(comp);
				comp.engineDestroyed = true;
				return;
			}
			o.engineDestroyed = true;
		}

		static void Disable(Component c)
		{
			if (c.engineLive)
			{
				c.engineLive = false;
				if (c is MonoBehaviour) CallScript((MonoBehaviour)c, "OnDisable");
			}
			if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c);
		}

		internal static void KeepOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).engineGameObject;
			// This marks any object, root or child. Unity's DontDestroyOnLoad works only on root
			// objects (or components on them) and logs a warning for any other object.
			if (!ReferenceEquals(go, null)) go.engineKeepOnLoad = true;
		}

		// ---- Find

		// Objects (or components) of that type on active objects, in an array of that type.
		internal static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in LiveObjects())
			{
				if (!go.EngineActiveInHierarchy()) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.engineComponents)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}

		// ---- Instantiate

		// Copies the object, its children and components with all their fields; references into the
		// original tree are pointed at the copy's counterparts. Arrays and lists are copied too.
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
			original.EngineCheckAlive();
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject source = original as GameObject;
			if (source == null && original is Component) source = ((Component)original).engineGameObject;
			if (source == null)
			{
				Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
				map[original] = copy;
				CopyFields(original, copy, map);
				copy.engineName = original.engineName + "(Clone)";
				return copy;
			}
			GameObject root = CloneTree(source, null, map);
			foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			root.engineName = source.engineName + "(Clone)";
			root.engineTransform.engineLocalPosition = position;
			root.engineTransform.engineLocalRotation = Quaternion.Normalize(rotation);
			List<GameObject> tree = new List<GameObject>();
			CollectTree(root, tree);
			foreach (GameObject go in tree)
				if (go.EngineActiveInHierarchy())
					foreach (Component c in go.engineComponents.ToArray()) ActivateOrQueue(c);
			return original is GameObject ? root : (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(source.engineName);
			go.engineActiveSelf = source.engineActiveSelf;
			go.engineTag = source.engineTag;
			go.engineLayer = source.engineLayer;
			Transform t = go.engineTransform, st = source.engineTransform;
			map[source] = go;
			map[st] = t;
			t.engineLocalPosition = st.engineLocalPosition;
			t.engineLocalRotation = st.engineLocalRotation;
			t.engineLocalScale = st.engineLocalScale;
			if (parent != null)
			{
				t.engineParent = parent;
				parent.engineChildren.Add(t);
			}
			foreach (Component c in source.engineComponents)
			{
				if (c is Transform) continue;
				Component copy = GameObject.EngineMake(c.GetType());
				if (c is Behaviour) ((Behaviour)copy).engineEnabled = ((Behaviour)c).engineEnabled;
				go.EngineAttach(copy, false);
				map[c] = copy;
			}
			foreach (Transform child in st.engineChildren.ToArray())
				CloneTree(child.engineGameObject, t, map);
			return go;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Fields(from.GetType()))
				f.SetValue(to, CloneValue(f.GetValue(from), map));
		}

		// The instance fields below the engine's own base classes, private and inherited ones included.
		static List<FieldInfo> Fields(Type type)
		{
			List<FieldInfo> fields;
			if (fieldCache.TryGetValue(type, out fields)) return fields;
			fields = new List<FieldInfo>();
			// Every instance field is gathered, private ones without SerializeField included.
			// Instantiate in this stub therefore carries over state that Unity, which copies only
			// serialized fields, would not copy.
			for (Type t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
				fields.AddRange(t.GetFields(Declared));
			fieldCache[type] = fields;
			return fields;
		}

		static object CloneValue(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			object mapped;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			Type type = value.GetType();
			if (type.IsValueType || value is string) return value;
			if (map.TryGetValue(value, out mapped)) return mapped;
			Array array = value as Array;
			if (array != null)
			{
				if (array.Rank != 1)
				{
					Array same = (Array)array.Clone();
					map[value] = same;
					return same;
				}
				Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
				map[value] = copy;
				for (int i = 0; i < array.Length; i++) copy.SetValue(CloneValue(array.GetValue(i), map), i);
				return copy;
			}
			bool isList = value is CollectionBase || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>));
			if (isList && type.GetConstructor(Type.EmptyTypes) != null)
			{
				IList list = (IList)Activator.CreateInstance(type);
				map[value] = list;
				foreach (object item in (IList)value) list.Add(CloneValue(item, map));
				return list;
			}
			return value;
		}

		// ---- SendMessage

		// Calls the method on every script of an active object that has it; true if one had it.
		internal static bool SendMessage(GameObject go, string methodName, object value)
		{
			if (!go.EngineActiveInHierarchy()) return false;
			bool received = false;
			foreach (Component c in go.engineComponents.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.engineDestroyed) continue;
				MethodInfo method = PickReceiver(mb.GetType(), methodName, value);
				if (method == null) continue;
				received = true;
				object[] args;
				if (!MakeArgs(method, value, out args))
				{
					Write("SendMessage " + methodName + ": " + mb.GetType().Name + "." + methodName + " does not take a " + value.GetType().Name);
					continue;
				}
				IEnumerator routine = Invoke(mb, method, args) as IEnumerator;
				if (routine != null) mb.StartCoroutine(routine);
			}
			return received;
		}

		static MethodInfo PickReceiver(Type type, string name, object value)
		{
			MethodInfo[] methods = Methods(type, name);
			if (value != null)
				foreach (MethodInfo m in methods)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && Accepts(ps[0].ParameterType, value)) return m;
				}
			foreach (MethodInfo m in methods)
				if (m.GetParameters().Length == 0) return m;
			foreach (MethodInfo m in methods)
				if (m.GetParameters().Length == 1) return m;
			return methods.Length > 0 ? methods[0] : null;
		}

		// No value gives the parameter its default; a number converts to another number type.
		static bool MakeArgs(MethodInfo method, object value, out object[] args)
		{
			args = null;
			ParameterInfo[] ps = method.GetParameters();
			if (ps.Length == 0) return true;
			if (ps.Length > 1) return false;
			Type p = ps[0].ParameterType;
			if (value == null) args = new object[] { p.IsValueType ? Activator.CreateInstance(p) : null };
			else if (p.IsInstanceOfType(value)) args = new object[] { value };
			else if (IsNumber(p) && IsNumber(value.GetType())) args = new object[] { Convert.ChangeType(value, p, CultureInfo.InvariantCulture) };
			return args != null;
		}

		static bool Accepts(Type parameter, object value)
		{
			return parameter.IsInstanceOfType(value) || (IsNumber(parameter) && IsNumber(value.GetType()));
		}

		static bool IsNumber(Type t)
		{
			return t == typeof(int) || t == typeof(float) || t == typeof(double) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
		}

		// Methods of that name, public or private, the most derived class first.
		static MethodInfo[] Methods(Type type, string name)
		{
			MethodInfo[] found;
			if (methodCache.TryGetValue((type, name), out found)) return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Declared))
					if (m.Name == name && !m.IsGenericMethodDefinition) list.Add(m);
			found = list.ToArray();
			methodCache[(type, name)] = found;
			return found;
		}

		// Calls a player-loop method (Awake, Start, Update ...) if the script has it.
		static object CallScript(MonoBehaviour mb, string name, params object[] args)
		{
			int count = args == null ? 0 : args.Length;
			Type type = mb.GetType();
			MethodInfo method;
			if (!callCache.TryGetValue((type, name, count), out method))
			{
				foreach (MethodInfo m in Methods(type, name))
					if (m.GetParameters().Length == count)
					{
						method = m;
						break;
					}
				callCache[(type, name, count)] = method;
			}
			if (method == null) return null;
			return Invoke(mb, method, count == 0 ? null : args);
		}

		// An exception in a script is logged and the frame goes on.
		static object Invoke(MonoBehaviour mb, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				LogException(e);
				return null;
			}
		}

		internal static void LogException(Exception e)
		{
			// The first frame outside the framework and the engine: where the script went wrong.
			string top = "";
			foreach (string line in (e.StackTrace ?? "").Split('\n'))
			{
				top = line.Trim();
				if (!top.StartsWith("at System.") && !top.StartsWith("at UnityEngine.")) break;
			}
			Write(e.GetType().Name + ": " + e.Message + (top.Length > 0 ? " (" + top + ")" : ""));
		}

		// ---- Coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			Coroutine c = new Coroutine(owner);
			c.engineStack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines)
				if (ReferenceEquals(c.engineOwner, owner)) c.engineDone = true;
		}

		static void StepCoroutines()
		{
			int n = coroutines.Count;
			for (int i = 0; i < n; i++)
			{
				Coroutine c = coroutines[i];
				if (c.engineDone) continue;
				if (c.engineOwner.engineDestroyed)
				{
					c.engineDone = true;
					continue;
				}
				if (Ready(c)) Advance(c);
			}
		}

		static bool Ready(Coroutine c)
		{
			if (FrameCount <= c.engineWaitFrame) return false;
			object wait = c.engineWait;
			if (wait is WaitForSeconds) return ScaledTime >= c.engineUntil - 1e-6;
			if (wait is WaitForSecondsRealtime) return UnscaledTime >= c.engineUntil - 1e-6;
			if (wait is Coroutine) return ((Coroutine)wait).engineDone;
			if (wait is AsyncOperation) return ((AsyncOperation)wait).engineDone;
			// Any other yielded value resumes on a later frame, and that includes null and
			// WaitForEndOfFrame. In Unity, WaitForEndOfFrame resumes at the end of the same frame
			// it was yielded in.
			return true;
		}

		// Runs the coroutine to its next yield. A yielded IEnumerator runs inside it at once.
		static void Advance(Coroutine c)
		{
			while (c.engineStack.Count > 0)
			{
				IEnumerator e = c.engineStack.Peek();
				bool more;
				try
				{
					more = e.MoveNext();
				}
				catch (Exception ex)
				{
					LogException(ex);
					c.engineDone = true;
					return;
				}
				if (c.engineDone) return;
				if (!more)
				{
					c.engineStack.Pop();
					continue;
				}
				object y = e.Current;
				if (y is IEnumerator)
				{
					c.engineStack.Push((IEnumerator)y);
					continue;
				}
				c.engineWait = y;
				c.engineWaitFrame = FrameCount;
				if (y is WaitForSeconds) c.engineUntil = ScaledTime + ((WaitForSeconds)y).engineSeconds;
				else if (y is WaitForSecondsRealtime) c.engineUntil = UnscaledTime + ((WaitForSecondsRealtime)y).engineSeconds;
				return;
			}
			c.engineDone = true;
		}
	}
}

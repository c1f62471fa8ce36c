// Stand-in for the Unity engine's player loop: scenes registered by the host, the frame loop with
// its messages and coroutines, end-of-frame destruction and level loading, and prefab cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class SceneRunner
	{
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<GameObject> objects = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static string pendingLevel;

		/// <summary>
		/// Name of the scene built last.
		/// </summary>
		public static string loadedScene;

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Removes every scene object and builds the named scene at once.
		/// </summary>
		public static void LoadScene(string name)
		{
			ClearScene();
			loadedScene = name;
			scenes[name]();
		}

		/// <summary>
		/// Removes every scene object. Registered scenes and resources stay.
		/// </summary>
		public static void Reset()
		{
			ClearScene();
			loadedScene = null;
		}

		/// <summary>
		/// Start for new behaviours, Update, coroutines, LateUpdate, physics, then the destruction and
		/// level load asked for during the frame.
		/// </summary>
		public static void RunFrame()
		{
			Input.BeginFrame();
			GameObject[] snapshot = objects.ToArray();
			foreach (GameObject go in snapshot)
			{
				foreach (MonoBehaviour b in Behaviours(go))
				{
					if (!b.started && go.activeInHierarchy && !b.destroyed)
					{
						b.started = true;
						Call(b, "Start", null);
					}
				}
			}
			Broadcast(snapshot, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.owner.destroyed)
				{
					coroutines.Remove(c);
				}
				else if (Time.elapsed + 1e-4f >= c.resumeAt && c.owner.gameObject.activeInHierarchy)
				{
					Advance(c);
				}
			}
			Broadcast(snapshot, "LateUpdate");
			// Physics runs once per frame, after LateUpdate, with the frame time, and no
			// FixedUpdate message is sent. Unity runs physics and FixedUpdate in fixed time steps
			// before Update.
			Physics.Step(Time.frameTime);
			Time.elapsed += Time.frameTime;
			EndOfFrame();
			Input.EndFrame();
		}

		static void Broadcast(GameObject[] snapshot, string message)
		{
			foreach (GameObject go in snapshot)
			{
				foreach (MonoBehaviour b in Behaviours(go))
				{
					if (b.started && go.activeInHierarchy && !b.destroyed)
					{
						Call(b, message, null);
					}
				}
			}
		}

		static List<MonoBehaviour> Behaviours(GameObject go)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (Component c in go.components)
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null)
				{
					list.Add(b);
				}
			}
			return list;
		}

		static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> kv in toDestroy.ToArray())
			{
				if (kv.Value <= Time.elapsed + 1e-4f)
				{
					toDestroy.Remove(kv);
					DestroyNow(kv.Key);
				}
			}
			if (pendingLevel != null)
			{
				LoadScene(pendingLevel);
			}
		}

		internal static void RequestLoad(string name)
		{
			pendingLevel = name;
		}

		static void ClearScene()
		{
			foreach (GameObject go in objects.ToArray())
			{
				MarkDestroyed(go);
			}
			objects.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			Physics.Reset();
			pendingLevel = null;
		}

		internal static void Add(GameObject go)
		{
			objects.Add(go);
		}

		internal static List<GameObject> Objects()
		{
			return objects;
		}

		internal static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				MakeAsset(child.gameObject);
			}
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (!ReferenceEquals(obj, null))
			{
				toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.elapsed + delay));
			}
		}

		/// <summary>
		/// Destroyed scripts get no OnDestroy message, which Unity sends them.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				Transform parent = go.transform.parent;
				if (!ReferenceEquals(parent, null))
				{
					parent.children.Remove(go.transform);
				}
				MarkDestroyed(go);
			}
			else if (comp != null)
			{
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
			}
			foreach (Transform child in go.transform.children)
			{
				MarkDestroyed(child.gameObject);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.owner = owner;
			c.routine = routine;
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		/// <summary>
		/// Runs the routine to its next yield: a WaitForSeconds resumes it once that time has passed,
		/// anything else on the next frame.
		/// </summary>
		static void Advance(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more)
			{
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = Time.elapsed + (wait != null ? wait.seconds : 1e-3f);
		}

		/// <summary>
		/// Calls a message the script declares, private ones too, the most derived one winning. An
		/// exception is logged and the frame goes on.
		/// </summary>
		internal static void Call(MonoBehaviour target, string message, object argument)
		{
			MethodInfo m = FindMessage(target.GetType(), message);
			if (m == null)
			{
				return;
			}
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { argument };
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
			}
		}

		static void Report(Exception e)
		{
			string trace = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Debug.Log("Exception: " + e.GetType().Name + ": " + e.Message + " " + trace);
		}

		static MethodInfo FindMessage(Type type, string message)
		{
			Dictionary<string, MethodInfo> known;
			if (!messages.TryGetValue(type, out known))
			{
				known = new Dictionary<string, MethodInfo>();
				messages[type] = known;
			}
			MethodInfo found;
			if (known.TryGetValue(message, out found))
			{
				return found;
			}
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == message && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
				}
				if (found != null)
				{
					break;
				}
			}
			known[message] = found;
			return found;
		}

		/// <summary>
		/// A GameObject is cloned with its children, tags, components and their field values;
		/// references inside it point to the clone. A Material is copied.
		/// </summary>
		internal static Object Clone(Object original)
		{
			GameObject go = original as GameObject;
			if (go != null)
			{
				Dictionary<Object, Object> map = new Dictionary<Object, Object>();
				List<Component[]> pairs = new List<Component[]>();
				GameObject clone = CloneTree(go, null, map, pairs);
				clone.name = go.name + "(Clone)";
				foreach (Component[] pair in pairs)
				{
					CopyFields(pair[0], pair[1], map);
				}
				return clone;
			}
			Material mat = original as Material;
			if (mat != null)
			{
				Material copy = new Material(mat.name + "(Clone)");
				copy.texture = mat.texture;
				copy.textureScale = mat.textureScale;
				return copy;
			}
			// Any other Object, a Component included, comes back as itself. Unity's Instantiate
			// copies it, a Component together with its whole GameObject.
			return original;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component[]> pairs)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			if (parent != null)
			{
				copy.transform.parent = parent;
			}
			copy.transform.localPos = source.transform.localPos;
			copy.transform.localRot = source.transform.localRot;
			copy.transform.localScl = source.transform.localScl;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
				{
					continue;
				}
				Component cc = copy.AddComponent(c.GetType());
				map[c] = cc;
				pairs.Add(new Component[] { c, cc });
			}
			foreach (Transform child in source.transform.children)
			{
				CloneTree(child.gameObject, copy.transform, map, pairs);
			}
			return copy;
		}

		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private fields of game scripts are never copied, even those marked
					// SerializeField, and public fields of any type keep the original's value or
					// reference. Unity's Instantiate copies only serialized fields, private
					// SerializeField ones too, and leaves fields of types it cannot serialize,
					// such as a Dictionary, at their initial values.
					if ((engineType || f.IsPublic) && !f.IsInitOnly)
					{
						f.SetValue(copy, Remap(f.GetValue(source), map));
					}
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				if (array.Rank == 1)
				{
					for (int i = 0; i < array.Length; i++)
					{
						copy.SetValue(Remap(array.GetValue(i), map), i);
					}
				}
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
				{
					copy.Add(Remap(item, map));
				}
				return copy;
			}
			return value;
		}
	}
}

// Stand-in for the Unity engine's object model: Object, Component, MonoBehaviour, GameObject and
// Transform. Destroyed objects compare equal to null; Destroy takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int instanceId = ++lastId;
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static void Destroy(Object obj)
		{
			SceneRunner.Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			SceneRunner.Destroy(obj, t);
		}

		public static Object Instantiate(Object original)
		{
			return SceneRunner.Clone(original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = SceneRunner.Clone(original);
			GameObject go = clone as GameObject;
			if (go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return clone;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in SceneRunner.Objects())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (Component c in go.components)
				{
					T t = c as T;
					if (t != null && !c.destroyed)
					{
						found.Add(t);
					}
				}
			}
			return found.ToArray();
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a);
			bool bn = IsNull(b);
			if (an || bn)
			{
				return an && bn;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			if (other == null)
			{
				return destroyed;
			}
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return SceneRunner.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool isAsset;
		Transform ownTransform;
		string tagName = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			SceneRunner.Add(this);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public string tag
		{
			get { return tagName; }
			// Any string is accepted here. Unity throws when the tag isn't defined in the project;
			// likewise FindGameObjectsWithTag here returns an empty array for such a tag, where
			// Unity throws.
			set { tagName = value; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!active || destroyed)
				{
					return false;
				}
				Transform p = ownTransform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
			// scripts.
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			// No Awake or OnEnable runs here. Unity calls them on a new script of an active object
			// before AddComponent returns.
			Component c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// The first component that is a T, subclasses included, in the order they were added.
		/// </summary>
		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed)
				{
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c) && !c.destroyed)
				{
					return c;
				}
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name on every script of this object, as the engine does for its
		/// messages.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.destroyed)
				{
					SceneRunner.Call(b, methodName, value);
				}
			}
		}

		/// <summary>
		/// The first active object of that name.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in SceneRunner.Objects())
			{
				// Only exact names match here. Unity also accepts a path such as Parent/Child.
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in SceneRunner.Objects())
			{
				if (go.tagName == tag && go.activeInHierarchy)
				{
					found.Add(go);
				}
			}
			return found.ToArray();
		}
	}

	public enum Space
	{
		World
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				Quaternion worldRot = rotation;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = world;
				rotation = worldRot;
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// A direct child of that name, inactive ones included.
		/// </summary>
		public Transform FindChild(string childName)
		{
			foreach (Transform t in children)
			{
				// Only plain names match here. Unity's lookup also takes Parent/Child paths.
				if (t.gameObject.name == childName && !t.destroyed)
				{
					return t;
				}
			}
			return null;
		}

		public Vector3 localPosition
		{
			get { return localPos; }
			set { localPos = value; }
		}

		public Vector3 localScale
		{
			get { return localScl; }
			set { localScl = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRot.eulerAngles; }
			set { localRot = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform == null)
				{
					return localPos;
				}
				// Parent scale is ignored here. Unity scales a child's local position by its
				// parents' scale.
				return parentTransform.position + parentTransform.rotation * localPos;
			}
			set
			{
				if (parentTransform == null)
				{
					localPos = value;
				}
				else
				{
					localPos = parentTransform.rotation.Inverse() * (value - parentTransform.position);
				}
			}
		}

		public Quaternion rotation
		{
			get
			{
				if (parentTransform == null)
				{
					return localRot;
				}
				return parentTransform.rotation * localRot;
			}
			set
			{
				if (parentTransform == null)
				{
					localRot = value;
				}
				else
				{
					localRot = parentTransform.rotation.Inverse() * value;
				}
			}
		}

		public void LookAt(Vector3 target)
		{
			rotation = Quaternion.LookRotation(target - position);
		}

		public void Rotate(Vector3 eulers)
		{
			localRot = localRot * Quaternion.Euler(eulers);
		}

		public void Rotate(Vector3 axis, float angle)
		{
			Vector3 a = Vector3.Normalize(axis);
			double half = angle * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			localRot = localRot * new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(half));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		/// <summary>
		/// Moves by x, y, z in world space, the only space the scripts use.
		/// </summary>
		public void Translate(float x, float y, float z, Space relativeTo)
		{
			position = position + new Vector3(x, y, z);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

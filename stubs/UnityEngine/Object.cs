// Plain stand-in for the engine: objects, game objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool removed;

		public virtual string name { get => objectName; set => objectName = value; }

		internal static bool Dead(Object o) => o is null || o.removed;

		public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static T Instantiate<T>(T original) where T : Object => Copy(original, null, null, false);
		public static T Instantiate<T>(T original, Transform parent) where T : Object => Copy(original, null, parent, true);
		/// <summary>
		/// The rotation argument is dropped here, unlike Unity, which gives the copy that rotation.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Copy(original, position, null, false);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => Copy(original, position, parent, true);

		static T Copy<T>(T original, Vector3? position, Transform parent, bool parented) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = Host.Copy(source, position, parent, parented);
			return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
		}

		public static void Destroy(Object obj) => Host.Destroy(obj);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Component> found = Host.Live().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToList();
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
			{
				result.SetValue(found[i], i);
			}
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool self = true, kept, prefab;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { owner = this };
			components.Add(transform);
			Host.Register(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => self;
		public bool activeInHierarchy => self && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		internal bool IsPrefab => transform.root.gameObject.prefab;

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c));
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>()
		{
			foreach (GameObject g in transform.Hierarchy())
			{
				if (g == this || g.activeInHierarchy)
				{
					T found = g.GetComponent<T>();
					if (found != null)
					{
						return found;
					}
				}
			}
			return default;
		}

		/// <summary>
		/// Every parent is searched whether active or not, unlike Unity, whose GetComponentInParent
		/// skips inactive game objects by default.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
				{
					return found;
				}
			}
			return default;
		}

		public void SetActive(bool value)
		{
			if (value == self)
			{
				return;
			}
			List<Behaviour> before = Host.Behaviours(this).Where(b => b.gameObject.activeInHierarchy).ToList();
			self = value;
			Host.Activated(this, before);
		}

		/// <summary>
		/// The whole name must match. Unlike Unity, a path with '/' is not followed down the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name) => Host.Live().FirstOrDefault(g => g.name == name);
		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Host.Live().FirstOrDefault(g => g.tag == tag);
		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Live().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string tag { get => owner.tag; set => owner.tag = value; }
		public override string name { get => owner.name; set => owner.name = value; }

		public T GetComponent<T>() => owner.GetComponent<T>();
		public T GetComponentInChildren<T>() => owner.GetComponentInChildren<T>();
		public T GetComponentInParent<T>() => owner.GetComponentInParent<T>();

		// Called on a copy made by Instantiate, to give it state of its own.
		internal virtual void Copied() { }
	}

	public class Behaviour : Component
	{
		internal bool on = true, awoken, started, dying;

		public bool enabled
		{
			get => on;
			set
			{
				if (value == on)
				{
					return;
				}
				on = value;
				Host.Toggled(this);
			}
		}

		public bool isActiveAndEnabled => on && owner.activeInHierarchy;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Host.AddInvoke(this, methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => Host.CancelInvoke(this, methodName);
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
	}

	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// Only the parent's position is added, unlike Unity, where the parent's rotation and
			// scale also transform the local position.
			get => up is null ? localPosition : up.position + localPosition;
			set => localPosition = up is null ? value : value - up.position;
		}

		public Transform parent { get => up; set => SetParent(value); }
		public Transform root => up is null ? this : up.root;

		public void SetParent(Transform p) => SetParent(p, true);

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 world = position;
			up?.children.Remove(this);
			up = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = world;
			}
		}

		/// <summary>
		/// Angles are simply added per axis, unlike Unity, which composes the rotation in local
		/// space.
		/// </summary>
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;

		// This object and its descendants, parents first.
		internal IEnumerable<GameObject> Hierarchy()
		{
			yield return owner;
			foreach (Transform child in children.ToList())
			{
				foreach (GameObject g in child.Hierarchy())
				{
					yield return g;
				}
			}
		}
	}
}

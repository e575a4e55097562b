// Stand-in for Unity 4's UnityEngine (not Unity itself): Object, GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// GameObjects and components join Host's lists when they are made. A destroyed flag makes ==
	/// report null. Instantiate clones a tree through a map from originals to copies, and each
	/// copied component then uses that map to point its references at the clones.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object other) { return other is Object o ? ReferenceEquals(this, o) : other == null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			GameObject go = copy as GameObject ?? ((Component)copy).gameObject;
			go.transform.position = position;
			return copy;
		}

		/// <summary>Clones the whole GameObject with its children and components; references into the cloned hierarchy point at the clones.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(source, null, map);
			foreach (var pair in map)
				if (pair.Key is Component c) ((Component)pair.Value).CopyFrom(c, map);
			root.name = source.name + "(Clone)";
			root.transform.position = source.transform.position;
			if (!Host.building && root.activeInHierarchy) Host.AwakeTree(root);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name, source, map);
			if (parent != null) go.transform.SetParentLocal(parent);
			foreach (Transform child in source.transform.children.ToArray()) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		/// <summary>Takes effect at the end of the frame, for a component or a GameObject with its children.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Host.pendingDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Host.components.Where(c => type.IsInstanceOfType(c) && !c.destroyed && c.gameObject.activeInHierarchy).ToList();
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true;
		internal bool prefab;
		internal bool kept;
		string objectTag = "Untagged";

		public Transform transform { get; private set; }
		/// <summary>
		/// Any tag is accepted; Unity throws for a tag that is not defined in the project.
		/// </summary>
		public string tag { get { return objectTag; } set { objectTag = value; } }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, GameObject source, Dictionary<Object, Object> map)
		{
			this.name = name;
			objectTag = source.objectTag;
			selfActive = source.selfActive;
			map[source] = this;
			Host.objects.Add(this);
			foreach (Component c in source.components)
			{
				Component copy = c.NewCopy();
				if (copy is Transform t) transform = t;
				Attach(copy);
				map[c] = copy;
			}
		}

		void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			if (!prefab) Host.components.Add(c);
		}

		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			selfActive = value;
			if (!was && activeInHierarchy && !Host.building) Host.AwakeTree(this);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (!Host.building && activeInHierarchy) Host.Awake(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>Calls the named method on every enabled MonoBehaviour of the object, with its parameter or without it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			// Disabled behaviours are skipped here, while Unity's SendMessage calls them as well.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed) Host.Call(mb, methodName, value);
		}

		/// <summary>Finds an active object by name, or by a "parent/child" path.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			foreach (GameObject go in Host.objects)
			{
				if (go.name != path[0] || !go.activeInHierarchy) continue;
				Transform t = path.Length == 1 ? go.transform : go.transform.Find(string.Join("/", path.Skip(1)));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool active { get { return go.active; } set { go.active = value; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		/// <summary>A blank copy for Instantiate; the engine's own components copy their state here.</summary>
		internal virtual Component NewCopy() { return (Component)MemberwiseClone(); }
		internal virtual void CopyFrom(Component source, Dictionary<Object, Object> map) { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component NewCopy() { return (Component)Activator.CreateInstance(GetType()); }

		/// <summary>As Unity's Instantiate: the public fields are copied; Object references into the cloned hierarchy point at the clones.</summary>
		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			// Only public fields are copied, and plain references stay shared. Unity also copies
			// private fields marked SerializeField and gives the clone its own copies of
			// serializable lists and classes.
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					f.SetValue(this, Remap(f.GetValue(source), map));
				}
			enabled = ((MonoBehaviour)source).enabled;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object copy)) return copy;
			if (value is Array array)
			{
				var result = (Array)array.Clone();
				for (int i = 0; i < result.Length; i++) result.SetValue(Remap(result.GetValue(i), map), i);
				return result;
			}
			return value;
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// A missing method name throws a NullReferenceException here; Unity logs an error
			// instead.
			return StartCoroutine((IEnumerator)method.Invoke(this, null));
		}

		public static void print(object message) { Debug.Log(message); }
	}
}

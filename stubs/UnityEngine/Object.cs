// Plain stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour). Unity is a host and is not rebuilt: this holds the members the scripts in src/
// call, and Engine.cs holds the host's part (scene, frame step, prefabs).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool _destroyed;
		internal bool _pendingDestroy;

		public string name { get; set; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o._destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Engine.QueueDestroy(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// A child marks its root as kept, so the whole hierarchy survives a level load. Unity
			// applies DontDestroyOnLoad only to root objects and logs a warning for others.
			if (go != null) go.transform.root.gameObject._keepOnLoad = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, position, rotation);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal bool _activeSelf = true;
		internal bool _prefab;
		internal bool _keepOnLoad;

		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			_prefab = prefab;
			transform = new Transform();
			Attach(transform);
			if (!prefab) Engine.Register(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			_components.Add(c);
		}

		public bool activeSelf { get { return _activeSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject._activeSelf) return false;
				return !_prefab && !_destroyed;
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			if (c is MonoBehaviour mb)
			{
				if (!_prefab) Engine.Track(mb);
				if (activeInHierarchy) Engine.Wake(mb);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in _components)
				if (c is T t && !c._destroyed) return t;
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy) return default(T);
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform._children)
			{
				T found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public void SetActive(bool value)
		{
			if (value == _activeSelf) return;
			bool wasActive = activeInHierarchy;
			_activeSelf = value;
			// Turning an object off calls no OnDisable on its behaviours here, unlike Unity, which
			// calls OnDisable when an object is deactivated.
			if (!wasActive && activeInHierarchy) Engine.WakeTree(this);
		}

		/// <summary>Calls the named method, any visibility, on each behaviour that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// Messages reach behaviours even on inactive objects, and a message no behaviour
			// handles is dropped silently. Unity does not send messages to inactive objects and,
			// by default, logs an error when nothing receives one.
			foreach (Component c in _components.ToArray())
				if (c is MonoBehaviour mb && !c._destroyed)
					Engine.Call(mb, methodName, value);
		}

		public static GameObject Find(string name) { return Engine.Find(name); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled calls neither OnEnable nor OnDisable in this stub, while Unity calls
		/// them on each change.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool _awake, _started;
		internal readonly List<Engine.Timer> _invokes = new List<Engine.Timer>();
		internal readonly List<Engine.Routine> _routines = new List<Engine.Routine>();

		public void Invoke(string methodName, float time)
		{
			_invokes.Add(new Engine.Timer { method = methodName, left = time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			_invokes.Add(new Engine.Timer { method = methodName, left = time, repeat = repeatRate });
		}

		public void CancelInvoke() { _invokes.Clear(); }

		public bool IsInvoking() { return _invokes.Count > 0; }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { body = routine, frame = Engine.FrameCount };
			_routines.Add(r);
			Engine.Step(this, r);
			return new Coroutine();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> _children = new List<Transform>();
		Transform _parent;
		Vector3 _position;

		public Vector3 eulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		/// <summary>World position; the children move with it.</summary>
		public Vector3 position
		{
			get { return _position; }
			set
			{
				Vector3 delta = value - _position;
				_position = value;
				foreach (Transform child in _children) child.position = child.position + delta;
			}
		}

		public Transform parent { get { return _parent; } set { SetParent(value); } }

		public Transform root { get { return _parent == null ? this : _parent.root; } }

		public void SetParent(Transform newParent)
		{
			_parent?._children.Remove(this);
			_parent = newParent;
			newParent?._children.Add(this);
		}

		/// <summary>A direct child by name, active or not.</summary>
		public Transform Find(string name)
		{
			// Only a direct child's exact name matches. A path such as "a/b", which Unity's
			// Transform.Find follows, gives null here.
			foreach (Transform child in _children)
				if (child.gameObject.name == name && !child._destroyed) return child;
			return null;
		}

		public Transform FindChild(string name) { return Find(name); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

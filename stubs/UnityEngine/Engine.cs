// The host's part of the plain Unity stand-in: the scene, prefabs, cloning, the frame step
// (Start, Update, Invoke, coroutines, pending Destroy, pending LoadLevel) and message calls.
// Tests and the example drive it; the scripts in src/ never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer { public string method; public float left, repeat; }
		internal class Routine { public IEnumerator body; public float wait; public int frame; }

		static readonly List<GameObject> _scene = new List<GameObject>();
		static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
		static readonly List<Object> _destroyQueue = new List<Object>();
		internal static string _pendingLevel;

		internal static int FrameCount { get; private set; }

		/// <summary>Called after a LoadLevel has cleared the scene, with the new scene's name.</summary>
		public static Action<string> SceneLoaded;

		/// <summary>Empties the scene, PlayerPrefs, Resources and every host setting.</summary>
		public static void Reset()
		{
			_scene.Clear();
			_behaviours.Clear();
			_destroyQueue.Clear();
			_pendingLevel = null;
			SceneLoaded = null;
			FrameCount = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			PlayerPrefs.DeleteAll();
			Resources.Clear();
			Input.Clear();
			Screen.width = 1280;
			Screen.height = 720;
			Application.loadedLevelName = "";
		}

		/// <summary>Makes an asset outside the scene: not found, no messages, only cloned.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, true); }

		/// <summary>A child object under a parent, prefab or scene object alike.</summary>
		public static GameObject Child(GameObject parent, string name)
		{
			GameObject go = new GameObject(name, parent._prefab);
			go.transform.SetParent(parent.transform);
			go.transform.position = parent.transform.position;
			return go;
		}

		/// <summary>Seeds UnityEngine.Random for repeatable runs.</summary>
		public static void Seed(int seed) { Random._random = new System.Random(seed); }

		internal static void Register(GameObject go) { _scene.Add(go); }

		internal static void Track(MonoBehaviour mb) { _behaviours.Add(mb); }

		internal static GameObject Find(string name)
		{
			foreach (GameObject go in _scene)
				if (go.name == name && !go._destroyed && go.activeInHierarchy) return go;
			return null;
		}

		internal static IEnumerable<GameObject> Tagged(string tag)
		{
			foreach (GameObject go in _scene)
				if (go.tag == tag && !go._destroyed && go.activeInHierarchy) yield return go;
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb._awake)
			{
				mb._awake = true;
				Call(mb, "Awake", null);
			}
			if (mb.enabled && !mb._destroyed) Call(mb, "OnEnable", null);
		}

		internal static void WakeTree(GameObject go)
		{
			if (!go._activeSelf) return;
			foreach (Component c in go._components.ToArray())
				if (c is MonoBehaviour mb && !c._destroyed) Wake(mb);
			foreach (Transform child in go.transform._children.ToArray()) WakeTree(child.gameObject);
		}

		/// <summary>Calls a method by name, any visibility, with no argument or the one given.</summary>
		internal static void Call(MonoBehaviour mb, string method, object arg)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(flags | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length > 1 || (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg))) continue;
					try { m.Invoke(mb, ps.Length == 0 ? null : new[] { arg }); }
					catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
					return;
				}
			}
		}

		internal static void QueueDestroy(Object obj)
		{
			if (obj == null || obj._pendingDestroy) return;
			obj._pendingDestroy = true;
			_destroyQueue.Add(obj);
		}

		internal static void Step(MonoBehaviour mb, Routine r)
		{
			if (!r.body.MoveNext()) { mb._routines.Remove(r); return; }
			// Any yielded value other than WaitForSeconds resumes the coroutine on the next frame.
			// So yielding the Coroutine that StartCoroutine returns does not wait for that inner
			// routine here; Unity waits until the inner routine finishes.
			r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0;
		}

		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Frame(float seconds)
		{
			FrameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour mb in _behaviours.ToArray())
			{
				if (Live(mb) && !mb._started)
				{
					mb._started = true;
					Call(mb, "Start", null);
				}
			}
			foreach (MonoBehaviour mb in _behaviours.ToArray())
				if (Live(mb) && mb._started) Call(mb, "Update", null);
			foreach (MonoBehaviour mb in _behaviours.ToArray())
			{
				if (mb._destroyed) continue;
				foreach (Timer t in mb._invokes.ToArray())
				{
					if (!mb._invokes.Contains(t)) continue;
					t.left -= Time.deltaTime;
					if (t.left > 0) continue;
					if (t.repeat < 0) mb._invokes.Remove(t);
					else t.left += t.repeat;
					Call(mb, t.method, null);
				}
				// Only destroyed behaviours are skipped, so coroutines on a deactivated object
				// keep stepping here. Unity stops a behaviour's coroutines when its GameObject is
				// deactivated.
				foreach (Routine r in mb._routines.ToArray())
				{
					if (r.frame == FrameCount) continue;
					r.wait -= Time.deltaTime;
					if (r.wait <= 0) Step(mb, r);
				}
			}
			DestroyPending();
			if (_pendingLevel != null)
			{
				string level = _pendingLevel;
				_pendingLevel = null;
				foreach (GameObject go in _scene.ToArray())
					if (go.transform.parent == null && !go._keepOnLoad) QueueDestroy(go);
				DestroyPending();
				Application.loadedLevelName = level;
				SceneLoaded?.Invoke(level);
			}
		}

		/// <summary>Runs frames of the given length until the given time has passed.</summary>
		public static void Run(float seconds, float frame = 0.1f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Frame(frame);
		}

		static bool Live(MonoBehaviour mb)
		{
			return !mb._destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static void DestroyPending()
		{
			while (_destroyQueue.Count > 0)
			{
				Object obj = _destroyQueue[0];
				_destroyQueue.RemoveAt(0);
				if (obj is GameObject go) DestroyTree(go);
				else if (obj is Component c && !c._destroyed) DestroyComponent(c);
			}
		}

		static void DestroyTree(GameObject go)
		{
			if (go._destroyed) return;
			foreach (Transform child in go.transform._children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go._components.ToArray()) DestroyComponent(c);
			go._destroyed = true;
			go.transform.SetParent(null);
			_scene.Remove(go);
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb._awake) Call(mb, "OnDestroy", null);
				mb._invokes.Clear();
				mb._routines.Clear();
				_behaviours.Remove(mb);
			}
			c._destroyed = true;
			if (!(c is Transform)) c.gameObject._components.Remove(c);
		}

		/// <summary>Instantiate: clones the object with its children and components into the scene.</summary>
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) throw new ArgumentException("The Object you want to instantiate is null.");
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is MonoBehaviour mb) _behaviours.Add(mb);
			if (copy.activeInHierarchy) WakeTree(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject to = new GameObject(from.name, false) { tag = from.tag, _activeSelf = from._activeSelf };
			map[from] = to;
			map[from.transform] = to.transform;
			to.transform.SetParent(parent);
			to.transform.position = parent == null ? from.transform.position
				: parent.position + (from.transform.position - from.transform.parent.position);
			to.transform.eulerAngles = from.transform.eulerAngles;
			to.transform.localScale = from.transform.localScale;
			foreach (Component c in from._components)
			{
				if (c is Transform || c._destroyed) continue;
				Component clone = (Component)Activator.CreateInstance(c.GetType(), true);
				to.Attach(clone);
				map[c] = clone;
			}
			foreach (Transform child in from.transform._children) CopyTree(child.gameObject, to.transform, map);
			return to;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			// Every field that is not readonly is copied, including private and non-serialized
			// ones, while Unity's Instantiate copies only serialized fields. Readonly fields keep
			// the values the new instance's constructor gave them.
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour)) continue;
				foreach (FieldInfo f in t.GetFields(flags))
					if (!f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(from), map));
			}
			to.name = from.name;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return o != null && map.TryGetValue(o, out Object mapped) ? mapped : value;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}
}

// Plain stand-in for Unity's static services (time, screen, application, saved prefs, input,
// resources, log). Values a device would give are set by the host (tests, the example).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; }
	}

	public static class Application
	{
		public static string persistentDataPath { get; set; } = "";
		public static string loadedLevelName { get; set; } = "";

		/// <summary>Loads the named scene at the end of the current frame.</summary>
		public static void LoadLevel(string name) { Engine._pendingLevel = name; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	/// <summary>Saved preferences, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		public static int GetInt(string key) { return _values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { _values[key] = value; }
		public static string GetString(string key) { return _values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { _values[key] = value; }
		public static void DeleteAll() { _values.Clear(); }
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	/// <summary>Keys, buttons and the pointer as the host sets them.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> _keys = new HashSet<KeyCode>();
		static readonly Dictionary<KeyCode, int> _downFrame = new Dictionary<KeyCode, int>();
		static readonly HashSet<int> _buttons = new HashSet<int>();

		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(KeyCode key) { return _keys.Contains(key); }
		/// <summary>True only in the first frame after the host pressed the key.</summary>
		public static bool GetKeyDown(KeyCode key) { return _keys.Contains(key) && _downFrame[key] == Engine.FrameCount; }
		public static bool GetMouseButton(int button) { return _buttons.Contains(button); }

		public static void SetKey(KeyCode key, bool down)
		{
			if (down && _keys.Add(key)) _downFrame[key] = Engine.FrameCount + 1;
			else if (!down) _keys.Remove(key);
		}
		public static void SetMouseButton(int button, bool down) { if (down) _buttons.Add(button); else _buttons.Remove(button); }

		internal static void Clear() { _keys.Clear(); _buttons.Clear(); mousePosition = Vector3.zero; }
	}

	/// <summary>Assets by path: what the host placed there, else one blank placeholder prefab.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> _assets = new Dictionary<string, Object>();

		public static void Place(string path, Object asset) { _assets[path] = asset; }

		public static Object Load(string path) { return Load<GameObject>(path); }

		public static T Load<T>(string path) where T : Object
		{
			if (!_assets.TryGetValue(path, out Object asset))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				asset = Engine.Prefab(name);
				_assets[path] = asset;
			}
			return asset as T;
		}

		internal static void Clear() { _assets.Clear(); }
	}
}

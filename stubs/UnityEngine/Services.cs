// Stand-in for the Unity engine (UnityEngine.dll): input, time, screen, settings, logging and the
// application, as the scripts call them. The host feeds input and levels through Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Ended = 3,
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape = 27,
	}

	/// <summary>A press, a release, a touch or a key holds for the one frame that it is fed for.</summary>
	public static class Input
	{
		internal static bool down, up;
		internal static readonly List<Touch> touchList = new List<Touch>();
		internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount => touchList.Count;
		public static Touch[] touches => touchList.ToArray();

		public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && down;
		public static bool GetButtonUp(string buttonName) => buttonName == "Fire1" && up;
		public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;

		internal static void Clear()
		{
			down = up = false;
			touchList.Clear();
			keysUp.Clear();
		}
	}

	public static class Time
	{
		/// <summary>A fixed step times timeScale, so a timeScale of 0 stops waits, animations and motion.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message ?? "Null");
	}

	/// <summary>Saved settings, kept in memory for the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	public enum RuntimePlatform
	{
		LinuxPlayer = 13,
		IPhonePlayer = 8,
		Android = 11,
	}

	public static class Application
	{
		/// <summary>Desktop unless the host sets another.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

		public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);

		public static void Quit() => Debug.Log("Application.Quit");

		/// <summary>The level replaces the scene at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Engine.levels.Count)
			{
				Engine.pendingLevel = index;
				return;
			}
			Debug.Log("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		public static void LoadLevel(string name)
		{
			int index = Engine.levels.FindIndex(l => l.name == name);
			if (index < 0)
			{
				Debug.Log("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Engine.pendingLevel = index;
		}
	}
}

// Stand-in for Unity's engine (UnityEngine.dll), which can't be had here: PlayerPrefs (in
// memory), Application, Debug, Input and Screen (set by the host, as a device would), Resources
// and Handheld.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { ints.Clear(); }
	}

	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }
	public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;

		public static string loadedLevelName { get; internal set; } = "";
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability { get; set; }

		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		/// <summary>
		/// OpenURL only logs the address, unlike Unity, which hands it to the device to open.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		internal static void Log(string message, LogType type)
		{
			Console.WriteLine(type + ": " + message);
			// Listeners always get an empty stack trace, unlike Unity, which by default passes the
			// trace of the logging call.
			if (logMessageReceived != null) logMessageReceived(message, "", type);
		}
		internal static void Reset()
		{
			logMessageReceived = null;
			loadedLevelName = "";
			platform = RuntimePlatform.LinuxPlayer;
			internetReachability = NetworkReachability.NotReachable;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Application.Log("" + message, LogType.Log); }
		public static void LogWarning(object message) { Application.Log("" + message, LogType.Warning); }
		public static void LogError(object message) { Application.Log("" + message, LogType.Error); }
	}

	public enum KeyCode { Escape = 27, Space = 32, D = 100 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public int fingerId { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Unity's Input, with setters through which the host plays the device.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		static readonly HashSet<int> buttonsHeld = new HashSet<int>(), buttonsDown = new HashSet<int>(), buttonsUp = new HashSet<int>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition { get; set; }
		public static Vector3 acceleration { get; set; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return buttonsDown.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return buttonsUp.Contains(button); }
		/// <summary>
		/// An axis never set reads 0, unlike Unity, which throws for a name missing from its input
		/// settings.
		/// </summary>
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }

		public static void SetKey(KeyCode key, bool down)
		{
			if (down && held.Add(key)) pressed.Add(key);
			if (!down) held.Remove(key);
		}
		public static void SetMouseButton(int button, bool down)
		{
			if (down && buttonsHeld.Add(button)) buttonsDown.Add(button);
			if (!down && buttonsHeld.Remove(button)) buttonsUp.Add(button);
		}
		public static void SetTouches(params Touch[] current) { touches = current; }
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void EndFrame() { pressed.Clear(); buttonsDown.Clear(); buttonsUp.Clear(); }
		internal static void Reset()
		{
			held.Clear(); buttonsHeld.Clear(); axes.Clear(); EndFrame();
			touches = new Touch[0]; mousePosition = Vector3.zero; acceleration = Vector3.zero;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public static class Resources
	{
		/// <summary>A blank GameObject named after the file when path.* lies under Resources/ beside the program, else null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (systemTypeInstance != typeof(GameObject) || !Directory.Exists(folder)
				|| Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0) return null;
			GameObject asset = new GameObject(Path.GetFileName(path));
			Engine.objects.Remove(asset);
			return asset;
		}
	}

	public static class Handheld
	{
		/// <summary>
		/// Vibrate only logs, where Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
	}
}

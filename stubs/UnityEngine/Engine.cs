// Stand-in for the Unity engine's static services: time, input, prefs, application, log, GUI.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now, realtime;
		internal static int frame;

		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
		/// <summary>
		/// Always the 1/60 second step times timeScale in this stub, while Unity's value varies
		/// with each real frame.
		/// </summary>
		public static float deltaTime { get { return Host.FrameTime * timeScale; } }
		public static float realtimeSinceStartup { get { return (float)realtime; } }
		public static int frameCount { get { return frame; } }
	}

	public enum KeyCode { Escape, P }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static string[] joysticks = new string[0];
		internal static bool pointerDown;
		internal static Vector2 pointer;

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static float GetAxisRaw(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static string[] GetJoystickNames() { return (string[])joysticks.Clone(); }
		/// <summary>
		/// Only button 0, the pointer that Host feeds, is ever down here, while Unity also reports
		/// buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && pointerDown; }
		// Unity's screen coordinates: from the bottom left.
		public static Vector3 mousePosition { get { return new Vector3(pointer.x, Screen.height - pointer.y, 0); } }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		internal static string file;

		public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is float f ? f : defaultValue; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
		public static void Save()
		{
			if (file != null) System.IO.File.WriteAllLines(file, values.Select(v => v.Key + "\t" + v.Value.GetType().Name + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;
		/// <summary>
		/// Stored but never read in this stub, where frames stay 1/60 second apart, while Unity
		/// aims for the rate that is set.
		/// </summary>
		public static int targetFrameRate = -1;
		public static int loadedLevel { get { return Host.loadedLevel; } }

		internal static void Log(string message, LogType type)
		{
			LogCallback handler = logMessageReceived;
			if (handler != null) handler(message, "", type);
		}

		internal static void ClearLogHandlers() { logMessageReceived = null; }

		public static void LoadLevel(int index) { Host.RequestLoad(index, null); }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Host.RequestLoad(Host.scenes.FindIndex(s => s.Key == levelName), op, levelName);
			return op;
		}

		public static void Quit() { Debug.Log("[app] quit"); Host.Quitted = true; }

		public static void OpenURL(string url) { Debug.Log("[browser] opens " + url); }
	}

	public class AsyncOperation
	{
		internal float progressField;
		internal bool done;

		public float progress { get { return progressField; } }
		public bool isDone { get { return done; } }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 here, while Unity reports the real window or screen size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) { Application.Log(message == null ? "Null" : message.ToString(), LogType.Log); }
		public static void LogError(object message) { Application.Log(message.ToString(), LogType.Error); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	public static class GUI
	{
		public static GUISkin skin;

		// The frame's tap is taken by the first button that holds it.
		static bool Hit(Rect position)
		{
			if (Host.tap == null || !position.Contains(Host.tap.Value)) return false;
			Host.tap = null;
			return true;
		}

		/// <summary>
		/// The image, text and style are ignored and nothing is drawn; only the frame's tap decides
		/// the result.
		/// </summary>
		public static bool Button(Rect position, Texture image, string style) { return Hit(position); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Hit(position); }
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture) { }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class SystemInfo
	{
		// This machine has no gyroscope; a test may give the device one through Host.
		public static bool supportsGyroscope { get { return Host.Gyroscope; } }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { Debug.Log("[screen] activity indicator spins"); }
	}
}

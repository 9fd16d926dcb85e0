// Stand-in for Unity's platform services: Input (mouse from the start, no touches), Time (fixed step per frame),
// Screen, Application (data folder, scene loading, logged OpenURL), PlayerPrefs (kept in a file) and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum SystemLanguage { Spanish, English }

	public enum RuntimePlatform { IPhonePlayer, Android, LinuxPlayer }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input
	{
		private static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
		private static readonly bool[] nextHeld = new bool[3];
		private static Vector3 position, nextPosition;

		internal static void Reset()
		{
			for (int i = 0; i < 3; i++) held[i] = down[i] = up[i] = nextHeld[i] = false;
			position = nextPosition = Vector3.zero;
		}

		// The start sets the mouse for the next frame: x, y from the top-left of the screen.
		public static void SetMouse(int button, bool pressed, float x, float y)
		{
			nextHeld[button] = pressed;
			nextPosition = new Vector3(x, Screen.height - y, 0);
		}

		internal static void BeginFrame()
		{
			position = nextPosition;
			for (int i = 0; i < 3; i++)
			{
				down[i] = nextHeld[i] && !held[i];
				up[i] = !nextHeld[i] && held[i];
				held[i] = nextHeld[i];
			}
		}

		internal static bool HasMouseEvent() { return down[0] || up[0]; }

		internal static Vector2 GuiMouse() { return new Vector2(position.x, Screen.height - position.y); }

		public static Vector3 mousePosition { get { return position; } }

		public static bool GetMouseButton(int button) { return held[button]; }

		public static bool GetMouseButtonDown(int button) { return down[button]; }

		public static bool GetMouseButtonUp(int button) { return up[button]; }

		/// <summary>
		/// Only "Fire1" is recognised, as the left mouse button, and any other name gives false,
		/// unlike Unity, which throws for a button that is not set up in its input manager.
		/// </summary>
		public static bool GetButton(string buttonName) { return buttonName == "Fire1" && held[0]; }

		public static int touchCount { get { return 0; } }

		public static Touch[] touches { get { return new Touch[0]; } }
	}

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }
		/// <summary>
		/// This is game time, which moves only through Advance, unlike Unity's wall-clock time
		/// since startup.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }

		internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; }

		internal static void Advance(float dt)
		{
			deltaTime = dt;
			time += dt;
			frameCount++;
		}
	}

	public static class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
	}

	public static class Application
	{
		public static string persistentDataPath { get { return Engine.DataPath; } }
		public static string dataPath { get { return Engine.DataPath; } }
		/// <summary>
		/// This is always LinuxPlayer, whatever the host.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static SystemLanguage systemLanguage { get { return Engine.Language; } }

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }

		public static void OpenURL(string url) { Engine.WriteLine("[url] " + url); }
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;

		private static string FilePath { get { return Path.Combine(Engine.DataPath, "PlayerPrefs.txt"); } }

		internal static void Reset() { values = null; }

		private static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int i = line.IndexOf('=');
					if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
				}
			return values;
		}

		private static void Set(string key, string value)
		{
			// The whole file is rewritten on every set, where Unity writes preferences on Save or
			// on quit.
			Values()[key] = value;
			Directory.CreateDirectory(Engine.DataPath);
			var lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(FilePath, lines);
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static float GetFloat(string key)
		{
			return Values().TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.WriteLine(message?.ToString() ?? "Null"); }

		public static void LogError(object message) { Engine.WriteLine("Error: " + message); }
	}
}

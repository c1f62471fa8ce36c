// Stand-in for the Unity engine's platform side: time, screen, input, player preferences kept in a
// file, resources registered by the host, the application and the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Unlike Unity, which measures each frame, deltaTime is always 1/30 of game time however
		/// long the frame really takes.
		/// </summary>
		internal static float frameTime = 1f / 30f;
		internal static float elapsed;

		public static float deltaTime
		{
			get { return frameTime; }
		}

		public static float fixedTime
		{
			get { return elapsed; }
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// Screen size and dpi are fixed, and setting sleepTimeout does nothing. Unity reports the
		/// real display and keeps the device awake for NeverSleep.
		/// </summary>
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}

		public static float dpi
		{
			get { return 160; }
		}

		public static int sleepTimeout
		{
			set { }
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		static string dataPath = Path.Combine(Path.GetTempPath(), "unity-player-data");

		/// <summary>
		/// Set by Quit; the host ends when it sees it.
		/// </summary>
		public static bool quitRequested;

		public static RuntimePlatform platform
		{
			// Always LinuxPlayer, whatever the host runs on, while Unity reports the real
			// platform.
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static string persistentDataPath
		{
			get { return dataPath; }
			set
			{
				dataPath = value;
				PlayerPrefs.Forget();
			}
		}

		public static void LoadLevel(string name)
		{
			SceneRunner.RequestLoad(name);
		}

		public static void OpenURL(string url)
		{
			// The URL is only logged; Unity opens it in the browser.
			Debug.Log("OpenURL: " + url);
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// What was logged and not yet read by the host.
		/// </summary>
		public static List<string> messages = new List<string>();

		public static void Log(object message)
		{
			messages.Add(message == null ? "Null" : message.ToString());
		}
	}

	/// <summary>
	/// Values are kept in PlayerPrefs.txt under Application.persistentDataPath, written at each change.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		internal static void Forget()
		{
			values = null;
		}

		static Dictionary<string, string> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, string>();
				if (File.Exists(FilePath))
				{
					foreach (string line in File.ReadAllLines(FilePath))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0)
						{
							values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
						}
					}
				}
			}
			return values;
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					i++;
					char c = s[i];
					sb.Append(c == 't' ? '\t' : c == 'r' ? '\r' : c == 'n' ? '\n' : c);
				}
				else
				{
					sb.Append(s[i]);
				}
			}
			return sb.ToString();
		}

		static void Set(string key, string value)
		{
			Values()[key] = value;
			Save();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in Values())
			{
				sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
			}
			File.WriteAllText(FilePath, sb.ToString());
		}

		public static int GetInt(string key, int defaultValue)
		{
			string s;
			int i;
			if (Values().TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
			{
				return i;
			}
			return defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static string GetString(string key, string defaultValue)
		{
			string s;
			if (Values().TryGetValue(key, out s))
			{
				return s;
			}
			return defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>
		/// What Load returns for that name. A GameObject leaves the scene and becomes a prefab.
		/// </summary>
		public static void Register(string name, Object asset)
		{
			GameObject go = asset as GameObject;
			if (go != null)
			{
				SceneRunner.MakeAsset(go);
			}
			assets[name] = asset;
		}

		public static Object Load(string path)
		{
			Object o;
			if (assets.TryGetValue(path, out o))
			{
				return o;
			}
			return null;
		}
	}

	/// <summary>
	/// Unity's TouchPhase also has an Ended phase, which this stub lacks.
	/// </summary>
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Canceled
	}

	public enum KeyCode
	{
		Escape,
		Menu
	}

	public struct Touch
	{
		internal Vector2 touchPosition;
		internal Vector2 touchDelta;
		internal TouchPhase touchPhase;

		public Vector2 position
		{
			get { return touchPosition; }
		}

		public Vector2 deltaPosition
		{
			get { return touchDelta; }
		}

		public TouchPhase phase
		{
			get { return touchPhase; }
		}
	}

	/// <summary>
	/// Input state set by the host. There are no touches.
	/// </summary>
	public static class Input
	{
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; set; }

		public static int touchCount
		{
			get { return 0; }
		}

		public static bool anyKey
		{
			get
			{
				if (down.Count > 0)
				{
					return true;
				}
				foreach (float f in axes.Values)
				{
					if (f != 0)
					{
						return true;
					}
				}
				return false;
			}
		}

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds.");
		}

		public static float GetAxis(string axisName)
		{
			float f;
			// An axis that was never set reads 0 here, while Unity throws for an axis not set up
			// in its Input Manager.
			return axes.TryGetValue(axisName, out f) ? f : 0;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		/// <summary>
		/// The key counts as pressed during the next frame.
		/// </summary>
		public static void SetKeyDown(KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>
		/// The axis keeps its value until it is set back to 0.
		/// </summary>
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void BeginFrame()
		{
			down = pressed;
			pressed = new HashSet<KeyCode>();
		}

		internal static void EndFrame()
		{
			down.Clear();
		}
	}
}

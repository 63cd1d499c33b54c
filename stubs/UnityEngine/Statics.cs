// Stand-in for Unity 4's engine API (Application, Time, Input, Screen, Debug, Random, Resources, PlayerPrefs), written for this project; not the vendor's code.
// The host (Engine.cs) sets and feeds the values behind them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return Engine.Platform; } }

		public static string loadedLevelName { get { return Engine.s_LoadedLevelName; } }
		public static bool isLoadingLevel { get { return Engine.s_PendingLevel != null; } }

		// The load happens at the start of the next frame.
		public static void LoadLevel(string name) { Engine.RequestLevel(name, null); }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestLevel(levelName, op);
			return op;
		}

		public static NetworkReachability internetReachability { get { return Engine.InternetReachability; } }

		public static bool runInBackground = true;

		// Recorded, the process does not exit.
		public static void Quit()
		{
			Console.WriteLine("[Quit]");
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("[OpenURL] " + url);
			Engine.OpenedUrls.Add(url);
		}

		public static void ExternalCall(string functionName, params object[] args)
		{
			string[] parts = new string[args == null ? 0 : args.Length];
			for (int i = 0; i < parts.Length; i++) parts[i] = Convert.ToString(args[i], CultureInfo.InvariantCulture);
			Console.WriteLine("[ExternalCall] " + functionName + "(" + string.Join(", ", parts) + ")");
		}
	}

	public static class Time
	{
		public static float time { get { return Engine.s_Time; } }
		public static float deltaTime { get { return Engine.s_DeltaTime; } }
		public static float smoothDeltaTime { get { return Engine.s_DeltaTime; } }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.s_KeysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.s_KeysUp.Contains(key); }
		public static bool GetMouseButtonUp(int button) { return Engine.s_KeysUp.Contains(KeyCode.Mouse0 + button); }
		public static Vector3 mousePosition { get { return Vector3.zero; } }
	}

	public static class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
		public static bool showCursor = true;
		public static int sleepTimeout = -2;
	}

	// Printed to standard output with a prefix.
	public static class Debug
	{
		public static void Log(object message) { Engine.Print("[Log] ", message); }
		public static void LogError(object message) { Engine.Print("[Error] ", message); }
	}

	public static class Random
	{
		internal static System.Random s_Random = new System.Random();

		public static int seed { set { s_Random = new System.Random(value); } }

		// Minimum inclusive, maximum exclusive (returns min when max <= min).
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }

		// Both inclusive.
		public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }
	}

	public static class Resources
	{
		static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml" };

		// A text file under the resources folder comes back as a TextAsset; anything else as a blank
		// placeholder of the asked type named after the path.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == null) systemTypeInstance = typeof(Object);
			if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
			{
				string file = FindTextFile(path);
				if (file != null)
				{
					TextAsset ta = new TextAsset();
					ta.name = Path.GetFileName(path);
					ta.m_Bytes = File.ReadAllBytes(file);
					return ta;
				}
				if (systemTypeInstance == typeof(TextAsset)) return null;
			}
			return Engine.Placeholder(systemTypeInstance, path);
		}

		static string FindTextFile(string path)
		{
			string root = Engine.ResourcesPath;
			string rel = path.Replace('/', Path.DirectorySeparatorChar);
			foreach (string ext in s_TextExtensions)
			{
				string f = Path.Combine(root, rel + ext);
				if (File.Exists(f)) return f;
			}
			return null;
		}
	}

	// Read from a file (Engine.PlayerPrefsPath): one "i<TAB>key<TAB>value" line per int setting, key and value URL-escaped.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> s_Values;
		static string s_LoadedFrom;

		static Dictionary<string, int> Values
		{
			get
			{
				string path = Engine.PlayerPrefsPath;
				if (s_Values == null || s_LoadedFrom != path)
				{
					s_Values = new Dictionary<string, int>();
					s_LoadedFrom = path;
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
						{
							string[] p = line.Split('\t');
							if (p.Length != 3 || p[0] != "i") continue;
							s_Values[Uri.UnescapeDataString(p[1])] = int.Parse(Uri.UnescapeDataString(p[2]), CultureInfo.InvariantCulture);
						}
					}
				}
				return s_Values;
			}
		}

		internal static void Forget() { s_Values = null; }

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}
	}
}

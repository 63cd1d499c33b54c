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
		public static bool isEditor { get { return Engine.Platform == RuntimePlatform.WindowsEditor || Engine.Platform == RuntimePlatform.OSXEditor; } }
		public static bool isMobilePlatform { get { return Engine.Platform == RuntimePlatform.Android || Engine.Platform == RuntimePlatform.IPhonePlayer; } }
		public static bool isWebPlayer { get { return Engine.Platform == RuntimePlatform.WindowsWebPlayer || Engine.Platform == RuntimePlatform.OSXWebPlayer; } }
		public static bool isPlaying { get { return true; } }

		public static string loadedLevelName { get { return Engine.s_LoadedLevelName; } }
		public static int loadedLevel { get { return Engine.s_LoadedLevel; } }
		public static bool isLoadingLevel { get { return Engine.s_PendingLevel != null; } }

		// The load happens at the start of the next frame.
		public static void LoadLevel(string name) { Engine.RequestLevel(name, null); }

		public static void LoadLevel(int index)
		{
			string name = Engine.SceneNameAt(index);
			if (name == null) { Debug.LogError("Level index " + index + " couldn't be loaded"); return; }
			LoadLevel(name);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.RequestLevel(levelName, op);
			return op;
		}

		public static NetworkReachability internetReachability { get { return Engine.InternetReachability; } }

		public static bool runInBackground = true;
		public static int targetFrameRate = -1;
		public static string unityVersion { get { return "4.6.3f1"; } }

		public static string persistentDataPath
		{
			get
			{
				Directory.CreateDirectory(Engine.PersistentDataPath);
				return Engine.PersistentDataPath;
			}
		}

		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static string temporaryCachePath { get { return Path.GetTempPath(); } }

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

		public static void ExternalEval(string script) { Console.WriteLine("[ExternalEval] " + script); }
	}

	public static class Time
	{
		public static float time { get { return Engine.s_Time; } }
		public static float deltaTime { get { return Engine.s_DeltaTime; } }
		public static float smoothDeltaTime { get { return Engine.s_DeltaTime; } }
		public static float unscaledDeltaTime { get { return Engine.s_UnscaledDeltaTime; } }
		public static float unscaledTime { get { return Engine.s_UnscaledTime; } }
		public static float timeSinceLevelLoad { get { return Engine.s_Time - Engine.s_LevelLoadTime; } }
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get { return Engine.s_FrameCount; } }
		public static float realtimeSinceStartup { get { return (float)Engine.s_RealClock.Elapsed.TotalSeconds; } }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Engine.s_KeysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Engine.s_KeysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return Engine.s_KeysUp.Contains(key); }
		public static bool GetMouseButton(int button) { return Engine.s_KeysHeld.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return Engine.s_KeysDown.Contains(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return Engine.s_KeysUp.Contains(KeyCode.Mouse0 + button); }
		public static Vector3 mousePosition { get { return Engine.s_MousePosition; } }
		public static bool anyKey { get { return Engine.s_KeysHeld.Count > 0; } }
		public static bool anyKeyDown { get { return Engine.s_KeysDown.Count > 0; } }
		public static int touchCount { get { return 0; } }
		public static bool multiTouchEnabled = true;
		public static string inputString { get { return ""; } }
	}

	public static class Screen
	{
		public static int width { get { return Engine.ScreenWidth; } }
		public static int height { get { return Engine.ScreenHeight; } }
		public static float dpi { get { return 160f; } }
		public static bool showCursor = true;
		public static int sleepTimeout = -2;
		public static bool fullScreen;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Engine.ScreenWidth = width;
			Engine.ScreenHeight = height;
			fullScreen = fullscreen;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	// Printed to standard output with a prefix.
	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message) { Engine.Print("[Log] ", message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Engine.Print("[Warning] ", message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Engine.Print("[Error] ", message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Engine.Print("[Exception] ", exception); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void Break() { }
	}

	public static class Random
	{
		internal static System.Random s_Random = new System.Random();

		public static int seed { set { s_Random = new System.Random(value); } }

		// Minimum inclusive, maximum exclusive (returns min when max <= min).
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }

		// Both inclusive.
		public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }

		public static float value { get { return (float)s_Random.NextDouble(); } }
	}

	public static class Resources
	{
		static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml" };

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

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

		public static Object[] LoadAll(string path) { return new Object[0]; }
		public static void UnloadUnusedAssets() { }
		public static void UnloadAsset(Object assetToUnload) { }
	}

	// Kept in a file (Engine.PlayerPrefsPath), written on every change.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_Values;
		static string s_LoadedFrom;

		static Dictionary<string, object> Values
		{
			get
			{
				string path = Engine.PlayerPrefsPath;
				if (s_Values == null || s_LoadedFrom != path)
				{
					s_Values = new Dictionary<string, object>();
					s_LoadedFrom = path;
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
						{
							string[] p = line.Split('\t');
							if (p.Length != 3) continue;
							string key = Uri.UnescapeDataString(p[1]);
							string val = Uri.UnescapeDataString(p[2]);
							if (p[0] == "i") s_Values[key] = int.Parse(val, CultureInfo.InvariantCulture);
							else if (p[0] == "f") s_Values[key] = float.Parse(val, CultureInfo.InvariantCulture);
							else s_Values[key] = val;
						}
					}
				}
				return s_Values;
			}
		}

		internal static void Forget() { s_Values = null; }

		public static void Save()
		{
			string path = Engine.PlayerPrefsPath;
			string dir = Path.GetDirectoryName(Path.GetFullPath(path));
			if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string t = kv.Value is int ? "i" : (kv.Value is float ? "f" : "s");
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(t).Append('\t').Append(Uri.EscapeDataString(kv.Key)).Append('\t').Append(Uri.EscapeDataString(v)).Append('\n');
			}
			File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
		}

		public static void SetInt(string key, int value) { Values[key] = value; Save(); }
		public static void SetFloat(string key, float value) { Values[key] = value; Save(); }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
	}
}

// Stand-in for Unity's player services: Time, Screen, Application, PlayerPrefs, Debug, GUIUtility.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		/// Unscaled game time: the frame loop's clock, not the wall clock.
		public static double realtimeSinceStartupAsDouble { get; private set; }
		public static int frameCount { get; private set; }
		// the scaled clock, summed in a double as the unscaled one (a float sum drifts over a long run)
		static double scaledTime;

		internal static void Advance(float frame)
		{
			frameCount++;
			unscaledDeltaTime = frame;
			deltaTime = frame * timeScale;
			realtimeSinceStartupAsDouble += frame;
			scaledTime += deltaTime;
			unscaledTime = (float)realtimeSinceStartupAsDouble;
			time = (float)scaledTime;
		}

		internal static void Reset()
		{
			timeScale = 1f;
			deltaTime = unscaledDeltaTime = time = unscaledTime = 0;
			realtimeSinceStartupAsDouble = scaledTime = 0;
			frameCount = 0;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 640 by 1136, where Unity reports the current screen or window size in pixels.
		/// </summary>
		public static int width => 640;
		public static int height => 1136;
	}

	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

	public static class Application
	{
		/// The headless player is a Linux player, whatever the host OS (its bundles and data are Linux's).
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static bool isEditor => false;
		public static bool isMobilePlatform => false;
		public static bool isWebPlayer => false;
		public static string absoluteURL => "";
		public static string streamingAssetsPath => UnityHost.assetsPath + "/StreamingAssets";
		public static string persistentDataPath => UnityHost.dataPath;
		/// <summary>
		/// Taken from the first two parts of the entry assembly's version, or "1.0"; Unity returns
		/// the version set in the player settings.
		/// </summary>
		public static string version => System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString(2) ?? "1.0";
		public static bool runInBackground { get; set; }

		/// From the process's UI culture.
		public static SystemLanguage systemLanguage
		{
			get
			{
				var c = CultureInfo.CurrentUICulture;
				if (c.TwoLetterISOLanguageName == "zh")
					return c.Name.Contains("Hant") || c.Name.EndsWith("TW") || c.Name.EndsWith("HK") || c.Name.EndsWith("MO")
						? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				return c.TwoLetterISOLanguageName == "en" ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}

		/// <summary>
		/// Only writes the URL to standard output; Unity asks the system to open it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit() => UnityHost.quitRequested = true;
	}

	/// Kept in PlayerPrefs.json in the host's data folder, written on every change.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> cache;

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (cache != null) return cache;
				var file = FilePath;
				cache = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				return cache;
			}
		}

		static string FilePath => Path.Combine(UnityHost.dataPath, "PlayerPrefs.json");

		static string Get(string key, char type) => Prefs.TryGetValue(key, out var v) && v[0] == type ? v.Substring(2) : null;

		static void Set(string key, char type, string value)
		{
			Prefs[key] = type + ":" + value;
			Save();
		}

		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => Get(key, 'i') is string v ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
		public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
		public static void SetString(string key, string value) => Set(key, 's', value ?? "");

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
		public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
		public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Always empty and read-only here, while Unity's reads and writes the system clipboard.
		/// </summary>
		public static string systemCopyBuffer => "";
	}
}

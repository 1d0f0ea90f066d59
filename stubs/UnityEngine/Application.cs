// Stand-in for UnityEngine.Application, Time, Debug, Screen and Input: a market Android build on this machine.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public enum SystemLanguage { English = 10, Korean = 23, Unknown = 42 }

	public static class Application
	{
		internal static string gLoadedLevel = "";

		public static RuntimePlatform platform = RuntimePlatform.Android;	// only tests set it (an iPhone)

		public static SystemLanguage systemLanguage
		{
			get
			{
				string tLang = Environment.GetEnvironmentVariable("GAME_LANGUAGE");
				if (!string.IsNullOrEmpty(tLang)) return Enum.TryParse(tLang, true, out SystemLanguage tL) ? tL : SystemLanguage.Unknown;
				return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko" ? SystemLanguage.Korean : SystemLanguage.English;
			}
		}

		public static string persistentDataPath
		{
			get
			{
				string tDir = Environment.GetEnvironmentVariable("GAME_DATA");
				if (string.IsNullOrEmpty(tDir)) tDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".knight_game");
				Directory.CreateDirectory(tDir);
				return tDir;
			}
		}

		public static string loadedLevelName { get { return gLoadedLevel; } }
		public static void LoadLevel(string nName) { Player.LoadLevel(nName); }
		public static void OpenURL(string nUrl) { Debug.Log("OpenURL " + nUrl); }
		/// <summary>
		/// Quit here only logs and sets Player.QuitRequested, which ends Player.Run; Unity ends the
		/// application.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); Player.QuitRequested = true; }
	}

	public static class Time
	{
		/// <summary>
		/// deltaTime is always 1/60 here, one fixed step per frame, where Unity reports the real
		/// length of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return (float)Player.gTime; } }
	}

	public static class Debug
	{
		static readonly object gLock = new object();
		public static void Log(object nMessage) { lock (gLock) Console.WriteLine(nMessage); }
		public static void LogWarning(object nMessage) { Log("Warning: " + nMessage); }
		public static void LogError(object nMessage) { Log("Error: " + nMessage); }
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode nKey) { return nKey == KeyCode.Escape && Player.gBackNow; }
	}
}

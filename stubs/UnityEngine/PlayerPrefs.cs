// Stand-in for UnityEngine.PlayerPrefs: typed values kept in a JSON file in Application.persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly object gLock = new object();
		static Dictionary<string, string> gValues;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (gValues == null)
					gValues = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
				return gValues;
			}
		}

		internal static void Reload() { lock (gLock) gValues = null; }

		static string Get(string nKey, char nType)
		{
			lock (gLock)
				return Values.TryGetValue(nKey, out string tV) && tV[0] == nType ? tV.Substring(2) : null;
		}

		/// <summary>
		/// Each set rewrites the file at once, where Unity keeps changes in memory until Save is
		/// called or the application quits.
		/// </summary>
		static void Set(string nKey, char nType, string nValue)
		{
			lock (gLock)
			{
				Values[nKey] = nType + ":" + nValue;
				Save();
			}
		}

		public static string GetString(string nKey) { return GetString(nKey, ""); }
		public static string GetString(string nKey, string nDefault) { return Get(nKey, 's') ?? nDefault; }
		public static void SetString(string nKey, string nValue) { Set(nKey, 's', nValue); }
		public static int GetInt(string nKey) { return GetInt(nKey, 0); }
		public static int GetInt(string nKey, int nDefault) { string t = Get(nKey, 'i'); return t == null ? nDefault : int.Parse(t); }
		public static void SetInt(string nKey, int nValue) { Set(nKey, 'i', nValue.ToString(CultureInfo.InvariantCulture)); }
		public static float GetFloat(string nKey) { return GetFloat(nKey, 0); }
		public static float GetFloat(string nKey, float nDefault) { string t = Get(nKey, 'f'); return t == null ? nDefault : float.Parse(t, CultureInfo.InvariantCulture); }
		public static void SetFloat(string nKey, float nValue) { Set(nKey, 'f', nValue.ToString("R", CultureInfo.InvariantCulture)); }
		public static bool HasKey(string nKey) { lock (gLock) return Values.ContainsKey(nKey); }
		public static void DeleteKey(string nKey) { lock (gLock) { Values.Remove(nKey); Save(); } }
		public static void DeleteAll() { lock (gLock) { Values.Clear(); Save(); } }

		public static void Save()
		{
			lock (gLock)
			{
				string tTmp = FilePath + ".tmp";
				File.WriteAllText(tTmp, JsonSerializer.Serialize(Values));
				File.Move(tTmp, FilePath, true);
			}
		}
	}
}

// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms: a local player signed in, scores and achievements kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		static ISocialPlatform gActive;
		/// <summary>
		/// Unity defaults to Game Center on iOS and Local elsewhere; this stub always starts with
		/// Local.
		/// </summary>
		public static ISocialPlatform Active { get { return gActive ?? (gActive = new Local()); } set { gActive = value; } }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string nAchievementID, double nProgress, Action<bool> nCallback) { Active.ReportProgress(nAchievementID, nProgress, nCallback); }
		public static void ReportScore(long nScore, string nBoard, Action<bool> nCallback) { Active.ReportScore(nScore, nBoard, nCallback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> nCallback);
		bool authenticated { get; }
		bool underage { get; }
	}

	/// <summary>
	/// Empty here; Unity's versions carry ids, progress and text.
	/// </summary>
	public interface IAchievement { }
	public interface IAchievementDescription { }

	/// <summary>
	/// Unity's ISocialPlatform also declares Authenticate and Load and Create members; this stub
	/// keeps only reporting and the two UI calls.
	/// </summary>
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string nAchievementID, double nProgress, Action<bool> nCallback);
		void ReportScore(long nScore, string nBoard, Action<bool> nCallback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public class Local : ISocialPlatform, ILocalUser
	{
		public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
		public static readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();

		public ILocalUser localUser { get { return this; } }
		public string userName { get { return "Player"; } }
		public string id { get { return "local-player"; } }
		public bool authenticated { get; private set; }
		public bool underage { get { return false; } }

		public void Authenticate(Action<bool> nCallback) { authenticated = true; nCallback?.Invoke(true); }

		public void ReportProgress(string nAchievementID, double nProgress, Action<bool> nCallback)
		{
			if (authenticated) lock (Achievements)
				if (!Achievements.TryGetValue(nAchievementID, out double tOld) || tOld < nProgress) Achievements[nAchievementID] = nProgress;
			nCallback?.Invoke(authenticated);
		}

		public void ReportScore(long nScore, string nBoard, Action<bool> nCallback)
		{
			if (authenticated) lock (Scores)
				if (!Scores.TryGetValue(nBoard, out long tOld) || tOld < nScore) Scores[nBoard] = nScore;
			nCallback?.Invoke(authenticated);
		}

		public void ShowAchievementsUI() { Debug.Log("[social] achievements: " + Achievements.Count); }
		public void ShowLeaderboardUI() { Debug.Log("[social] leaderboards: " + Scores.Count); }
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public static class GameCenterPlatform
	{
		public static bool gShowBanner;
		public static void ShowDefaultAchievementCompletionBanner(bool nValue) { gShowBanner = nValue; }
	}
}

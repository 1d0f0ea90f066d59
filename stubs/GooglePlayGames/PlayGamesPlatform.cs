// Stand-in for the Google Play Games plug-in: Activate makes it the social platform; a local player signs in; scores and achievements are kept in memory.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesUserProfile : IUserProfile
	{
		public string userName { get; protected set; }
		public string id { get; protected set; }
	}

	public class PlayGamesLocalUser : PlayGamesUserProfile, ILocalUser
	{
		public bool authenticated { get; private set; }
		public bool underage { get { return false; } }
		public string Email { get { return authenticated ? userName + "@gmail.com" : ""; } }

		/// <summary>
		/// Always succeeds, using the computer's user name and an id derived from it; the real
		/// plug-in signs in through Google Play and can fail.
		/// </summary>
		public void Authenticate(Action<bool> nCallback)
		{
			if (!authenticated)
			{
				userName = Environment.UserName;
				ulong tHash = 14695981039346656037UL;
				foreach (char c in userName) tHash = (tHash ^ c) * 1099511628211UL;
				id = "g" + tHash.ToString("D20");
				authenticated = true;
				if (PlayGamesPlatform.DebugLogEnabled) Debug.Log("[PlayGames] signed in " + id);
			}
			if (nCallback != null) nCallback(true);
		}
	}

	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform gInstance;
		static PlayGamesClientConfiguration gConfig = PlayGamesClientConfiguration.DefaultConfiguration;
		readonly PlayGamesLocalUser m_LocalUser = new PlayGamesLocalUser();

		public static bool DebugLogEnabled { get; set; }
		public static PlayGamesPlatform Instance { get { return gInstance ?? (gInstance = new PlayGamesPlatform()); } }
		public PlayGamesClientConfiguration Configuration { get { return gConfig; } }

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			gConfig = configuration;
			gInstance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return m_LocalUser; } }
		public string GetUserId() { return m_LocalUser.authenticated ? m_LocalUser.id : "0"; }
		public string GetUserEmail() { return m_LocalUser.authenticated ? m_LocalUser.Email : null; }

		public void ReportProgress(string nAchievementID, double nProgress, Action<bool> nCallback)
		{
			bool tOk = m_LocalUser.authenticated;
			if (tOk) lock (Local.Achievements)
				if (!Local.Achievements.TryGetValue(nAchievementID, out double tOld) || tOld < nProgress) Local.Achievements[nAchievementID] = nProgress;
			if (nCallback != null) nCallback(tOk);
		}

		public void ReportScore(long nScore, string nBoard, Action<bool> nCallback)
		{
			bool tOk = m_LocalUser.authenticated;
			if (tOk) lock (Local.Scores)
				if (!Local.Scores.TryGetValue(nBoard, out long tOld) || tOld < nScore) Local.Scores[nBoard] = nScore;
			if (nCallback != null) nCallback(tOk);
		}

		/// <summary>
		/// Only logs a count; the real plug-in opens the achievements screen.
		/// </summary>
		public void ShowAchievementsUI() { Debug.Log("[PlayGames] achievements: " + Local.Achievements.Count); }
		public void ShowLeaderboardUI() { Debug.Log("[PlayGames] leaderboards: " + Local.Scores.Count); }
	}

	public interface TokenClient {}
}

namespace GooglePlayGames.OurUtils
{
	public class PlayGamesHelperObject : MonoBehaviour
	{
		/// <summary>
		/// Runs the action at once on the calling thread; the real helper queues it to run on
		/// Unity's main thread.
		/// </summary>
		public static void RunOnGameThread(Action action) { action(); }
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration {}
}

namespace GooglePlayGames.BasicApi
{
	public struct PlayGamesClientConfiguration
	{
		public static readonly PlayGamesClientConfiguration DefaultConfiguration = new PlayGamesClientConfiguration();

		public class Builder
		{
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}

	public enum CommonStatusCodes { SuccessCached = -1, Success = 0, ServiceMissing = 1, SignInRequired = 4, NetworkError = 7, InternalError = 8, Error = 13, Timeout = 15, Canceled = 16 }
	public enum ResponseStatus { Success = 1, SuccessWithStale = 2, LicenseCheckFailed = -1, InternalError = -2, NotAuthorized = -3, VersionUpdateRequired = -4, Timeout = -5 }

	public class PlayerStats {}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent {}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation {}
}

// Stand-in for the IGAWorks Android plug-in (session, retention, live-ops and offerwall calls): logs each call.
namespace IgaworksUnityAOS
{
	public class IgaworksUnityPluginAOS
	{
		static void Log(string nCall) { UnityEngine.Debug.Log("[IGAW] " + nCall); }

		public static void InitPlugin() { Log("InitPlugin"); }

		public class Common
		{
			public static void startApplication() { Log("startApplication"); }
			public static void startSession() { Log("startSession"); }
			public static void endSession() { Log("endSession"); }
			public static void setUserId(string userId) { Log("setUserId " + userId); }
		}

		public class Adbrix
		{
			public static void retention(string activityName) { Log("retention " + activityName); }
		}

		public class LiveOps
		{
			public static void initialize() { Log("LiveOps.initialize"); }
			public static void setTargetingData(string key, int value) { Log("setTargetingData " + key + "=" + value); }
		}

		public class Adpopcorn
		{
			/// <summary>
			/// Only logs; the real call opens the offerwall screen.
			/// </summary>
			public static void openOfferwall() { Log("openOfferwall: shown and closed"); }
		}
	}
}

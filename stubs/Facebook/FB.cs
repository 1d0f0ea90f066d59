// Stand-in for the Facebook SDK for Unity (Facebook.Unity.FB): initialises at once and logs app events.
using System.Collections.Generic;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		/// <summary>
		/// Ignores onHideUnity and authResponse and calls back at once, unlike the real SDK.
		/// </summary>
		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			UnityEngine.Debug.Log("[FB] Init");
			if (onInitComplete != null) onInitComplete();
		}

		public static void ActivateApp() { UnityEngine.Debug.Log("[FB] ActivateApp"); }

		public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
		{
			UnityEngine.Debug.Log("[FB] LogPurchase " + logPurchase + " " + currency);
		}
	}
}

// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): a rewarded video is ready unless a test
// sets Fill false; Show plays it to its end (logged) and reports ShowResult.Finished to the callback.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool Fill = true;		// only tests set it: false means no video can be shown

		public static bool IsReady(string placementId) { return Fill; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (!Fill)
			{
				Debug.Log("[UnityAds] " + placementId + ": no video to show");
				if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Failed);
				return;
			}
			Debug.Log("[UnityAds] " + placementId + ": video shown and finished");
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
		}
	}
}

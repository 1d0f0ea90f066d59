// Stand-in for the Google Mobile Ads (AdMob) Unity plug-in: a requested banner is shown until hidden (logged).
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

	public class AdSize
	{
		public int Width { get; private set; }
		public int Height { get; private set; }
		public AdSize(int width, int height) { Width = width; Height = height; }
		public static readonly AdSize SmartBanner = new AdSize(-1, -2);
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class CustomNativeEventArgs : EventArgs {}

	public class BannerView
	{
		public string AdUnitId { get; private set; }
		public AdPosition Position { get; private set; }
		public bool Shown { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { AdUnitId = adUnitId; Position = position; }

		/// <summary>
		/// Ignores the request and counts the banner as shown at once; the real plug-in loads an ad
		/// first.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			Shown = true;
			UnityEngine.Debug.Log("[AdMob] banner " + AdUnitId + " shown at " + Position);
		}

		public void Hide()
		{
			Shown = false;
			UnityEngine.Debug.Log("[AdMob] banner " + AdUnitId + " hidden");
		}
	}
}

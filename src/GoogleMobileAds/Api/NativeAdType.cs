using System;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Enum type describing Native ad type. Used after ad is loaded on
	/// CustomNativeEventArgs object passed to handlers of CustomNativeTemplateAd.OnCustomNativeAdLoaded.
	/// </summary>
	public enum NativeAdType
	{
		/// <summary>
		/// Native ad using Google screen specification.
		/// </summary>
		CustomTemplate,
	};
}

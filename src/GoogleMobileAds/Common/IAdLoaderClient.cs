using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
	// Defines a client to create and load ad type for AdLoader.
	internal interface IAdLoaderClient
	{
		// Raised when an ad request failed to load an ad.
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// Raised when an ad request loaded a native ad.
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		//
		// AdLoader APIs.
		//

		// Loads a new ad.
		void LoadAd(AdRequest request);
	}
}

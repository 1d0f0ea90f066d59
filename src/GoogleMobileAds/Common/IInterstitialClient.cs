using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
	// Defines a client to create interstitials.
	internal interface IInterstitialClient
	{
		// Raised when an ad request successfully loaded an ad.
		event EventHandler<EventArgs> OnAdLoaded;

		// Raised when an ad request failed to load an ad.
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// Raised when an ad opened an overlay that covers the screen.
		event EventHandler<EventArgs> OnAdOpening;

		// Raised when an ad is closed.
		event EventHandler<EventArgs> OnAdClosed;

		// Raised when the ad is about to return to the application.
		event EventHandler<EventArgs> OnAdLeavingApplication;

		//
		// InterstitialClient APIs
		//

		// Creates an interstitial ad.
		void CreateInterstitialAd(string adUnitId);

		// Immediately requests an ad without displaying it.
		void LoadAd(AdRequest request);

		// A flag that indicates whether the interstitial is loaded.
		bool IsLoaded();

		// Shows the interstitial ad on the screen.
		void ShowInterstitial();

		// Destroys the interstitial client.
		void DestroyInterstitial();
	}
}

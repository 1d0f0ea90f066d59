using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
	// Defines a client to create a native express ad.
	internal interface INativeExpressAdClient
	{
		// Raised when an ad is loaded into the ad view.
		event EventHandler<EventArgs> OnAdLoaded;

		// Raised when an ad fails to load.
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		// Raised when an ad opened an overlay that covers the screen.
		event EventHandler<EventArgs> OnAdOpening;

		// Raised when an ad is closed.
		event EventHandler<EventArgs> OnAdClosed;

		// Raised when an ad receives a callback for leaving application.
		event EventHandler<EventArgs> OnAdLeavingApplication;

		//
		// NativeExpressAdView APIs
		//

		// Creates a NativeExpressAdView.
		void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
			AdPosition position);

		// Creates a NativeExpressAdView at the specified position.
		void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
			int x, int y);

		// Immediately requests an ad without displaying it.
		void LoadAd(AdRequest request);

		// Shows a NativeExpressAd on the screen.
		void ShowNativeExpressAdView();

		// Hides the NativeExpressAd from the screen.
		void HideNativeExpressAdView();

		// Removes the NativeExpressAd from the view hierarchy and frees
		// the underlying view.
		void DestroyNativeExpressAdView();
	}
}

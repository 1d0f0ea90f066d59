using GoogleMobileAds.Api;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
	// Defines a client to create a customn native template ad.
	internal interface ICustomNativeTemplateClient
	{
		//
		// CustomNativeTemplateAd APIs.
		//
		string GetTemplateId();

		/// <summary>
		/// Keys for images and text are asset names, as listed by GetAvailableAssetNames.
		/// </summary>
		byte[] GetImageByteArray(string key);

		List<string> GetAvailableAssetNames();

		string GetText(string key);

		void PerformClick(string assetName);

		void RecordImpression();
	}
}

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Describes the user's resolution of a purchase.
	/// </summary>
	public enum PurchaseResolutionType
	{
		/// <summary>
		/// Request for purchase failed.
		/// </summary>
		Failure,

		/// <summary>
		/// Request for purchase was successful.
		/// </summary>
		Success,

		/// <summary>
		/// The request for purchase was cancelled.
		/// </summary>
		Cancelled,

		/// <summary>
		/// The request for purchase was invalid.
		/// </summary>
		InvalidProduct,
	};
}

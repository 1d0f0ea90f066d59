namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Interface implemented by in-app purchases owned by the user.
	/// </summary>
	public interface ICustomInAppPurchase
	{
		/// <summary>
		/// Gets the product Id.
		/// </summary>
		/// <value>The product identifier.</value>
		string ProductId { get; }

		/// <summary>
		/// Record the purchase resolution.
		/// </summary>
		/// <param name="resolution">Resolution.</param>
		void RecordResolution(PurchaseResolutionType resolution);
	}
}

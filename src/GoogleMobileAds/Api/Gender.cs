namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Gender values used with a targeting request.
	/// </summary>
	public enum Gender
	{
		/// <summary>
		/// Unknown gender.
		/// </summary>
		Unknown,

		/// <summary>
		/// Male gender.
		/// </summary>
		Male,

		/// <summary>
		/// Female gender.
		/// </summary>
		Female,
	};
}

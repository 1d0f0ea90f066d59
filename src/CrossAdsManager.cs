/// <summary>
/// OneStore cross-promotion offerwall (TSTORE market only), opened by the phone side.
/// </summary>
public class CrossAdsManager
{
	public static CrossAdsManager Instance = new CrossAdsManager();

	public void ShowOfferwall()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("CrossAds_ShowOfferwall", DEF.gRankingID);
	}
}

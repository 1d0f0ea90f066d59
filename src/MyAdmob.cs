using GoogleMobileAds.Api;

/// <summary>
/// AdMob banner at the bottom of the screen, requested when first used.
/// </summary>
public class MyAdmob
{
	private static MyAdmob _instance = null;
	private BannerView m_Banner;

	public static MyAdmob GetInstance()
	{
		if(_instance == null)
		{
			_instance = new MyAdmob();
			_instance.m_Banner = new BannerView("YOUR_ADMOB_BANNER_ID", AdSize.SmartBanner, AdPosition.Bottom);
			_instance.m_Banner.LoadAd(new AdRequest.Builder().Build());
		}
		return _instance;
	}

	public void HideBanner()
	{
		m_Banner.Hide();
	}
}

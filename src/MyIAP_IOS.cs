/// <summary>
/// App Store purchases (iOS only). A paid purchase comes back to MyIAP, which verifies it; a restore
/// reports through pop_ios_recovery.gIng.
/// </summary>
public class MyIAP_IOS
{
	public static string gProductID = string.Empty;
	private static MyIAP_IOS _instance = null;

	public static MyIAP_IOS GetInstance()
	{
		if(_instance == null) _instance = new MyIAP_IOS();
		return _instance;
	}

	public void InAppInit()
	{
		DEF.DEBUG("[IAP iOS] init");
	}

	public void BuyItem()
	{
		Billing.Store.Buy(gProductID);
	}

	// No App Store receipt is kept on this device, so a restore finds nothing (-1).
	public void RestoreCompletedTransactions()
	{
		pop_ios_recovery.gIng = -1;
	}
}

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

	// The App Store hands back each purchase it holds paid, as its restore callback does; pop_ios_recovery
	// shows -1 as "no receipts" and 0 as restored.
	public void RestoreCompletedTransactions()
	{
		string[] tPaid = Billing.Store.Restore();
		foreach(string tProduct in tPaid) MyIAP.GetInstance().BuyProductIOS(tProduct, true);
		pop_ios_recovery.gIng = tPaid.Length == 0 ? -1 : 0;
	}
}

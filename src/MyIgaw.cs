using UnityEngine;
using System.Collections;
using IgaworksUnityAOS;

/// <summary>
/// IGAWorks: session, retention logs, push targeting and the Adpopcorn offerwall. Offerwall rewards
/// come back from the phone as messages to the "MyIgaw" object and are paid through the shop.
/// </summary>
public class MyIgaw : MonoBehaviour
{
	page_shop m_Shop;

	public static MyIgaw GetInstance()
	{
		return GameObject.Find("MyIgaw").GetComponent<MyIgaw>();
	}

	public static void Init()
	{
		IgaworksUnityPluginAOS.InitPlugin();
		IgaworksUnityPluginAOS.Common.startApplication();
		IgaworksUnityPluginAOS.Common.startSession();
		IgaworksUnityPluginAOS.LiveOps.initialize();
	}

	public static void Log_Retention(string nActivity)
	{
		Debug.Log("[igaw] retention " + nActivity);
		IgaworksUnityPluginAOS.Adbrix.retention(nActivity);
	}

	public static void SetPushTarget(string nKey, int nValue)
	{
		IgaworksUnityPluginAOS.LiveOps.setTargetingData(nKey, nValue);
	}

	public void OnClick_Open_Offerwall()
	{
		IgaworksUnityPluginAOS.Common.setUserId(DEF.gRankingID);
		IgaworksUnityPluginAOS.Adpopcorn.openOfferwall();
	}

	/// <summary>
	/// Asks for the rewards the offerwall owes; the loading panel stays up for the answers.
	/// </summary>
	public void RefreshReward()
	{
		StartCoroutine(WaitReward());
	}

	IEnumerator WaitReward()
	{
		getShop().OnRewardLoading();
		MyAndroidPlugin.GetInstance().CallJavaFunc("IGAW_CheckReward", DEF.gRankingID);
		yield return new WaitForSeconds(3f);
		getShop().OffRewardLoading();
	}

	// From the phone: one message per reward, with its cash count.
	void OnRewardCash(string nCash)
	{
		getShop().GetCash(int.Parse(nCash));
	}

	page_shop getShop()
	{
		if(m_Shop == null)
			m_Shop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
		return m_Shop;
	}
}

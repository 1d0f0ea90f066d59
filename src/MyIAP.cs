/*
 * Runs in-app purchases on Android and iOS and turns a completed purchase into granted goods,
 * saved totals, analytics events and a server log entry. BuyItem records the requested Android
 * product name in the static gBuyCode and hands the purchase to the native store. The result comes
 * back through BuyProductTStore, BuyProductIOS or BuyProduct_Android, and each of them ends in
 * BuyProduct. BuyProduct branches on gBuyCode, calls ShowBuyResult to grant items through
 * page_shop and DEF, then fills gIAPwon and gIAPwonNumber for logging. Only the OneStore path
 * rebuilds gBuyCode from the store's answer, so on the other paths BuyItem must have run before
 * the result arrives.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class MyIAP : MonoBehaviour
{
	/// <summary>
	/// Android product name of the purchase in progress. BuyItem and BuyProductTStore write it, and
	/// BuyProduct reads it to choose its branch instead of using its own argument.
	/// </summary>
	public static string gBuyCode = string.Empty;
	/// <summary>
	/// Shop page found in Awake. ShowBuyResult grants goods and refreshes the purchase gauge
	/// through it, so it must exist before any result is handled.
	/// </summary>
	private page_shop m_Shop;
	private static MyIAP _instance;
	/// <summary>
	/// Suffix appended to the logged purchase title. Only BuyProduct_Android sets it, to " (S)", "
	/// (FF)", " (SF)" or " (NF)". Other paths log whatever value it last held, or no suffix while
	/// it is still null.
	/// </summary>
	private string m_StrInappResult;
	/// <summary>
	/// Amounts handed to page_shop.BuyCash for the plain packs 1_dollar through 100_dollar.
	/// ShowBuyResult also passes the same numbers as literals to DEF.UseCashIAP, so a change here
	/// has to be repeated there.
	/// </summary>
	public const int IAP_1 = 300;
	public const int IAP_2 = 1580;
	public const int IAP_3 = 3300;
	public const int IAP_4 = 10800;
	public const int IAP_5 = 42900;
	/// <summary>
	/// Soul and cash amounts for the soul packages. ShowBuyResult reuses the IAP_7 pair for
	/// video_vip, and IAP_8_SOUL and IAP_9_RUBY for ruby_100_dallor.
	/// </summary>
	public const int IAP_6_SOUL = 3000;
	public const int IAP_6_CASH = 5000;
	public const int IAP_7_SOUL = 14000;
	public const int IAP_7_CASH = 22000;
	public const int IAP_8_SOUL = 28000;
	public const int IAP_8_CASH = 0;
	/// <summary>
	/// Ruby and cash amounts for ruby_small and ruby_big. ShowBuyResult also builds the
	/// package3_ruby_set amounts from the IAP_10 values.
	/// </summary>
	public const int IAP_9_RUBY = 1000;
	public const int IAP_9_CASH = 2000;
	public const int IAP_10_RUBY = 4000;
	public const int IAP_10_CASH = 8000;
	/// <summary>
	/// Timestamp of the last logged purchase, in the format yyyy-MM-dd-HH-mm-ss, set just before
	/// the log request is built.
	/// </summary>
	public static string gIAPTime;
	/// <summary>
	/// Amount sent as the price to the log server and to FB.LogPurchase in KRW. Every branch of
	/// BuyProduct overwrites it.
	/// </summary>
	public static float gIAPwonNumber;
	/// <summary>
	/// Display label of the last purchase, such as "5,000". GetPrice returns it and it starts the
	/// logged title. It stays null until the first matching purchase.
	/// </summary>
	public static string gIAPwon;
	/// <summary>
	/// Reused buffer that ShowBuyResult clears and refills on each call. Its text only goes to the
	/// debug log.
	/// </summary>
	private StringBuilder m_TempStr = new StringBuilder();

	/// <summary>
	/// Walks UI Root/screen_game/page_shop by name. Each lookup is dereferenced straight away, so a
	/// missing object throws here. On iPhone it also starts the iOS store helper, before any
	/// BuyItem or RestoreItem call.
	/// </summary>
	private void Awake()
	{
		this.m_Shop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			MyIAP_IOS.GetInstance().InAppInit();
		}
	}

	/// <summary>
	/// Lazily creates a GameObject named MyIAP on first use. AddComponent runs Awake at once, so
	/// the UI Root hierarchy must already be loaded when this is first called.
	/// </summary>
	public static MyIAP GetInstance()
	{
		if (_instance == null) _instance = new GameObject("MyIAP").AddComponent<MyIAP>();
		return _instance;
	}

	/// <summary>
	/// Starts a purchase on the current platform. The Android name goes into gBuyCode in every
	/// path, and the result handlers use it later to decide what to grant. Other platforms do
	/// nothing.
	/// </summary>
	public void BuyItem(string nAndroid_Product, string nIOS_Product)
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// OneStore path: the Android name is turned into a fixed store code string, and that
			// code is passed to the native UnityCall_OneStoreIAP. A name that matches none of the
			// prefixes still updates gBuyCode but starts no purchase.
			if (RootInit.MARKET.Equals("TSTORE"))
			{
				gBuyCode = nAndroid_Product;
				// The checks run in order and stop at the first match. That is why
				// package_month_vip is tested before package_month, which it begins with; swapping
				// them would send VIP buys to the monthly code.
				if (gBuyCode.StartsWith("1_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069600");
				}
				else if (gBuyCode.StartsWith("5_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069602");
				}
				else if (gBuyCode.StartsWith("10_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069603");
				}
				else if (gBuyCode.StartsWith("30_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069605");
				}
				else if (gBuyCode.StartsWith("100_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069606");
				}
				else if (gBuyCode.StartsWith("soul_30_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069607");
				}
				else if (gBuyCode.StartsWith("soul_100_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069609");
				}
				else if (gBuyCode.StartsWith("package2_100_dollar"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910069611");
				}
				else if (gBuyCode.StartsWith("package_new_starter_cash1"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074675");
				}
				else if (gBuyCode.StartsWith("ruby_100_dallor"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074676");
				}
				else if (gBuyCode.StartsWith("package3_ruby_set"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081042");
				}
				else if (gBuyCode.StartsWith("package_skill"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074684");
				}
				else if (gBuyCode.StartsWith("package_daily_cash"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074685");
				}
				else if (gBuyCode.StartsWith("package_month_vip"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074678");
				}
				else if (gBuyCode.StartsWith("package_month"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910074677");
				}
				else if (gBuyCode.StartsWith("event_ring"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081039");
				}
				else if (gBuyCode.StartsWith("ruby_small"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081040");
				}
				else if (gBuyCode.StartsWith("ruby_big"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910081041");
				}
				else if (gBuyCode.StartsWith("monthly_vip_skill"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087884");
				}
				else if (gBuyCode.StartsWith("monthly_vip_cash"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087881");
				}
				else if (gBuyCode.StartsWith("monthly_vip_soul"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087882");
				}
				else if (gBuyCode.StartsWith("monthly_vip_ruby"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910087883");
				}
				else if (gBuyCode.StartsWith("video_vip"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910094856");
				}
				else if (gBuyCode.StartsWith("event_33000"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910099496");
				}
				else if (gBuyCode.StartsWith("event_66000"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910099497");
				}
				else if (gBuyCode.StartsWith("event_99000"))
				{
					MyAndroidPlugin.GetInstance().CallJavaFunc("UnityCall_OneStoreIAP", "0910099498");
				}
			}
			else
			{
				// Every other Android market passes the product name unchanged to the native
				// IAP_BuyItem.
				DEF.DEBUG("BuyItem : " + nAndroid_Product);
				gBuyCode = nAndroid_Product;
				MyAndroidPlugin.GetInstance().CallJavaFunc("IAP_BuyItem", nAndroid_Product);
			}
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// On iOS, gBuyCode still gets the Android name, because BuyProductIOS picks the grant
			// from gBuyCode and not from the iOS id. The iOS id goes through the static
			// MyIAP_IOS.gProductID, which is set before its BuyItem is called with no argument.
			DEF.DEBUG("[IOS] BuyItem : " + nIOS_Product);
			DEF.DEBUG("[ANDROID] BuyItem : " + nAndroid_Product);
			gBuyCode = nAndroid_Product;
			MyIAP_IOS.gProductID = nIOS_Product;
			MyIAP_IOS.GetInstance().BuyItem();
		}
	}

	/// <summary>
	/// Forwards to the iOS helper on every platform. The restored items come back through
	/// BuyProductIOS with the restore flag.
	/// </summary>
	public void RestoreItem()
	{
		MyIAP_IOS.GetInstance().RestoreCompletedTransactions();
	}

	/// <summary>
	/// Reverse of the OneStore table in BuyItem: the store code prefix returned by the store is
	/// mapped back to an Android name in gBuyCode. A code that matches none keeps the gBuyCode set
	/// by BuyItem. The result always goes on as a normal purchase, so it is logged.
	/// </summary>
	public void BuyProductTStore(string nProduct)
	{
		DEF.DEBUG("################### BUY or RESTORE RESULT #######################################");
		if (nProduct.StartsWith("0910069600"))
		{
			gBuyCode = "1_dollar";
		}
		else if (nProduct.StartsWith("0910069602"))
		{
			gBuyCode = "5_dollar";
		}
		else if (nProduct.StartsWith("0910069603"))
		{
			gBuyCode = "10_dollar";
		}
		else if (nProduct.StartsWith("0910069605"))
		{
			gBuyCode = "30_dollar";
		}
		else if (nProduct.StartsWith("0910069606"))
		{
			gBuyCode = "100_dollar";
		}
		else if (nProduct.StartsWith("0910069607"))
		{
			gBuyCode = "soul_30_dollar";
		}
		else if (nProduct.StartsWith("0910069609"))
		{
			gBuyCode = "soul_100_dollar";
		}
		else if (nProduct.StartsWith("0910069611"))
		{
			gBuyCode = "package2_100_dollar";
		}
		else if (nProduct.StartsWith("0910074675"))
		{
			gBuyCode = "package_new_starter_cash1";
		}
		else if (nProduct.StartsWith("0910074676"))
		{
			gBuyCode = "ruby_100_dallor";
		}
		else if (nProduct.StartsWith("0910081042"))
		{
			gBuyCode = "package3_ruby_set";
		}
		else if (nProduct.StartsWith("0910074684"))
		{
			gBuyCode = "package_skill";
		}
		else if (nProduct.StartsWith("0910074685"))
		{
			gBuyCode = "package_daily_cash";
		}
		else if (nProduct.StartsWith("0910074678"))
		{
			gBuyCode = "package_month_vip";
		}
		else if (nProduct.StartsWith("0910074677"))
		{
			gBuyCode = "package_month";
		}
		else if (nProduct.StartsWith("0910081039"))
		{
			gBuyCode = "event_ring";
		}
		else if (nProduct.StartsWith("0910081040"))
		{
			gBuyCode = "ruby_small";
		}
		else if (nProduct.StartsWith("0910081041"))
		{
			gBuyCode = "ruby_big";
		}
		else if (nProduct.StartsWith("-------"))
		{
			gBuyCode = "video_vip";
		}
		// Logs both the store code and the name gBuyCode now holds, so the mapping can be checked
		// in the debug log.
		DEF.DEBUG("TStore : " + nProduct);
		DEF.DEBUG("Android : " + gBuyCode);
		this.BuyProduct(gBuyCode, false);
		DEF.DEBUG("#################################################################################");
	}

	/// <summary>
	/// nProduct is only logged. BuyProduct selects by the gBuyCode stored when BuyItem ran. When
	/// nIosRestore is true, BuyProduct skips the server log and FB.LogPurchase and sends an
	/// ios_restore analytics event instead.
	/// </summary>
	public void BuyProductIOS(string nProduct, bool nIosRestore)
	{
		DEF.DEBUG("################### BUY or RESTORE RESULT #######################################");
		DEF.DEBUG("IOS : " + nProduct);
		DEF.DEBUG("Android : " + gBuyCode);
		this.BuyProduct(gBuyCode, nIosRestore);
		DEF.DEBUG("#################################################################################");
	}

	/// <summary>
	/// Expects a '$'-separated string whose third part is a JSON purchase record with
	/// purchaseToken, productId and purchaseTime. For example, "X$Y${...}" gives parts[2] =
	/// "{...}". Fewer than three parts, bad JSON or a missing key throws before the try block, so
	/// nothing is granted or logged.
	/// </summary>
	private void BuyProduct_Android(string nProduct)
	{
		string[] parts = nProduct.Split(new char[]
		{
			'$'
		});
		Debug.Log("---------------- Unity ----------------");
		Debug.Log("---------------------------------------");
		Debug.Log("CHECK : " + parts[0]);
		Debug.Log("---------------------------------------");
		LitJson.JsonData jsonData = JsonMapper.ToObject(parts[2]);
		string purchaseToken = jsonData["purchaseToken"].ToString();
		string productId = jsonData["productId"].ToString();
		string purchaseTime = jsonData["purchaseTime"].ToString();
		// The verification form sends the device number, version code, ranking id, local time,
		// package name, product id and purchase token.
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_inappcheck_Android");
		form.AddField("Tel", DEF_DEVICE.gTEL);
		form.AddField("Ver", DEF_DEVICE.gVERSION_CODE);
		form.AddField("ID", DEF.gRankingID);
		form.AddField("Time", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
		form.AddField("Package", DEF_DEVICE.gPackage);
		form.AddField("ProductID", productId);
		form.AddField("PurchaseToken", purchaseToken);
		// The request is posted as soon as the WWW object is constructed.
		WWW request = new WWW("http://verify.example/sc_gate_ver2", form);
		// The empty loop spins until the request completes. This method, and Unity's frame loop
		// with it, does not return until the server answers or the request fails.
		while (!request.isDone)
		{
		}
		// Maps the outcome to the title suffix. A transport error gives (NF), a reply that is a
		// JSON object with an "error" key gives (FF), a parse exception gives (SF), and anything
		// else gives (S). Only the (S) case grants and logs through BuyProduct.
		if (request.error == null)
		{
			try
			{
				jsonData = JsonMapper.ToObject(request.text);
				if (JsonDataContainsKey(jsonData, "error"))
				{
					Debug.Log("IAP Verify Error !!");
					this.m_StrInappResult = " (FF)";
				}
				else
				{
					Debug.Log("IAP Verify Success !!");
					this.m_StrInappResult = " (S)";
					// BuyProduct runs inside the try. An exception thrown while granting is
					// therefore also reported as (SF), after part of the grant may already have
					// happened.
					this.BuyProduct(gBuyCode, false);
				}
			}
			catch (Exception)
			{
				Debug.Log("IAP System Error !!");
				this.m_StrInappResult = " (SF)";
			}
		}
		else
		{
			Debug.Log("IAP Error : " + request.error);
			this.m_StrInappResult = " (NF)";
		}
	}

	/// <summary>
	/// Returns true only when data is a JSON object that has the key, whatever the key's value is.
	/// Null, arrays and scalar values all return false.
	/// </summary>
	public static bool JsonDataContainsKey(LitJson.JsonData data, string key)
	{
		bool result = false;
		if (data == null)
		{
			return result;
		}
		if (!data.IsObject)
		{
			return result;
		}
		// JsonData implements IDictionary, so this cast is a reference conversion and can be
		// checked with Contains.
		IDictionary dictionary = data;
		if (dictionary == null)
		{
			return result;
		}
		if (dictionary.Contains(key))
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// nProduct is only logged; the branch is chosen by a prefix test on the static gBuyCode. Each
	/// branch sends an analytics event, calls ShowBuyResult with the exact product name, and sets
	/// the label and amount. If no prefix matches, nothing is granted, but the label and amount
	/// from the previous purchase are still logged below.
	/// </summary>
	private void BuyProduct(string nProduct, bool nIosRestore)
	{
		DEF.DEBUG("################### BUY or RESTORE RESULT ####################################### : " + gBuyCode);
		DEF.DEBUG("nProduct : " + nProduct);
		if (gBuyCode.StartsWith("1_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "1_Dallor", string.Empty, 0L);
			this.ShowBuyResult("1_dollar");
			MyIAP.gIAPwon = "1,000";
			MyIAP.gIAPwonNumber = 1000f;
		}
		else if (gBuyCode.StartsWith("5_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "5_Dallor", string.Empty, 0L);
			this.ShowBuyResult("5_dollar");
			MyIAP.gIAPwon = "5,000";
			MyIAP.gIAPwonNumber = 5000f;
		}
		else if (gBuyCode.StartsWith("10_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "10_Dallor", string.Empty, 0L);
			this.ShowBuyResult("10_dollar");
			MyIAP.gIAPwon = "10,000";
			MyIAP.gIAPwonNumber = 10000f;
		}
		else if (gBuyCode.StartsWith("30_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "30_Dallor", string.Empty, 0L);
			this.ShowBuyResult("30_dollar");
			MyIAP.gIAPwon = "30,000";
			MyIAP.gIAPwonNumber = 30000f;
		}
		else if (gBuyCode.StartsWith("100_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "100_Dallor", string.Empty, 0L);
			this.ShowBuyResult("100_dollar");
			MyIAP.gIAPwon = "110,000";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("soul_30_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "30_Dallor", string.Empty, 0L);
			this.ShowBuyResult("soul_30_dollar");
			MyIAP.gIAPwon = "30,000 (package)";
			MyIAP.gIAPwonNumber = 30000f;
		}
		else if (gBuyCode.StartsWith("soul_100_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "100_Dallor", string.Empty, 0L);
			this.ShowBuyResult("soul_100_dollar");
			MyIAP.gIAPwon = "110,000 (package)";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("package2_100_dollar"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "100_Dallor", string.Empty, 0L);
			this.ShowBuyResult("package2_100_dollar");
			MyIAP.gIAPwon = "110,000 (package 2)";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("ruby_30_dallor"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "30_Dallor", string.Empty, 0L);
			this.ShowBuyResult("ruby_30_dallor");
			MyIAP.gIAPwon = "30,000 ( ruby )";
			MyIAP.gIAPwonNumber = 30000f;
		}
		else if (gBuyCode.StartsWith("ruby_100_dallor"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "ruby_100_dallor", string.Empty, 0L);
			this.ShowBuyResult("ruby_100_dallor");
			MyIAP.gIAPwon = "100,000 ( starter cash )";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("package3_ruby_set"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package3_ruby_set", string.Empty, 0L);
			this.ShowBuyResult("package3_ruby_set");
			MyIAP.gIAPwon = "110,000 ( starter ruby package )";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("package_newuser_emble"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_newuser_emble", string.Empty, 0L);
			this.ShowBuyResult("package_newuser_emble");
			MyIAP.gIAPwon = "4,000 ( starter emble )";
			MyIAP.gIAPwonNumber = 4000f;
		}
		else if (gBuyCode.StartsWith("package_new_starter_cash1"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_new_starter_cash1", string.Empty, 0L);
			this.ShowBuyResult("package_new_starter_cash1");
			MyIAP.gIAPwon = "29,900 ( starter cash )";
			MyIAP.gIAPwonNumber = 30000f;
		}
		else if (gBuyCode.StartsWith("package_newuser_cash"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_newuser_cash", string.Empty, 0L);
			this.ShowBuyResult("package_newuser_cash");
			MyIAP.gIAPwon = "9,900 ( starter cash )";
			MyIAP.gIAPwonNumber = 5000f;
		}
		else if (gBuyCode.StartsWith("package_skill"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_skill", string.Empty, 0L);
			this.ShowBuyResult("package_skill");
			MyIAP.gIAPwon = "1,000 ( skill )";
			MyIAP.gIAPwonNumber = 1000f;
		}
		else if (gBuyCode.StartsWith("package_daily_cash"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_daily_cash", string.Empty, 0L);
			this.ShowBuyResult("package_daily_cash");
			MyIAP.gIAPwon = "3,000 ( vip )";
			// The VIP label depends on pop_shop_free_vip.gSort: 0 is cash, 1 is soul, 2 is ruby.
			// Any other value keeps the generic "( vip )" label. The amount is 3000 in every case.
			if (pop_shop_free_vip.gSort == 0)
			{
				MyIAP.gIAPwon = "3,000 ( cash vip )";
			}
			else if (pop_shop_free_vip.gSort == 1)
			{
				MyIAP.gIAPwon = "3,000 ( soul vip )";
			}
			else if (pop_shop_free_vip.gSort == 2)
			{
				MyIAP.gIAPwon = "3,000 ( ruby vip )";
			}
			MyIAP.gIAPwonNumber = 3000f;
		}
		else if (gBuyCode.StartsWith("package_basic"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_basic", string.Empty, 0L);
			this.ShowBuyResult("package_basic");
			MyIAP.gIAPwon = "1,000 ( vip )";
			MyIAP.gIAPwonNumber = 1000f;
		}
		else if (gBuyCode.StartsWith("package_month_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_month_vip", string.Empty, 0L);
			this.ShowBuyResult("package_month_vip");
			MyIAP.gIAPwon = "30,000 ( month vip )";
			MyIAP.gIAPwonNumber = 30000f;
		}
		else if (gBuyCode.StartsWith("package_month"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "package_month", string.Empty, 0L);
			this.ShowBuyResult("package_month");
			MyIAP.gIAPwon = "10,000 ( month )";
			MyIAP.gIAPwonNumber = 10000f;
		}
		else if (gBuyCode.StartsWith("event_ring"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_ring", string.Empty, 0L);
			this.ShowBuyResult("event_ring");
			MyIAP.gIAPwon = "110,000 ( ring )";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("ruby_small"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "ruby_small", string.Empty, 0L);
			this.ShowBuyResult("ruby_small");
			MyIAP.gIAPwon = "29,900 ( ruby small )";
			MyIAP.gIAPwonNumber = 30000f;
		}
		else if (gBuyCode.StartsWith("ruby_big"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "ruby_big", string.Empty, 0L);
			this.ShowBuyResult("ruby_big");
			MyIAP.gIAPwon = "109,900 ( ruby big )";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("monthly_vip_skill"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_skill", string.Empty, 0L);
			this.ShowBuyResult("monthly_vip_skill");
			MyIAP.gIAPwon = "29,900 ( month vip skill )";
			MyIAP.gIAPwonNumber = 30000f;
		}
		else if (gBuyCode.StartsWith("monthly_vip_cash"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_cash", string.Empty, 0L);
			this.ShowBuyResult("monthly_vip_cash");
			MyIAP.gIAPwon = "109,900 ( month vip cash )";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("monthly_vip_soul"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_soul", string.Empty, 0L);
			this.ShowBuyResult("monthly_vip_soul");
			MyIAP.gIAPwon = "109,900 ( month vip soul )";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("monthly_vip_ruby"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "monthly_vip_ruby", string.Empty, 0L);
			this.ShowBuyResult("monthly_vip_ruby");
			MyIAP.gIAPwon = "109,900 ( month vip ruby )";
			MyIAP.gIAPwonNumber = 110000f;
		}
		else if (gBuyCode.StartsWith("video_vip"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "video_vip", string.Empty, 0L);
			this.ShowBuyResult("video_vip");
			MyIAP.gIAPwon = "33,000 ( video vip )";
			MyIAP.gIAPwonNumber = 33000f;
		}
		else if (gBuyCode.StartsWith("event_33000"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_33000", string.Empty, 0L);
			this.ShowBuyResult("event_33000");
			MyIAP.gIAPwon = "33,000 ( event_33000 )";
			MyIAP.gIAPwonNumber = 33000f;
		}
		else if (gBuyCode.StartsWith("event_66000"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_66000", string.Empty, 0L);
			this.ShowBuyResult("event_66000");
			MyIAP.gIAPwon = "66,000 ( event_66000 )";
			MyIAP.gIAPwonNumber = 66000f;
		}
		else if (gBuyCode.StartsWith("event_99000"))
		{
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "event_99000", string.Empty, 0L);
			this.ShowBuyResult("event_99000");
			MyIAP.gIAPwon = "99,000 ( event_99000 )";
			MyIAP.gIAPwonNumber = 99000f;
		}
		// Only real purchases are logged. Restores skip the server log and the Facebook purchase
		// event so they are not counted as revenue twice.
		if (!nIosRestore)
		{
			MyIAP.gIAPTime = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
			WWWForm form = new WWWForm();
			form.AddField("page", "sc_logIAP");
			form.AddField("phone", DEF_DEVICE.gTEL);
			form.AddField("id", DEF.gRankingID);
			form.AddField("time", MyIAP.gIAPTime);
			// Example: a verified 5_dollar buy gives "5,000" + " (S)" = "5,000 (S)".
			form.AddField("title", MyIAP.gIAPwon + this.m_StrInappResult);
			form.AddField("price", MyIAP.gIAPwonNumber.ToString());
			form.AddField("mail", DEF.gGooglePlayMail);
			form.AddField("version", DEF_DEVICE.gVERSION_NAME);
			form.AddField("package", DEF_DEVICE.gPackage);
			// The market name is sent with "(EVENT)" appended. For example, a MARKET of "TSTORE"
			// gives "TSTORE(EVENT)".
			form.AddField("market", RootInit.MARKET + "(EVENT)");
			form.AddField("language", RootInit.LANGUAGE);
			WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
			// Unlike verification, this request is awaited by a coroutine, so the frame loop keeps
			// running.
			base.StartCoroutine(this.LogPurchaseMoney(www));
			// Reports gIAPwonNumber as a KRW amount. For example, 100_dollar reports 110000.
			FB.LogPurchase(MyIAP.gIAPwonNumber, "KRW", null);
		}
		else
		{
			// Restores are only counted in analytics, with the label as the event's third value.
			GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("IAP", "ios_restore", MyIAP.gIAPwon, 0L);
		}
	}

	/// <summary>
	/// Yielding the WWW suspends the coroutine until the request finishes. The outcome is only
	/// written to the debug log, with no retry.
	/// </summary>
	private IEnumerator LogPurchaseMoney(WWW www)
	{
		yield return www;
		if (www.error == null)
		{
			DEF.DEBUG("IAP SUCCESS");
		}
		else
		{
			DEF.DEBUG("IAP FAIL");
		}
		yield return null;
	}

	/// <summary>
	/// Grants goods for one product name, matched exactly, unlike the prefix tests in BuyProduct.
	/// Each branch adds the price to DEF.gPurchaseMoney, and where it adds points the points are
	/// that amount divided by 1000. For example, 30_dollar calls UseCashIAP(10800), adds 30000 and
	/// 30, then calls shop.BuyCash(10800, false).
	/// </summary>
	private void ShowBuyResult(string nProduct)
	{
		// Clears the buffer left from the previous call.
		this.m_TempStr.Remove(0, this.m_TempStr.Length);
		if (nProduct.Equals("1_dollar"))
		{
			DEF.UseCashIAP(300L);
			DEF.gPurchaseMoney += 1000L;
			DEF.gIAPPoint += 1L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_1.ToString());
			this.m_TempStr.Append(" ($0.99)");
			this.m_Shop.BuyCash(IAP_1, false);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("5_dollar"))
		{
			DEF.UseCashIAP(1580L);
			DEF.gPurchaseMoney += 5000L;
			DEF.gIAPPoint += 5L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_2.ToString());
			this.m_TempStr.Append(" ($4.99)");
			this.m_Shop.BuyCash(IAP_2, false);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("10_dollar"))
		{
			DEF.UseCashIAP(3300L);
			DEF.gPurchaseMoney += 10000L;
			DEF.gIAPPoint += 10L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_3.ToString());
			this.m_TempStr.Append(" ($9.99)");
			this.m_Shop.BuyCash(IAP_3, false);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("30_dollar"))
		{
			DEF.UseCashIAP(10800L);
			DEF.gPurchaseMoney += 30000L;
			DEF.gIAPPoint += 30L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_4.ToString());
			this.m_TempStr.Append(" ($29.99)");
			this.m_Shop.BuyCash(IAP_4, false);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("100_dollar"))
		{
			DEF.UseCashIAP(42900L);
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_5.ToString());
			this.m_TempStr.Append(" ($99.99)");
			this.m_Shop.BuyCash(IAP_5, false);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("soul_30_dollar"))
		{
			// Soul packages call UseCashIAP and UseSoulIAP and pass both amounts to BuyCashSoul.
			// For example, soul_30_dollar passes 5000 cash and 3000 soul.
			DEF.UseCashIAP(5000L);
			DEF.UseSoulIAP(3000L);
			DEF.gPurchaseMoney += 30000L;
			DEF.gIAPPoint += 30L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_6_CASH.ToString());
			this.m_TempStr.Append(IAP_6_SOUL.ToString());
			this.m_TempStr.Append(" ($29.99) package");
			this.m_Shop.BuyCashSoul(IAP_6_CASH, IAP_6_SOUL);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("soul_100_dollar"))
		{
			DEF.UseCashIAP(22000L);
			DEF.UseSoulIAP(14000L);
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_7_CASH.ToString());
			this.m_TempStr.Append(IAP_7_SOUL.ToString());
			this.m_TempStr.Append(" ($99.99) package");
			this.m_Shop.BuyCashSoul(IAP_7_CASH, IAP_7_SOUL);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("package2_100_dollar"))
		{
			// This package has soul only, so BuyCashSoul receives 0 for cash.
			DEF.UseSoulIAP(28000L);
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_8_SOUL.ToString());
			this.m_TempStr.Append(" ($99.99) package");
			this.m_Shop.BuyCashSoul(0, IAP_8_SOUL);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("ruby_small"))
		{
			DEF.UseRubyIAP(1000L);
			DEF.UseCashIAP(2000L);
			DEF.gPurchaseMoney += 30000L;
			DEF.gIAPPoint += 30L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_9_RUBY.ToString());
			this.m_TempStr.Append(IAP_9_CASH.ToString());
			this.m_TempStr.Append(" ($29.99) ruby package");
			this.m_Shop.BuyRubyCash(IAP_9_RUBY, IAP_9_CASH);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("ruby_big"))
		{
			DEF.UseRubyIAP(4000L);
			DEF.UseCashIAP(8000L);
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_10_RUBY.ToString());
			this.m_TempStr.Append(IAP_10_CASH.ToString());
			this.m_TempStr.Append(" ($99.99) ruby package");
			this.m_Shop.BuyRubyCash(IAP_10_RUBY, IAP_10_CASH);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("package_new_starter_cash1"))
		{
			// Starter cash package: DEF.gPackageCash is set to 1 before the save. It grants 42000
			// cash and 200 ruby, then switches the shop to its first tab after the gauge refresh.
			int cashAmount = 42000;
			int rubyAmount = 200;
			DEF.gPackageCash = 1;
			DEF.UseCashIAP(cashAmount);
			DEF.UseRubyIAP(rubyAmount);
			DEF.gPurchaseMoney += 30000L;
			DEF.gIAPPoint += 30L;
			DEF.SAVE();
			this.m_TempStr.Append(" ($29.99) package_new_starter_cash1");
			this.m_Shop.BuyRubyCash(rubyAmount, cashAmount);
			this.m_Shop.RefreshIAPGage();
			this.m_Shop.OnClick_Tap_1();
		}
		else if (nProduct.Equals("package_skill"))
		{
			// package_skill and package_basic add only purchase money and no points. The shared
			// saves at the end of the method still store the new total.
			this.m_TempStr.Append(" ($0.99) package_skill");
			DEF.gPurchaseMoney += 1000L;
			pop_skill.BuySuccess();
		}
		else if (nProduct.Equals("package_daily_cash"))
		{
			// The daily cash grant itself is handed to pop_shop_free_vip.BuySuccess; this method
			// only adds 3000 money and 3 points.
			this.m_TempStr.Append(" ($2.99) package_daily_cash");
			DEF.gPurchaseMoney += 3000L;
			DEF.gIAPPoint += 3L;
			pop_shop_free_vip.BuySuccess();
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("package_basic"))
		{
			this.m_TempStr.Append(" ($0.99) package_basic");
			DEF.gPurchaseMoney += 1000L;
			pop_shop_free_vip.BuySuccess();
		}
		else if (nProduct.Equals("package_month"))
		{
			this.m_TempStr.Append(" ($9.99) package_month");
			DEF.gPurchaseMoney += 10000L;
			DEF.gIAPPoint += 10L;
			// The argument to BuySuccess selects the monthly tier: 1 here and 2 for
			// package_month_vip.
			pop_event_month.BuySuccess(1);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("package_month_vip"))
		{
			this.m_TempStr.Append(" ($29.99) package_month_vip");
			DEF.gPurchaseMoney += 30000L;
			DEF.gIAPPoint += 30L;
			pop_event_month.BuySuccess(2);
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("ruby_100_dallor"))
		{
			// Sets DEF.gPackageCashBig to 1 and grants 42000 cash, 28000 soul (IAP_8_SOUL) and
			// 1000 ruby (IAP_9_RUBY) in one BuySoulCashRuby call.
			int cashAmount2 = 42000;
			int soulAmount = IAP_8_SOUL;
			int rubyAmount2 = IAP_9_RUBY;
			DEF.gPackageCashBig = 1;
			DEF.UseCashIAP(cashAmount2);
			DEF.UseSoulIAP(soulAmount);
			DEF.UseRubyIAP(rubyAmount2);
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			DEF.SAVE();
			this.m_TempStr.Append(" ($99.99) ruby_100_dallor");
			this.m_Shop.BuySoulCashRuby(soulAmount, cashAmount2, rubyAmount2);
			this.m_Shop.RefreshIAPGage();
			this.m_Shop.OnClick_Tap_1();
		}
		else if (nProduct.Equals("package3_ruby_set"))
		{
			// Sets DEF.gPackage3 to 1. Amounts come from the IAP_10 constants: soul 4000, cash
			// 8000, ruby 8000.
			int setCash = IAP_10_CASH;
			int setSoul = IAP_10_RUBY;
			int setRuby = IAP_10_CASH;
			DEF.gPackage3 = 1;
			DEF.UseSoulIAP(setSoul);
			DEF.UseCashIAP(setCash);
			DEF.UseRubyIAP(setRuby);
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			DEF.SAVE();
			this.m_TempStr.Append(" ($99.99) package3_ruby_set");
			this.m_Shop.BuySoulCashRuby(setSoul, setCash, setRuby);
			this.m_Shop.RefreshIAPGage();
			this.m_Shop.OnClick_Tap_1();
		}
		else if (nProduct.Equals("event_ring"))
		{
			// The ring package adds money and points here and leaves the item grant to
			// pop_newuser_ring.BuySuccess.
			this.m_TempStr.Append(" ($99.99) package_event_ring");
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			pop_newuser_ring.BuySuccess();
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("monthly_vip_skill"))
		{
			// The monthly VIP products grant nothing through DEF here. They add 30000 or 110000 to
			// the totals and hand the rest to pop_skill or page_shop.
			DEF.gPurchaseMoney += 30000L;
			DEF.gIAPPoint += 30L;
			pop_skill.BuySuccessMonth();
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("monthly_vip_cash"))
		{
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			this.m_Shop.BuyMonthCash();
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("monthly_vip_soul"))
		{
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			this.m_Shop.BuyMonthSoul();
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("monthly_vip_ruby"))
		{
			DEF.gPurchaseMoney += 110000L;
			DEF.gIAPPoint += 110L;
			this.m_Shop.BuyMonthRuby();
			this.m_Shop.RefreshIAPGage();
		}
		else if (nProduct.Equals("video_vip"))
		{
			// Grants the same cash and soul as soul_100_dollar but adds only 33000 money and 33
			// points. It sets DEF.gVideoVIP to -1 and refreshes the shop's video VIP display.
			DEF.UseCashIAP(22000L);
			DEF.UseSoulIAP(14000L);
			DEF.gPurchaseMoney += 33000L;
			DEF.gIAPPoint += 33L;
			DEF.gVideoVIP = -1;
			DEF.SAVE();
			this.m_TempStr.Append(IAP_7_CASH.ToString());
			this.m_TempStr.Append(IAP_7_SOUL.ToString());
			this.m_TempStr.Append(" (33.00) package");
			this.m_Shop.BuyCashSoul(IAP_7_CASH, IAP_7_SOUL);
			this.m_Shop.RefreshIAPGage();
			this.m_Shop.RefreshVideoVIP();
		}
		else if (nProduct.Equals("event_33000"))
		{
			// The event products only add to the totals and raise the static
			// pop_event_three.gBuySuccess flag.
			DEF.gPurchaseMoney += 33000L;
			DEF.gIAPPoint += 33L;
			pop_event_three.gBuySuccess = true;
		}
		else if (nProduct.Equals("event_66000"))
		{
			DEF.gPurchaseMoney += 66000L;
			DEF.gIAPPoint += 66L;
			pop_event_three.gBuySuccess = true;
		}
		else if (nProduct.Equals("event_99000"))
		{
			DEF.gPurchaseMoney += 99000L;
			DEF.gIAPPoint += 99L;
			pop_event_three.gBuySuccess = true;
		}
		// Runs after every call, even when no name matched, so the totals changed above and any
		// flags set by the popups are written to storage.
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		DEF.DEBUG("################################################################################# : SUCCESS : " + this.m_TempStr.ToString());
	}

	/// <summary>
	/// Returns the label of the last handled purchase. It is null if no purchase has matched since
	/// startup.
	/// </summary>
	public string GetPrice()
	{
		return MyIAP.gIAPwon;
	}
}

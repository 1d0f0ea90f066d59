/*
 * Tests shop and event purchases against a billing stub that answers unpaid unless Paid sets
 * Billing.Store.Paid while its lines run. Each test opens the shop through ToShop (the field, then
 * the shop button) or an event popup, taps through it, and checks DEF balances and which labels
 * and popups are active. Logged captures console output so plugin calls can be checked.
 * Advertisement.Fill, Application.platform and GAME_LANGUAGE are switched for single cases and
 * reset in finally blocks. Shown here uses activeSelf, so it reports an object's own flag even
 * while a parent is hidden.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The shop, purchases and ads: billing answers unpaid unless a test's own call says paid.
public class ShopTests
{
	const string SHOP = "UI Root/screen_game/page_shop";
	const string TAP1 = SHOP + "/Scroll_1/shop";
	const string EVENT = "UI Root/screen_game/pop_event";

	static bool Shown(string nPath) { return GameObject.Find(nPath).activeSelf; }

	// Runs nLines with billing answering paid.
	static void Paid(params string[] nLines)
	{
		// Paid is reset in finally, so a failing step cannot leave later purchases answered as
		// paid.
		Billing.Store.Paid = true;
		try { Play.Do(nLines); }
		finally { Billing.Store.Paid = false; }
	}

	static string Logged(Action nDo)
	{
		TextWriter tOut = Console.Out;
		StringWriter tLog = new StringWriter();
		Console.SetOut(tLog);
		try { nDo(); }
		finally { Console.SetOut(tOut); }
		return tLog.ToString();
	}

	static void ToShop(Action nSetup = null)
	{
		// nSetup is passed straight to Play.ToField.
		Play.ToField(nSetup);
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoShop", "wait 1");
	}

	[Fact]
	public void FreeGemVideoAddsTheGemsTheShopShowsThenCoolsDown()
	{
		ToShop();
		Play.Do("tap " + SHOP + " OnClick_Tap_3");
		string tGems = Play.Label(SHOP + "/Scroll_3/shop/item_cash_free/icon/gold");
		// With no ad fill the free-gem tap shows the not-ready alert instead of the reward popup.
		UnityEngine.Advertisements.Advertisement.Fill = false;
		try { Play.Do("tap " + SHOP + " OnClick_FreeCash", "wait 1"); }
		finally { UnityEngine.Advertisements.Advertisement.Fill = true; }
		Assert.Equal("alert/alert_not_ready_video", Play.Label("UI Root/Camera/pop/pop/text"));
		Assert.False(Shown(SHOP + "/pop_shop_cash"));

		// With fill back, the reward popup shows the same gem count as the shop item, and getting
		// it adds exactly that. The item then shows a cooldown starting at 00:09 and a count of 1
		// of 10.
		Play.Do("tap UI Root/Camera/pop OnClick_Close", "tap " + SHOP + " OnClick_FreeCash", "wait 1");
		Assert.Equal(tGems, Play.Label(SHOP + "/pop_shop_cash/pop/coin"));
		Play.Do("tap " + SHOP + "/pop_shop_cash OnClick_Get", "wait 1");
		Assert.Equal(tGems, DEF.Cash.ToString());
		Assert.Equal(tGems, Play.Label("UI Root/Camera/RootUI/cash"));
		Assert.False(Shown(SHOP + "/Scroll_3/shop/item_cash_free/bt_up"));
		Assert.StartsWith("00:09:", Play.Label(SHOP + "/Scroll_3/shop/item_cash_free/time"));
		Assert.Equal("( 1 / 10 )", Play.Label(SHOP + "/Scroll_3/shop/item_cash_free/icon/count"));
	}

	[Fact]
	public void GemPackGrantsNothingUnpaidAndThePackThroughTheVerifiedPathWhenPaid()
	{
		ToShop();
		// Unpaid, the pack leaves gems at 0 and keeps the loading overlay up until it is closed.
		Play.Do("tap " + SHOP + " OnClick_Cash_1000", "wait 1");
		Assert.Equal(0, DEF.Cash);
		Assert.True(Shown(SHOP + "/loading"));
		Assert.False(Shown(SHOP + "/pop_shop_cash"));
		Play.Do("tap " + SHOP + " OnCLick_CloseLoading");
		Assert.False(Shown(SHOP + "/loading"));

		// A purchase message the billing never paid for is refused by the server check.
		Player.Post("MyIAP", "BuyProduct_Android", "OK$sig${\"productId\":\"1_dollar\",\"purchaseToken\":\"forged\",\"purchaseTime\":1}");
		Play.Do("wait 1");
		Assert.Equal(0, DEF.Cash);

		// Paid, the pack grants 300 gems once. Tapping Get afterwards adds nothing, and the bonus
		// gauge reads 1 / 10.
		Paid("tap " + SHOP + " OnClick_Cash_1000", "wait 1");
		Assert.Equal(300, DEF.Cash);
		Assert.Equal("300", Play.Label(SHOP + "/pop_shop_cash/pop/coin"));
		Play.Do("tap " + SHOP + "/pop_shop_cash OnClick_Get", "wait 1");
		Assert.Equal(300, DEF.Cash);
		Assert.Equal("1 / 10", Play.Label(TAP1 + "/item_bonus/count"));
	}

	[Fact]
	public void BundleAndStarterPackGrantWhatTheirResultShows()
	{
		ToShop();
		// The bundle grants 5000 gems and 3000 souls, matching its result popup.
		Paid("tap " + SHOP + " OnClick_Tap_1", "tap " + SHOP + " OnClick_Cash_Package_30000", "wait 1");
		Assert.Equal("5000", Play.Label(SHOP + "/pop_shop_cash_soul/pop/coin"));
		Assert.Equal("3000", Play.Label(SHOP + "/pop_shop_cash_soul/pop/soul"));
		Assert.Equal(5000, DEF.Cash);
		Assert.Equal(3000, DEF.Soul);

		// Unpaid, the starter pack leaves gPackageCash at 0. Paid, it sets gPackageCash to 1, adds
		// 42000 gems on top of the bundle's 5000 to reach 47000, and hides its item.
		Play.Do("tap " + SHOP + " OnClick_ShowStarterCash", "wait 1");
		Assert.Equal(0, DEF.gPackageCash);
		Paid("tap " + SHOP + " OnClick_ShowStarterCash", "wait 1");
		Assert.Equal(1, DEF.gPackageCash);
		Assert.Equal(47000, DEF.Cash);
		Assert.Equal(200, DEF.Ruby);
		Assert.False(Shown(TAP1 + "/item_starter1"));

		// The video VIP: free rewards without a video.
		Paid("tap " + SHOP + " OnClick_Tap_3", "tap " + SHOP + "/pop_shop_vip_video OnClick_Buy", "wait 1");
		Assert.True(Shown(SHOP + "/Scroll_3/shop/item_cash_vip/bt_finish"));
		// With the video VIP bought, the free key reward is given even though no ad fills, and it
		// shows 3 keys.
		UnityEngine.Advertisements.Advertisement.Fill = false;
		try { Play.Do("tap " + SHOP + " OnClick_FreeKey", "wait 1"); }
		finally { UnityEngine.Advertisements.Advertisement.Fill = true; }
		Assert.Equal("3", Play.Label(SHOP + "/pop_shop_key/pop/coin"));
	}

	[Fact]
	public void DailyVipIsBoughtOnceThenPaysOncePerServerDay()
	{
		ToShop();
		// An unpaid VIP purchase leaves gVIP at 0 and shows the network popup. Buying through
		// Market while paid sets gVIP to 1.
		Play.Do("tap " + SHOP + " OnClick_Tap_1", "tap " + SHOP + " OnClick_VIP", "wait 1");
		Assert.Equal(0, DEF.gVIP);
		Assert.True(Shown(SHOP + "/pop_shop_free_vip/pop/network"));

		Paid("tap " + SHOP + "/pop_shop_free_vip OnClick_Market", "wait 1");
		Assert.Equal(1, DEF.gVIP);
		Assert.False(Shown(SHOP + "/pop_shop_free_vip"));

		// The first VIP tap after buying pays 500 gems. A second tap the same day opens no popup,
		// and the item shows its timer.
		Play.Do("tap " + SHOP + " OnClick_VIP", "wait 1");
		Assert.Equal("500", Play.Label(SHOP + "/pop_shop_cash/pop/coin"));
		Play.Do("tap " + SHOP + "/pop_shop_cash OnClick_Get", "tap " + SHOP + " OnClick_VIP", "wait 1");
		Assert.False(Shown(SHOP + "/pop_shop_cash"));
		Assert.Equal(500, DEF.Cash);
		Assert.True(Shown(TAP1 + "/item_cash_day/time"));
	}

	[Fact]
	public void MonthlyVipNeedsLuckLevelFiveThenGrantsAndLevelsUp()
	{
		// At luck level 4 the monthly pack is refused with the need-level alert. At 5 it grants
		// 100000 gems and raises the item to LV.2 with a next grant of 110,000.
		ToShop(() => DEF.gIAPPointBoxOpen = 4);
		Paid("tap " + SHOP + " OnClick_Tap_1", "tap " + SHOP + " OnClick_Monthly_Package_Cash", "wait 1");
		Assert.Equal(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_IAP_LEVEL), Play.Label("UI Root/Camera/pop/pop/text"));
		Assert.Equal(0, DEF.Cash);

		DEF.gIAPPointBoxOpen = 5;
		Paid("tap " + SHOP + " OnClick_Monthly_Package_Cash", "wait 1");
		Assert.Equal(100000, DEF.Cash);
		Assert.StartsWith("LV.2", Play.Label(TAP1 + "/item_vip1/level"));
		Assert.Equal("110,000", Play.Label(TAP1 + "/item_vip1/cash"));
		Assert.True(Shown(TAP1 + "/item_vip1/bt_up_end"));
	}

	[Fact]
	public void MonthEventPackagePaysItsBonusThenOneRewardADay()
	{
		Play.ToField();
		// Without a ranking id the month package shows the need-id popup. With an id but unpaid it
		// shows the network popup and gPackageMonth stays 0. Paid, gPackageMonth becomes 2 and the
		// bonus adds 2000 gems.
		Play.Do("tap " + EVENT + " OpenEventMonth", "wait 1", "tap " + EVENT + "/pop_event_month OnClick_Buy_VIP", "wait 1");
		Assert.True(Shown(EVENT + "/pop_event_month/pop_need_id"));

		DEF.gRankingID = "knight7";
		Play.Do("tap " + EVENT + "/pop_event_month OnClick_Buy_VIP", "wait 1");
		Assert.True(Shown(EVENT + "/network"));
		Assert.Equal(0, DEF.gPackageMonth);

		Paid("tap " + EVENT + "/pop_event_month OnClick_Buy_VIP", "wait 1");
		Assert.Equal(2, DEF.gPackageMonth);
		Assert.Equal(2000, DEF.Cash);
		Assert.Equal("BONUS", Play.Label(EVENT + "/pop_event_month/after/count"));

		// The first daily reward adds 800 gems (2000 to 2800), 400 souls and 20 rubies, and the
		// label shows 24 days. A second tap the same day adds nothing.
		Play.Do("tap " + EVENT + "/pop_event_month OnClick_GetReward", "wait 1");
		Assert.Equal(2800, DEF.Cash);
		Assert.Equal(400, DEF.Soul);
		Assert.Equal(20, DEF.Ruby);
		Assert.Equal(GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", "24"), Play.Label(EVENT + "/pop_event_month/after/count"));
		Play.Do("tap " + EVENT + "/pop_event_month OnClick_GetReward", "wait 1");
		Assert.Equal(2800, DEF.Cash);
	}

	[Fact]
	public void BonusBoxOpensOnlyWhenPaidPurchasesFillTheGauge()
	{
		ToShop();
		// An unpaid 10000 pack leaves the gauge at 0 / 10 and the box closed. Paid, the gauge
		// fills to 10, the box pays 10 rubies, and the gauge resets to 0 / 30 at LV.2.
		Play.Do("tap " + SHOP + " OnClick_Cash_10000", "wait 1", "tap " + SHOP + " OnClick_Tap_1", "tap " + SHOP + " OnClick_Bonus", "wait 1");
		Assert.Equal("0 / 10", Play.Label(TAP1 + "/item_bonus/count"));
		Assert.False(Shown(SHOP + "/pop_shop_bonus"));

		Paid("tap " + SHOP + " OnClick_Cash_10000", "wait 1", "tap " + SHOP + " OnClick_Tap_1", "tap " + SHOP + " OnClick_Bonus", "wait 1");
		Assert.Equal("10", Play.Label(SHOP + "/pop_shop_bonus/result/count"));
		Play.Do("tap " + SHOP + "/pop_shop_bonus OnClick_BoxOpen", "tap " + SHOP + "/pop_shop_bonus OnClick_GetBonus", "wait 1");
		Assert.Equal(10, DEF.Ruby);
		Assert.Equal("0 / 30", Play.Label(TAP1 + "/item_bonus/count"));
		Assert.Equal("LV.2", Play.Label(TAP1 + "/item_bonus/level"));
	}

	[Fact]
	public void GoldAndKeysForGemsOrTheTooFewGemsAlert()
	{
		ToShop(() => DEF.Cash = 600);
		// With 600 gems the gold pack costs 100, leaving 500, and gives getBuyCoin100 gold,
		// matching the item's label.
		Play.Do("tap " + SHOP + " OnClick_Tap_2", "tap " + SHOP + " OnClick_Gold_30", "wait 1", "tap " + SHOP + "/pop_confirm OnClick_Buy", "wait 1");
		Assert.Equal(Play.Label(SHOP + "/Scroll_2/shop/item_gold_30/gold"), Play.Label(SHOP + "/pop_shop_coin/coin"));
		Play.Do("tap " + SHOP + "/pop_shop_coin OnClick_Get");
		Assert.Equal(DEF_Balancing.getBuyCoin100.ToString(), DEF.Coin.ToString());
		Assert.Equal(500, DEF.Cash);

		// The 500-key pack spends the last 500 gems. The next key purchase at 0 gems shows the
		// less-cash alert and leaves the key count and the key popup unchanged.
		Play.Do("tap " + SHOP + " OnClick_Key500", "wait 1", "tap " + SHOP + "/pop_confirm OnClick_Buy", "wait 1", "tap " + SHOP + "/pop_shop_key OnClick_Get");
		int tKey = DEF.gKey;
		Play.Do("tap " + SHOP + " OnClick_Key", "wait 1", "tap " + SHOP + "/pop_confirm OnClick_Buy", "wait 1");
		Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
		Assert.Equal(0, DEF.Cash);
		Assert.Equal(tKey, DEF.gKey);
		Assert.False(Shown(SHOP + "/pop_shop_key"));
	}

	[Fact]
	public void StartLogsRetentionAndOfferwallsOpenThroughTheirPlugins()
	{
		// The language variable is set for this test only. The start log and both offerwall calls
		// are read from captured console output.
		Environment.SetEnvironmentVariable("GAME_LANGUAGE", "Korean");
		try
		{
			Assert.Contains("retention log_start_game", Logged(() => ToShop()));
			string tLog = Logged(() => Play.Do("tap " + SHOP + " OnClick_Tap_3", "tap " + SHOP + " OnClick_Offerwall_1", "tap " + SHOP + " OnClick_Offerwall_2", "wait 1"));
			Assert.Contains("[IGAW] openOfferwall", tLog);
			Assert.Contains("TNK_ShowOfferwall", tLog);
			// Checking the offerwall reward shows its loading overlay, which is gone after three
			// more seconds.
			Play.Do("tap " + SHOP + " OnClick_Check_OfferwallReward", "wait 1");
			Assert.True(Shown(SHOP + "/loading_offerwall"));
			Play.Do("wait 3");
			Assert.False(Shown(SHOP + "/loading_offerwall"));
		}
		finally { Environment.SetEnvironmentVariable("GAME_LANGUAGE", null); }
	}

	[Fact]
	public void IosRestoreReplaysOnlyWhatTheStoreHoldsPaid()
	{
		const string R = "UI Root/Camera/pop_ios_recovery";
		// Running as iPhone, a restore with nothing bought shows the empty text and adds no gems.
		// After a paid 1000 pack gives 300, a restore replays it to 600 and shows the finish text.
		// The platform returns to Android in finally.
		Application.platform = RuntimePlatform.IPhonePlayer;
		try
		{
			ToShop();
			Play.Do("tap " + R + " OnClick_Restore", "wait 1");
			Assert.True(Shown(R + "/pop_finish/text_empty") && !Shown(R + "/pop_finish/text_finish"));
			Assert.Equal(0, DEF.Cash);

			Paid("tap " + R + " OnClick_OK", "tap " + SHOP + " OnClick_Cash_1000", "wait 1");
			Assert.Equal(300, DEF.Cash);
			Play.Do("tap " + R + " OnClick_Restore", "wait 1");
			Assert.True(Shown(R + "/pop_finish/text_finish") && !Shown(R + "/pop_finish/text_empty"));
			Assert.Equal(600, DEF.Cash);
		}
		finally { Application.platform = RuntimePlatform.Android; }
	}
}

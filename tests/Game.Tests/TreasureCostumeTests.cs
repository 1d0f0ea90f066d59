/*
 * Drives the game's UI by object path and handler name through Play and Player, then checks the
 * saved values in DEF and DEF_COSTUME and the labels on screen. It covers relics, chest storage,
 * guard-screen costumes, wings, manager weapons, the clock guard, logged analytics calls and
 * language selection. Each test begins with ToField, which reaches the field with gEventIndex 10
 * and the test's own setup. Global switches that a test flips (ad fill, server offset, clock flag,
 * console output, store payment, environment variable) are put back in finally blocks, so a failed
 * assertion does not leak them into later tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Relics, treasure chests, costumes, wings, manager weapons and the time guard, analytics and language.
public class TreasureCostumeTests
{
	/// <summary>
	/// Hierarchy paths used by GameObject.Find and by Play tap commands; RELICS and CHESTS are
	/// built on FIELD, so renaming the field page moves them too.
	/// </summary>
	const string FIELD = "UI Root/screen_game/page_field";
	const string RELICS = FIELD + "/pop_relics";
	const string GUARD = "UI Root/screen_game/page_guard";
	const string POP = "UI Root/Camera/pop";
	const string CHESTS = FIELD + "/pop_treasure";

	// A player past the field missions that unlock the tabs (gEventIndex 10), with nSetup applied.
	static void ToField(Action nSetup) { Play.ToField(() => { DEF.gEventIndex = 10; nSetup(); }); }

	/// <summary>
	/// activeInHierarchy is false when any parent is inactive, even if the object's own flag is on;
	/// a path that finds nothing makes Find return null and this throws instead of returning false.
	/// </summary>
	static bool Shown(string nPath) { return GameObject.Find(nPath).activeInHierarchy; }

	// Row i of a guard list (the grid's first child is the hidden template), tapped as its button would be.
	static void TapRow<T>(string nScroll, int i, string nMethod) where T : Component
	{
		// Child 0 is the template, so row i is child i + 1: i = 0 gives the first real row.
		T tRow = GameObject.Find(GUARD + "/" + nScroll + "/Grid").transform.GetChild(i + 1).GetComponent<T>();
		// Reflection calls the named public method with no arguments; a misspelt name makes
		// GetMethod return null and the call throws.
		typeof(T).GetMethod(nMethod).Invoke(tRow, null);
		Player.Frame();
	}

	static string Worn(string nSpine, string nSlot)
	{
		// Returns the attachment name now in one slot of the Spine skeleton under UI Root/field,
		// which shows which costume sprite is drawn.
		return GameObject.Find("UI Root/field/" + nSpine).GetComponent<Spine.Unity.SkeletonAnimation>().skeleton.FindSlot(nSlot).Attachment.Name;
	}

	// The chest slot i of the open storage, tapped.
	static void TapChest(int i)
	{
		Transform tPop = GameObject.Find(CHESTS + "/pop").transform;
		for (int k = 0; k < tPop.childCount; k++)
		{
			// Only children named icon(Clone) are counted; i-- compares before decrementing, so
			// the click lands on the i-th icon counted from zero, and once i is negative no later
			// icon matches. With i = 1 the second icon is clicked.
			if (tPop.GetChild(k).name == "icon(Clone)" && i-- == 0) tPop.GetChild(k).GetComponent<pop_treasure_icon>().OnClick();
		}
		Player.Frame();
	}

	[Fact]
	public void RelicsAreBoughtWithSoulFromStage2000AndRefusedWhenSoulIsShort()
	{
		// Best stage 2000 opens the first relic at a price of 5000, while the second stays locked.
		ToField(() => { DEF.Soul = 9500; DEF.gNewBestStage = 2000; });
		Play.Do("tap " + RELICS + " Open");
		Assert.True(Shown(RELICS + "/pop/Grid/item_relic_2/lock"));
		Assert.Equal("5000", Play.Label(RELICS + "/pop/Grid/item_relic_1/button/text"));

		// The first purchase takes 5000 of the 9500 soul, leaving 4500, and the next level is
		// priced at 4000.
		Play.Do("tap " + RELICS + " OnClick_Relics2000", "tap " + RELICS + " OnClick_Buy");
		Assert.Equal(1, DEF.gRelic[0]);
		Assert.Equal(4500, DEF.Soul);
		Assert.Equal("LV.1", Play.Label(RELICS + "/pop/Grid/item_relic_1/level"));
		Assert.Equal("4000", Play.Label(RELICS + "/pop/Grid/item_relic_1/button/text"));

		// The second purchase leaves 4500 − 4000 = 500; the third finds 500 too little, so only
		// the alert appears and the level stays at 2.
		Play.Do("tap " + RELICS + " OnClick_Relics2000", "tap " + RELICS + " OnClick_Buy", "tap " + RELICS + " OnClick_Relics2000", "tap " + RELICS + " OnClick_Buy");
		Assert.Equal(2, DEF.gRelic[0]);
		Assert.Equal(500, DEF.Soul);
		Assert.Equal("alert/alert_less_soul", Play.Label(POP + "/pop/text"));
	}

	[Fact]
	public void RelicsAtFullLevelMultiplyTheRebirthEmblemsTwentyFourTimes()
	{
		// All three relics are set to level 10 before the rebirth is opened.
		ToField(() => { DEF.gHeroMonsterKillCount = 505; DEF.gInfoShow = 2; DEF.gRelic[0] = DEF.gRelic[1] = DEF.gRelic[2] = 10; });
		Play.Do("tap " + FIELD + " OnClick_GoUpgrade", "tap UI Root/screen_game/page_upgrade OnClick_OpenReset", "wait 0.3");
		// The count shown before confirming is the base that the emblem total is checked against.
		int tTotal = int.Parse(Play.Label("UI Root/Camera/pop_reset/pop/pop/count_last"));
		Play.Do("tap UI Root/Camera/pop_reset OnClick_Ok", "wait 0.3", "tap UI Root/Camera/pop_reset OnClick_Confirm_Ok", "wait 1");
		// Three full relics give 24 times the shown count: 5 shown would give 120 emblems.
		// Comparing strings means the type of Emble does not matter.
		Assert.Equal((tTotal * 24).ToString(), DEF.Emble.ToString());
		Assert.True(Shown("UI Root/Camera/pop_reset/pop_reset_fade_out/pop/pop/relice3/on"));
	}

	[Fact]
	public void StoredChestsOpenWithKeysAndTheKeysAreMadeOnTheirTimer()
	{
		// DateTime ticks are 100 ns, so 300 seconds is 300 × 10,000,000 ticks.
		const long MINUTES5 = 300 * 10000000L;	// the key step on the phone's clock
		// Five minutes and one second back gives one finished key, so the key reads 1 / 10 and the
		// next one has four minutes and some seconds left.
		ToField(() => { DEF.gKey = 0; DEF.gKeyTime = DateTime.Now.Ticks - MINUTES5 - 10000000L; DEF.gTreasure[0] = 2; DEF.gTreasure[2] = 3; });
		Play.Do("tap " + CHESTS + " Open");
		Assert.Equal("1 / 10", Play.Label(CHESTS + "/pop/key"));
		Assert.StartsWith("00:04:", Play.Label(CHESTS + "/pop/key_time"));
		Assert.Equal("2 / 4", Play.Label(CHESTS + "/pop/count"));
		// One key is not enough for the first chest, so the alert appears and the slot keeps its
		// value.
		TapChest(0);
		Assert.Equal("alert/alert_less_key", Play.Label(POP + "/pop/text"));
		Assert.Equal(2, DEF.gTreasure[0]);

		DEF.gKeyTime -= MINUTES5;	// five more minutes on the phone's clock
		Play.Do("wait 0.1");
		// Moving the start another five minutes back makes a second key, and opening the chest
		// then spends both.
		Assert.Equal("2 / 10", Play.Label(CHESTS + "/pop/key"));
		TapChest(0);
		Assert.Equal(0, DEF.gKey);
		Assert.Equal(0, DEF.gTreasure[0]);
		Assert.Equal("1 / 4", Play.Label(CHESTS + "/pop/count"));
		Assert.True(Shown(CHESTS + "/pop_treasure_result/pop/title_2"));
		// The three currencies are joined into one string, so a reward in any of them makes the
		// check pass.
		string tBefore = DEF.Cash + "/" + DEF.Coin + "/" + DEF.Soul;
		Play.Do("tap " + CHESTS + "/pop_treasure_result OnClick_getReward");
		Assert.NotEqual(tBefore, DEF.Cash + "/" + DEF.Coin + "/" + DEF.Soul);
		Assert.Equal(1, DEF.gAverageBox);
	}

	[Fact]
	public void VideoChestOpensAfterTheAdAChestIsThrownAwayAndSlotsAreBoughtWithGems()
	{
		const string RESULT = CHESTS + "/pop_treasure_result";
		ToField(() => { DEF.gTreasure[0] = 1; DEF.gTreasure[1] = 1; DEF.Cash = 200; });
		Play.Do("tap " + CHESTS + " Open");
		TapChest(0);
		Assert.True(Shown(RESULT + "/pop/title_1_video"));
		// With no fill the ad cannot play, so the chest stays closed; fill is restored in finally
		// even if the tap throws.
		UnityEngine.Advertisements.Advertisement.Fill = false;
		try { Play.Do("tap " + RESULT + " OnClick_ShowVideo"); }
		finally { UnityEngine.Advertisements.Advertisement.Fill = true; }
		Assert.Equal("alert/alert_not_ready_video", Play.Label(POP + "/pop/text"));
		Assert.Equal(1, DEF.gTreasure[0]);
		Play.Do("tap " + RESULT + " OnClick_ShowVideo", "wait 0.1");
		Assert.Equal(0, DEF.gTreasure[0]);
		Assert.True(Shown(RESULT + "/pop/title_2"));
		Play.Do("tap " + RESULT + " OnClick_getReward");

		// After the first chest is opened, its icon is the second one in the count.
		TapChest(1);
		Play.Do("tap " + RESULT + " OnClick_Delete");
		Assert.Equal(0, DEF.GetTreasureCount);
		// Throwing the chest away clears it but leaves gAverageBox at 1, so only opening counts
		// toward it.
		Assert.Equal(1, DEF.gAverageBox);

		// Slot 4 starts locked (−1) and costs 250 gems: with 200 it is refused, with 300 it opens,
		// leaving 50, and the slot total grows from 4 to 5.
		TapChest(4);
		Assert.Equal("250", Play.Label(RESULT + "/pop/title_open/cash"));
		Play.Do("tap " + RESULT + " OnClick_OpenSlot");
		Assert.Equal("alert/alert_less_cash", Play.Label(POP + "/pop/text"));
		Assert.Equal(-1, DEF.gTreasure[4]);
		DEF.Cash = 300;
		TapChest(4);
		Play.Do("tap " + RESULT + " OnClick_OpenSlot");
		Assert.Equal(50, DEF.Cash);
		Assert.Equal(0, DEF.gTreasure[4]);
		Assert.Equal("0 / 5", Play.Label(CHESTS + "/pop/count"));
	}

	[Fact]
	public void ArmourIsBoughtWithGemsUpgradedAndWornAndTheDefaultLookComesBack()
	{
		// 250 gems is below the 300 price, so the first purchase is refused and the level stays 0.
		ToField(() => { DEF.Cash = 250; });
		Play.Do("tap " + FIELD + " OnClick_GoGuard");
		TapRow<scroll_item_armor>("Scroll View1", 0, "OnClick_UP");
		Assert.Equal("300", Play.Label(GUARD + "/pop_confirm/pop/cash"));
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_cash", Play.Label(POP + "/pop/text"));
		Assert.Equal(0, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));

		DEF.Cash = 1000;
		TapRow<scroll_item_armor>("Scroll View1", 0, "OnClick_UP");
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal(1, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));
		// 1000 − 300 = 700; buying also wears the piece (focus 0), which swaps the arm sprite.
		Assert.Equal(700, DEF.Cash);
		Assert.Equal(0, DEF.gFocusArmor);
		Assert.Equal("Arm_L_Lower_3", Worn("hero_spine", "Arm_L_Lower_1"));

		TapRow<scroll_item_armor>("Scroll View1", 0, "OnClick_OpenInfo");
		Assert.Equal("400", Play.Label(GUARD + "/pop_guard_info/pop/button/cash"));
		// The upgrade to level 2 costs 400, leaving 700 − 400 = 300.
		Play.Do("tap " + GUARD + "/pop_guard_info OnClick_Buy", "wait 0.2");
		Assert.Equal(2, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));
		Assert.Equal(300, DEF.Cash);
		Assert.StartsWith("[9BEE2A]LV.2", Play.Label(GUARD + "/pop_guard_info/pop/main/state"));

		// The basic look sets focus to −1 and brings back the default arm attachment.
		Play.Do("tap " + GUARD + " OnClick_SetBasicArmor");
		Assert.Equal(-1, DEF.gFocusArmor);
		Assert.Equal("Arm_L_Lower_1", Worn("hero_spine", "Arm_L_Lower_1"));
	}

	[Fact]
	public void ArmourUnlocksByItselfOnceItsStageIsPassed()
	{
		// No tap is made; the two-second wait alone lets the game notice the passed stage, raise
		// armour 0 to level 1 and name it in a popup.
		ToField(() => { DEF.gHeroMonsterKillCount = 752; DEF.gWeaponPlus[0] = 3000; });
		Play.Do("wait 2");
		Assert.Equal(1, DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, 0));
		Assert.Equal(GLOBAL.GetArmorName(0), Play.Label(FIELD + "/pop_open_armor/name"));
	}

	[Fact]
	public void HelmetsAreBoughtWithSoulOrRubyAndASetStoneCountsEveryPieceAsWorn()
	{
		ToField(() => { DEF.Soul = 600; DEF.Ruby = 100; DEF.Cash = 300; });
		Play.Do("tap " + FIELD + " OnClick_GoGuard", "tap " + GUARD + " OnClick_Tap2");
		TapRow<scroll_item_armor>("Scroll View2", 5, "OnClick_UP");
		// Helmet 5 costs 500 of the 600 soul, leaving 100, and is worn at once.
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal(1, DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 5));
		Assert.Equal(100, DEF.Soul);
		Assert.Equal(5, DEF.gFocusHelmet);

		// Helmet 12 lists 300 soul but also needs more ruby than the 100 held, so it is refused
		// and its level stays 0.
		TapRow<scroll_item_armor>("Scroll View2", 12, "OnClick_UP");
		Assert.Equal("300", Play.Label(GUARD + "/pop_confirm/pop/soul"));
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_ruby", Play.Label(POP + "/pop/text"));
		Assert.Equal(0, DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 12));

		Assert.False(DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 12));
		// The helmet stone costs all 300 gems and makes helmet 12 count as worn for the set check
		// without being owned.
		Play.Do("tap " + GUARD + " OnClick_BuyStoneHelmet", "tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal(1, DEF.gStoneHelmet);
		Assert.Equal(0, DEF.Cash);
		Assert.True(DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 12));
		Assert.True(Shown(GUARD + "/Scroll View2/item/button/text"));

		// With no gems left the armour stone is refused and gStoneArmor stays −1.
		Play.Do("tap " + GUARD + " OnClick_BuyStoneArmor", "tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_cash", Play.Label(POP + "/pop/text"));
		Assert.Equal(-1, DEF.gStoneArmor);
	}

	[Fact]
	public void ShirtsPantsAndSocksAreBoughtWithSoulAndWornOneOfEachSort()
	{
		ToField(() => { DEF.Soul = 1200; });
		Play.Do("tap " + FIELD + " OnClick_GoGuard", "tap " + GUARD + " OnClick_Tap3");
		// Row 1 takes 1000 of the 1200 soul; row 0 then costs more than the 200 left, so it is
		// refused and shirt 0 stays unowned (−1).
		TapRow<scroll_item_armor_else>("Scroll View3", 1, "OnClick_Buy");
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		TapRow<scroll_item_armor_else>("Scroll View3", 0, "OnClick_Buy");
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_soul", Play.Label(POP + "/pop/text"));
		Assert.Equal(200, DEF.Soul);
		Assert.Equal(1, DEF.gFocusShirt);
		Assert.Equal(-1, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 0));

		DEF.Soul = 1000;
		Play.Do("tap " + GUARD + " OnClick_Tap5");
		TapRow<scroll_item_armor_else>("Scroll View5", 0, "OnClick_Buy");
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		// Buying a sock sets its level to 0 and the sock focus, while the shirt focus stays 1:
		// each sort keeps its own worn item.
		Assert.Equal(0, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 0));
		Assert.Equal(0, DEF.gFocusSock);
		Assert.Equal(1, DEF.gFocusShirt);
		// Child 1 is the first real row; its button shows the worn-item text.
		Assert.Equal(GLOBAL.COSTUME_SET, GameObject.Find(GUARD + "/Scroll View5/Grid").transform.GetChild(1).Find("button/text").GetComponent<UILabel>().text);
	}

	[Fact]
	public void WingsNeedTheManagerAreBoughtWithRubyAndLevelledWithKnightSoulAndSoul()
	{
		ToField(() => { DEF.Ruby = 600; DEF.Soul = 3500; DEF.KnightSoul = 150; });
		Play.Do("tap " + FIELD + " OnClick_GoGuard", "tap " + GUARD + " OnClick_Tap6");
		// Without a manager the wing tab only shows an alert.
		Assert.Equal("alert/alert_need_manager", Play.Label(POP + "/pop/text"));
		DEF.gManagerLevel = 1;
		Play.Do("tap " + GUARD + " OnClick_Tap6");
		TapRow<scroll_item_wing>("Scroll View_wing", 0, "OnClick_Buy");
		Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
		Assert.Equal(1, DEF.gCostumeWing[0]);
		// The wing costs 500 of the 600 ruby, and level 1 raises the dungeon ticket maximum to 6.
		Assert.Equal(100, DEF.Ruby);
		Assert.Equal(6, DEF.DungeonTicketMax);

		TapRow<scroll_item_wing>("Scroll View_wing", 0, "OnClick_LevelUP");
		Assert.Equal("200", Play.Label(GUARD + "/pop_confirm_wing_up/pop/knight"));
		// Level 2 needs 200 knight soul, so 150 is refused; with 250 it takes 200 knight soul and
		// 3000 soul (3500 → 500), and the ticket maximum becomes 7.
		Play.Do("tap " + GUARD + "/pop_confirm_wing_up OnClick_Buy");
		Assert.Equal("alert/alert_less_knightsoul", Play.Label(POP + "/pop/text"));
		DEF.KnightSoul = 250;
		TapRow<scroll_item_wing>("Scroll View_wing", 0, "OnClick_LevelUP");
		Play.Do("tap " + GUARD + "/pop_confirm_wing_up OnClick_Buy");
		Assert.Equal(2, DEF.gCostumeWing[0]);
		Assert.Equal(500, DEF.Soul);
		Assert.Equal(50, DEF.KnightSoul);
		Assert.Equal("2/10", GameObject.Find(GUARD + "/Scroll View_wing/Grid").transform.GetChild(1).Find("count").GetComponent<UILabel>().text);
		Assert.Equal(7, DEF.DungeonTicketMax);
	}

	[Fact]
	public void ManagerWeaponsAreMadeWithSoulAndRubyAndTakenUpByTheManager()
	{
		ToField(() => { DEF.gManagerLevel = 1; DEF.Soul = 2500; DEF.Ruby = 100; });
		Play.Do("tap " + FIELD + " OnClick_GoGuard", "tap " + GUARD + " OnClick_Tap1_1");
		// Weapon 1 needs more than 100 ruby, so the confirm popup never opens.
		TapRow<scroll_item_armor_manager>("Scroll View1_1", 1, "OnClick_Button");
		Assert.Equal("alert/alert_less_ruby", Play.Label(POP + "/pop/text"));
		Assert.False(Shown(GUARD + "/pop_confirm_manager_weapon"));

		DEF.Ruby = 300;
		TapRow<scroll_item_armor_manager>("Scroll View1_1", 1, "OnClick_Button");
		Assert.Equal("2000", Play.Label(GUARD + "/pop_confirm_manager_weapon/pop/soul"));
		// The purchase takes 2000 soul and 200 ruby (2500 → 500, 300 → 100) and hands the weapon
		// to the manager, shown by the weapon2 attachment.
		Play.Do("tap " + GUARD + "/pop_confirm_manager_weapon OnClick_Buy");
		Assert.Equal(1, DEF.gManagerWeapon[1]);
		Assert.Equal(1, DEF.gFocusManager);
		Assert.Equal(500, DEF.Soul);
		Assert.Equal(100, DEF.Ruby);
		Assert.Equal("weapon2", Worn("manager_spine", "weapon"));

		TapRow<scroll_item_armor_manager>("Scroll View1_1", 0, "OnClick_Button");
		Play.Do("tap " + GUARD + "/pop_confirm_manager_weapon OnClick_Buy");
		Assert.Equal(0, DEF.gFocusManager);
		// An owned weapon is taken up again by its button alone, without a confirm purchase.
		TapRow<scroll_item_armor_manager>("Scroll View1_1", 1, "OnClick_Button");
		Assert.Equal(1, DEF.gFocusManager);
		Assert.Equal("weapon2", Worn("manager_spine", "weapon"));
	}

	[Fact]
	public void TheTimeGuardTakesTheServersClockAndCoversAPhoneWhoseClockWasChanged()
	{
		const string GUARD_TIME = "UI Root/Camera/MyCheckTimeCheat";
		Play.Restart();
		// The server clock runs one hour (3,600,000 ms) ahead, and the phone reports a changed
		// clock while the field loads.
		Play.Server.Ahead = 3600000L;
		AndroidJavaObject.ClockChanged = true;
		try { ToField(() => { }); }
		finally { Play.Server.Ahead = 0L; AndroidJavaObject.ClockChanged = false; }
		// The stored server time must be within about 100 seconds of one hour ahead of local UTC.
		Assert.InRange(DEF.gServerTime - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), 3500000L, 3700000L);
		Assert.True(Shown(GUARD_TIME + "/alert"));
		Assert.True(Shown(GUARD_TIME + "/loading"));

		// Restarting with both switches cleared, and waiting 12 seconds, hides the alert and
		// loading cover and brings server time back to within 100 seconds of local time.
		Play.Restart();
		Play.Do("wait 12");
		Assert.False(Shown(GUARD_TIME + "/alert"));
		Assert.False(Shown(GUARD_TIME + "/loading"));
		Assert.InRange(DEF.gServerTime - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), -100000L, 100000L);
	}

	[Fact]
	public void AnalyticsCallsReachTheirStandIns()
	{
		StringWriter tLog = new StringWriter();
		TextWriter tOut = Console.Out;
		// Console output is captured so the analytics lines can be searched; the original writer
		// is restored in finally.
		Console.SetOut(tLog);
		try
		{
			ToField(() => { DEF.Soul = 500; });
			Play.Do("tap " + FIELD + " OnClick_GoGuard", "tap " + GUARD + " OnClick_Tap4");
			// The first pants purchase, paid with soul, produces the retention line checked below.
			TapRow<scroll_item_armor_else>("Scroll View4", 0, "OnClick_Buy");
			Play.Do("tap " + GUARD + "/pop_confirm OnClick_Buy");
			Billing.Store.Paid = true;
			Play.Do("tap " + FIELD + " OnClick_GoShop", "tap UI Root/screen_game/page_shop OnClick_Cash_1000", "wait 1");
		}
		finally { Billing.Store.Paid = false; Console.SetOut(tOut); }
		string tText = tLog.ToString();
		foreach (string tCall in new[] { "[FB] ActivateApp", "[IGAW] startSession", "[IGAW] retention cash_costume_pants_0", "[Tapjoy] TrackEvent IAP 1_Dallor", "[FB] LogPurchase" })
		{
			// Only substrings are checked, so the order of the calls and any other output do not
			// matter.
			Assert.Contains(tCall, tText);
		}
	}

	[Fact]
	public void AKoreanPhoneShowsTheKoreanTextsAndAnyOtherTheEnglish()
	{
		foreach (string tLanguage in new[] { "Korean", "French" })
		{
			// The variable is cleared after each pass so that the next language, and later tests,
			// do not inherit it.
			Environment.SetEnvironmentVariable("GAME_LANGUAGE", tLanguage);
			try { Speaks(tLanguage == "Korean"); }
			finally { Environment.SetEnvironmentVariable("GAME_LANGUAGE", null); }
		}
	}

	/// <summary>
	/// Asserts the intro title, a confirm title and the current language for Korean or English; any
	/// language other than Korean is expected to fall back to English.
	/// </summary>
	static void Speaks(bool nKorean)
	{
		ToField(() => { DEF.Soul = 600; });
		Assert.Equal(nKorean ? "매니저를 찾습니다" : "Find the manager", Play.Label("UI Root/Camera/screen_intro/intro/title/title2"));
		Play.Do("tap " + FIELD + " OnClick_GoGuard", "tap " + GUARD + " OnClick_Tap3");
		TapRow<scroll_item_armor_else>("Scroll View3", 0, "OnClick_Buy");
		Assert.Equal(nKorean ? "구매하시겠습니까?" : "Would you like to buy?", Play.Label(GUARD + "/pop_confirm/pop/title"));
		Assert.Equal(nKorean ? "Korean" : "English", I2.Loc.LocalizationManager.CurrentLanguage);

		// Labels and images the scene tags for the language take it when they load.
		GameObject tScene = GameObject.Find("UI Root/Camera/language_test");
		tScene.GetComponent<GLOBAL_GET>().Tag = GLOBAL.TAG.TITLE_SETTING;
		tScene.GetComponent<ug_image_global>().m_SpriteName = "title_0";
		// The copy runs its load-time setup, which fills the tagged label and picks the sprite:
		// Korean keeps title_0 and English adds the _en suffix.
		GameObject tLoaded = UnityEngine.Object.Instantiate(tScene);
		Assert.Equal(nKorean ? "설정" : "Settings", tLoaded.GetComponent<UILabel>().text);
		Assert.Equal(nKorean ? "title_0" : "title_0_en", tLoaded.GetComponent<UISprite>().spriteName);
	}
}

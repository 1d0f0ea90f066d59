/*
 * Xunit tests for the hero weapon list, the upgrade page with its skills, bonuses, necklaces and
 * draws, the village shops and the managers, all driven through Play. Most tests start with
 * Play.ToField and a lambda seeding DEF, then mix Play.Do tap and wait steps with direct calls on
 * row components such as OnClick_Ready, which run at once with no wait. Row picks a cloned list
 * row past the template, Press holds a button by sending OnPress true, waiting and sending false,
 * and Alert gives the shared popup's text or "" when it is hidden. Assertions read DEF's static
 * fields, labels and active flags; one test saves and restarts, and one starts from a new phone
 * through the story and tutorial.
 */
using UnityEngine;
using Xunit;

// Hero, upgrades and village, played through the host's loop.
public class HeroVillageTests
{
	const string HERO = "UI Root/screen_game/page_hero";
	const string UP = "UI Root/screen_game/page_upgrade";
	const string VIL = "UI Root/screen_game/page_village";
	const string POP = "UI Root/Camera/pop";

	// Row nIndex of a cloned list (the template is the grid's first child).
	static Transform Row(string nGrid, int nIndex)
	{
		// Row 0 is child 1, so Row(grid, 10) is child 11.
		return GameObject.Find(nGrid).transform.GetChild(nIndex + 1);
	}

	/// <summary>
	/// Holds a button: SendMessage calls OnPress on the button's object, nSeconds of play pass
	/// while it is held, then the release is sent and 0.1 seconds more run, so the release frame is
	/// handled before the caller asserts.
	/// </summary>
	static void Press(Component nButton, float nSeconds)
	{
		nButton.SendMessage("OnPress", true);
		Play.Do("wait " + nSeconds);
		nButton.SendMessage("OnPress", false);
		Play.Do("wait 0.1");
	}

	static string Alert()
	{
		// Checks only the popup root's own flag; when it is off, "" comes back so text left from
		// an earlier alert cannot match.
		return GameObject.Find(POP).activeSelf ? Play.Label(POP + "/pop/text") : "";
	}

	static bool Shown(string nPath)
	{
		// Hidden if it or any parent is inactive.
		return GameObject.Find(nPath).activeInHierarchy;
	}

	[Fact]
	public void JewelsUnlockTheNextTierAndAShortfallOrTheRankingLockSpendsNothing()
	{
		// gWeaponLock[1] at 10 is the necklace lock, read back below as
		// GetHeroWeaponLock(NECKLESS) == 10; weapon 1 is also at plus 10.
		Play.ToField(() => { DEF.gEventIndex = 2; DEF.gWeaponPlus[1] = DEF.gWeaponLock[1] = 10; });
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoHero");
		// Kills drop jewels, so the counts are set just before each tap.
		scroll_item_weapon tSword = Row(HERO + "/scroll_1/Grid", 0).GetComponent<scroll_item_weapon>();
		DEF.gJewel[0] = 1499;
		tSword.OnClick_Ready();
		Assert.True(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) == 0 && DEF.gJewel[0] == 1499);
		// 1499 jewels were refused with nothing spent; 1600 unlocks and leaves 100, so the unlock
		// costs 1500.
		DEF.gJewel[0] = 1600;
		tSword.OnClick_Ready();
		Assert.True(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) == 1 && DEF.gJewel[0] == 100);
		Play.Do("wait 0.1");
		// The unlocked row's gold price, 1.58A, the same as the popup price in the next test,
		// where 2000 gold pays it and leaves 420, i.e. 1580.
		Assert.Equal("1.58A", Play.Label(HERO + "/scroll_1/Grid/item(Clone)/button/coin"));
		// Necklace 11 waits for the first ranking item; the popup says so and no jewel is spent.
		Play.Do("tap " + HERO + " OnClick_Tap_Neckless");
		DEF.gJewel[0] = 100000;
		// Row 10 is the eleventh necklace, the one past lock 10.
		Row(HERO + "/scroll_2/Grid", 10).GetComponent<scroll_item_weapon>().OnClick_Ready();
		Assert.True(Shown(HERO + "/pop_neckless_yet") && DEF.GetHeroWeaponLock(DEF.WEAPON.NECKLESS) == 10 && DEF.gJewel[0] == 100000);
		// At the item level its lock names (LV.1), the row shows its jewels and takes them.
		DEF.gRankingItem[0] = 1;
		// Every jewel kind is set high so no shortfall can block the unlock.
		for (int i = 0; i < DEF.gJewel.Length; i++) DEF.gJewel[i] = 1000000000;
		Play.Do("tap " + HERO + " OnClick_Tap_Neckless");
		Row(HERO + "/scroll_2/Grid", 10).GetComponent<scroll_item_weapon>().OnClick_Ready();
		Assert.Equal(11, DEF.GetHeroWeaponLock(DEF.WEAPON.NECKLESS));
	}

	[Fact]
	public void GoldUpgradesThroughThePopupOrDirectlyBelowTheBestAndTheLookIsChosenFromReachedSwords()
	{
		// 1579 gold, one short of the 1580 the upgrade takes (2000 - 420 below), so the popup
		// stays shut.
		Play.ToField(() => { DEF.gEventIndex = 2; DEF.gWeaponLock[0] = 1; DEF.Coin = 1579; });
		string tRow = HERO + "/scroll_1/Grid/item(Clone)";
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoHero", "tap " + tRow + " OnClick_UpgradePOP");
		Assert.False(Shown(HERO + "/pop_weapon_upgrade"));
		DEF.Coin = 2000;
		Play.Do("tap " + tRow + " OnClick_UpgradePOP", "wait 1");
		Assert.Equal("1.58A", Play.Label(HERO + "/pop_weapon_upgrade/pop/coin"));
		// The change line reads LV.2 though GetHeroWeaponPlus reads 1 once the popup closes.
		Play.Do("tap " + HERO + "/pop_weapon_upgrade OnClick_UpgradeCoin", "wait 5");
		Assert.Equal("LV.2", Play.Label(HERO + "/pop_weapon_upgrade/pop/change/item_change/plus"));
		// OK tapped twice before the popup closes: one level for the one payment.
		Play.Do("tap " + HERO + "/pop_weapon_upgrade OnClick_Close", "tap " + HERO + "/pop_weapon_upgrade OnClick_Close", "wait 1");
		Assert.True(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) == 1 && DEF.gBestSword == 1 && page_hero.gSword == 1 && DEF.Coin == 420);
		Assert.False(Shown(HERO + "/pop_weapon_upgrade"));
		// Below the best level already reached, the row upgrades at once, without the popup.
		DEF.gWeaponLock[0] = 2; DEF.gBestSword = 50; DEF.Coin = 1000000;
		Row(HERO + "/scroll_1/Grid", 1).GetComponent<scroll_item_weapon>().OnClick_UpgradePOP();
		Assert.True(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) == 2 && !Shown(HERO + "/pop_weapon_upgrade"));
		// Row 3 is past the reached swords, so choosing it leaves the look at 2; row 0 then sets
		// it to 0 and shows that row's focus marker.
		Row(HERO + "/scroll_1/Grid", 3).GetComponent<scroll_item_weapon>().OnClick_ChangeSword();
		Assert.Equal(2, page_hero.gSword);
		Row(HERO + "/scroll_1/Grid", 0).GetComponent<scroll_item_weapon>().OnClick_ChangeSword();
		Assert.True(page_hero.gSword == 0 && Row(HERO + "/scroll_1/Grid", 0).Find("focus").gameObject.activeSelf);
	}

	[Fact]
	public void TheManagersAutoUpgradeRunsUpToTheBestSwordAndStaysOnAfterARestart()
	{
		// Best sword 3, plenty of gold and of the first three jewel kinds; without a manager the
		// auto button only alerts.
		Play.ToField(() => { DEF.gEventIndex = 2; DEF.gBestSword = 3; DEF.Coin = 1000000;
			DEF.gJewel[0] = DEF.gJewel[1] = DEF.gJewel[2] = 100000; });
		Play.Do("tap " + HERO + " OnClick_AutoOff");
		Assert.Equal("alert/alert_need_manager", Alert());
		DEF.gManagerLevel = 1;
		// With a manager, confirming auto brings both plus and lock to gBestSword, 3, within 2
		// seconds of play.
		Play.Do("tap " + POP + " OnClick_Close", "tap " + HERO + " OnClick_AutoOff", "tap " + HERO + " OnClick_AutoOK", "wait 2");
		Assert.True(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) == 3 && DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) == 3);
		// Saved before Restart so the restarted game loads the auto setting; the 12-second wait
		// lets it start up before the on button is checked.
		DEF.SAVE();
		Play.Restart();
		Play.Do("wait 12");
		Assert.True(GameObject.Find(HERO + "/list_auto/button_on").activeSelf);
		// OnClick_AutoOn turns auto off again: gAutoWeapon reads 0.
		Play.Do("tap " + HERO + " OnClick_AutoOn");
		Assert.Equal(0, DEF.gAutoWeapon);
	}

	[Fact]
	public void SkillsTakeGemsThroughTheConfirmAndBonusesTakeEmblemsByTapOrHold()
	{
		// 450 gems and 250 emblems. Skill row 0 costs 100 (450 to 350), and its next level is
		// refused with 350, so it costs more.
		Play.ToField(() => { DEF.gEventIndex = 7; DEF.Cash = 450; DEF.Emble = 250; });
		string tGrid = UP + "/in_page_upgrade/Scroll View/Grid";
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoUpgrade", "tap " + tGrid + "/item(Clone) OnClick_Open", "tap UI Root/Camera/pop_confirm OnClick_Buy");
		Assert.True(DEF.getHeroUpgrade(0) == 1 && DEF.Cash == 350);
		Play.Do("tap " + tGrid + "/item(Clone) OnClick_Open", "tap UI Root/Camera/pop_confirm OnClick_Buy");
		Assert.True(DEF.getHeroUpgrade(0) == 1 && DEF.Cash == 350 && Alert() == "alert/alert_less_cash");
		// Bonus row 5 takes 100 emblems for level 1 (250 to 150); the second tap is refused with
		// 150 left.
		scroll_item_upgrade tBonus = Row(tGrid, 5).GetComponent<scroll_item_upgrade>();
		tBonus.OnClick_Open();
		tBonus.OnClick_Open();
		Assert.True(DEF.getHeroUpgrade(5) == 1 && DEF.Emble == 150 && Alert() == "alert/alert_less_emble");
		// The scene's hold button on the row: levels up until the emblems run out.
		DEF.Emble = 100000;
		Press(tBonus.transform.Find("bt_up").Find("touch").GetComponent<emble_up_button>(), 2f);
		// From 100000, 2 seconds of holding reach level 44 and leave 1100, so 98900 went on levels
		// 2 to 44.
		Assert.True(DEF.getHeroUpgrade(5) == 44 && DEF.Emble == 1100);
		// A step down then up leaves the step title at + LV.10.
		Play.Do("tap " + UP + "/in_page_upgrade OnClick_OnClick_LevelStepDown", "tap " + UP + "/in_page_upgrade OnClick_OnClick_LevelStepUP");
		Assert.Equal("+ LV.10", Play.Label(UP + "/in_page_upgrade/Scroll View/setting/title"));
	}

	[Fact]
	public void TwoNecklacesMergeForGemsAndTheBagOpensPastStage500()
	{
		// Two level-0 PET_ATT necklaces, 99 gems and best stage 100: the bag is locked and its buy
		// button hidden.
		DEF_Balancing_Emble.HONOR_EMBLE tAtt = DEF_Balancing_Emble.HONOR_EMBLE.PET_ATT;
		Play.ToField(() => { DEF.gEventIndex = 7; DEF.Cash = 99; DEF.gNewBestStage = 100;
			DEF_Balancing_Emble.EmbleNacklaceADD(tAtt, 0); DEF_Balancing_Emble.EmbleNacklaceADD(tAtt, 0); });
		string tNack = UP + "/pop_nacklace";
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoUpgrade", "tap " + UP + " OnClick_Tap2");
		Assert.True(Shown(tNack + "/Scroll View/bag/lock") && !Shown(tNack + "/Scroll View/bag/button_buy"));
		Play.Do("tap " + tNack + "/Scroll View/Grid/9999 OnClick_LevelUP", "tap " + tNack + "/pop_emble_levelup OnClick_LevelUP");
		// Merging with 99 gems is refused; both level-0 necklaces remain.
		Assert.True(Alert() == "alert/alert_less_cash" && DEF_Balancing_Emble.EmbleNacklaceLevelCount(tAtt, 0) == 2);
		// With 1100 gems and stage 501 the merge takes 100 (1100 to 1000); slot 0 becomes level 1
		// and slot 1 reads -1 once its necklace is used up.
		DEF.Cash = 1100; DEF.gNewBestStage = 501;
		Play.Do("tap " + tNack + "/pop_emble_levelup OnClick_LevelUP");
		Assert.True(DEF.Cash == 1000 && DEF_Balancing_Emble.EmbleNacklace(tAtt)[0] == 1 && DEF_Balancing_Emble.EmbleNacklace(tAtt)[1] == -1);
		// PET_ATT's value stays 0 until the bag is bought; the bag then takes the last 1000 gems
		// and the value becomes 2.
		Assert.Equal(0, DEF_Balancing_Emble.getHonorEmbleNowValue(tAtt));
		Play.Do("tap " + tNack + " OpenBagBuy", "tap " + tNack + "/pop_emble_bag OnClick_Buy");
		Assert.True(DEF.Cash == 0 && DEF.gEmbleBag[0] == 1 && DEF_Balancing_Emble.getHonorEmbleNowValue(tAtt) == 2);
		Assert.Equal("LV.2", Play.Label(tNack + "/Scroll View/bag/after_buy/level"));
	}

	[Fact]
	public void DrawsCostMoreInTheServerDayWindowAndItsEndResetsThePrice()
	{
		// 350 draw stones. The first draw takes 100 (350 to 250) and starts the day window, with
		// gDimentionTime after the server time.
		Play.ToField(() => { DEF.gEventIndex = 7; DEF.Dimention = 350; });
		string tDim = UP + "/pop_dimention";
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoUpgrade", "tap " + UP + " OnClick_Tap3", "tap " + tDim + " OpenResult");
		Assert.True(DEF.Dimention == 250 && DEF.gDimentionCount == 1 && DEF.gDimentionTime > DEF.gServerTime && Shown(tDim + "/pop_result"));
		// The second draw in the window takes 200 (250 to 50); the third is refused with 50, so
		// the count stays 2 and the draws across gDimention total 2.
		Play.Do("wait 3", "tap " + tDim + " CloseResult", "tap " + tDim + " OpenResult", "wait 3", "tap " + tDim + " CloseResult", "tap " + tDim + " OpenResult");
		Assert.True(DEF.Dimention == 50 && DEF.gDimentionCount == 2 && Alert() == "alert/alert_less_dimention");
		int tDrawn = 0;
		foreach (int tCount in DEF.gDimention) tDrawn += tCount;
		Assert.Equal(2, tDrawn);
		// Ends the window 1000 ms before server time: the next frame clears count and time, and
		// the price label returns to 100.
		DEF.gDimentionTime = DEF.gServerTime - 1000;
		Play.Do("wait 0.1");
		Assert.True(DEF.gDimentionCount == 0 && DEF.gDimentionTime == 0);
		Assert.Equal("100", Play.Label(tDim + "/button/dimention"));
	}

	[Fact]
	public void TenTapsOnTheFirstVisitBuildTheVillage()
	{
		// A fresh install: 12 seconds to start, thirty Next taps through the story at 1.1 seconds
		// each, then the intro and five tutorial steps before the village's open screen shows.
		Play.NewPhone();
		Play.Do("wait 12");
		for (int i = 0; i < 30; i++) Play.Do("tap UI Root/Camera/Story OnClick_Next", "wait 1.1");
		Play.Do("wait 10", "tap UI Root/Camera/screen_intro OnClick_Start", "wait 6");
		for (int i = 0; i < 5; i++) Play.Do("tap UI Root/Camera/Tutorial OnClick_Next");
		Play.Do("wait 6");
		Assert.True(Shown(VIL + "/open"));
		// Ten quick taps leave the shop at level 0; one more and a 4-second wait build level 1 and
		// close the open screen.
		for (int i = 0; i < 10; i++) Play.Do("tap " + VIL + " OnClick_MakeVillage");
		Assert.Equal(0, DEF.VillageBuildingLevel(0));
		Play.Do("tap " + VIL + " OnClick_MakeVillage", "wait 4");
		Assert.True(DEF.VillageBuildingLevel(0) == 1 && !Shown(VIL + "/open"));
		// The first row's label puts the level and the shop name on two lines.
		Assert.Equal("LV.1\nHot Milk", Play.Label(VIL + "/scroll/Grid/item(Clone)/name"));
	}

	[Fact]
	public void ShopsUpgradeForGoldByTapOrAutoAndPayWhenTheirTimerEnds()
	{
		// 53 gold: a short press is refused, nothing spent and no timer started.
		Play.ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.Coin = 53; });
		village_up_button tTouch = Row(VIL + "/scroll/Grid", 0).Find("button").Find("touch").GetComponent<village_up_button>();
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoVillage");
		Press(tTouch, 0.1f);
		Assert.True(DEF.VillageBuildingLevel(0) == 1 && DEF.Coin == 53 && DEF.GetBuildingTime(0) == 0);
		DEF.Coin = 1000;
		// With 1000 the press buys level 2 for 54 (1000 to 946), one more than the 53 refused, and
		// starts the timer.
		Press(tTouch, 0.1f);
		Assert.True(DEF.VillageBuildingLevel(0) == 2 && DEF.Coin == 946 && DEF.GetBuildingTime(0) > 0);
		// The timer runs on the phone's clock: one sale when it ends, then it starts again.
		DEF.SetBuildingTime(0, DEF.GetSystemTime() - 30000000L);
		Play.Do("wait 0.1");
		Assert.True(DEF.Coin == 986 && DEF.GetSystemTime() - DEF.GetBuildingTime(0) < 10000000L);
		// Holding shows the auto button; auto then buys a level each frame while the gold lasts.
		Press(tTouch, 1f);
		// After a second of auto the shop is past level 5 and the gold left is below the next
		// level's price.
		Play.Do("tap " + VIL + "/scroll/Grid/item(Clone)/button/touch OnClick_Auto", "wait 1");
		Assert.True(DEF.VillageBuildingLevel(0) > 5 && DEF.Coin < DEF_Balancing_Village.getVillage_UpgradeGold(0, DEF.VillageBuildingLevel(0)));
		Play.Do("tap " + VIL + "/scroll/Grid/item(Clone)/button/touch OnClick_AutoOff");
		// With auto off, 100000 gold and half a second of play buy no level.
		int tLevel = DEF.VillageBuildingLevel(0);
		DEF.Coin = 100000;
		Play.Do("wait 0.5");
		Assert.Equal(tLevel, DEF.VillageBuildingLevel(0));
	}

	[Fact]
	public void ManagersAreHiredInTurnForGoldOrGemsAndStartTheirShop()
	{
		// 499 gold and 199 gems, each one short of a hire.
		Play.ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.Coin = 499; DEF.Cash = 199; });
		string tMan = VIL + "/pop_village_manager";
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoVillage", "tap " + VIL + " OnClick_Manager", "wait 0.3", "tap " + tMan + " OnClick_Buy_Gold", "wait 0.3");
		Assert.True(DEF.gVillageManager == 0 && DEF.Coin == 499 && Shown(tMan));
		// 500 gold hires the first manager (500 to 0) and starts shop 0's timer.
		DEF.Coin = 500;
		Play.Do("tap " + tMan + " OnClick_Buy_Gold", "wait 0.3");
		Assert.True(DEF.gVillageManager == 1 && DEF.Coin == 0 && DEF.GetBuildingTime(0) > 0);
		Assert.Equal("LV.2", Play.Label(tMan + "/pop/level"));
		// The gem hire needs 200: 199 is refused with the alert, and 200 then hires the second
		// (200 to 0).
		Play.Do("tap " + tMan + " OnClick_Buy_Cash", "wait 0.3");
		Assert.True(DEF.gVillageManager == 1 && Alert() == "alert/alert_less_cash");
		DEF.Cash = 200;
		Play.Do("tap " + POP + " OnClick_Close", "tap " + tMan + " OnClick_Buy_Cash", "wait 0.3");
		Assert.True(DEF.gVillageManager == 2 && DEF.Cash == 0);
		Assert.Equal("2[ffffff] / 1", Play.Label(VIL + "/manager/level"));
	}

	[Fact]
	public void GemsFinishARunningShopTimerForOneSale()
	{
		// 9 gems. Without a running timer, SaveOnce opens no popup.
		Play.ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.Cash = 9; });
		string tCash = VIL + "/pop_village_cash";
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoVillage", "tap " + VIL + " OnClick_SaveOnce 0");
		Assert.False(Shown(tCash));
		// OnClick_Once starts the timer; the popup then opens, prices the finish at 10 gems and
		// refuses 9.
		Play.Do("tap " + VIL + "/scroll/Grid/item(Clone) OnClick_Once", "tap " + VIL + " OnClick_SaveOnce 0", "tap " + tCash + " OnClick_Buy", "wait 0.3");
		Assert.True(Shown(tCash) && DEF.Cash == 9 && DEF.Coin == 0);
		Assert.Equal("10", Play.Label(tCash + "/pop/cash"));
		// 10 gems finish it: the popup closes, Coin gets one 20-gold sale and the timer restarts
		// later than tStart.
		DEF.Cash = 10;
		long tStart = DEF.GetBuildingTime(0);
		Play.Do("tap " + tCash + " OnClick_Buy", "wait 0.3");
		Assert.True(!Shown(tCash) && DEF.Cash == 0 && DEF.Coin == 20 && DEF.GetBuildingTime(0) > tStart);
	}

	[Fact]
	public void TheManagerJoinsOnlyWhenTheThreeGoalsAreMetAndOpensTheManagerFeatures()
	{
		// Ten rebirths, best stage 500 and best sword 39; the manager popup lists the stage goal
		// as 500/500 yet keeps OK hidden, so the goal needs a stage above 500.
		Play.ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.gEventIndex = 7; DEF.gResetCount = 10; DEF.gNewBestStage = 500; DEF.gBestSword = 39; });
		string tMan = "UI Root/screen_game/pop_manager/pop";
		Play.Do("tap UI Root/screen_game/pop_manager Open");
		Assert.True(!Shown(tMan + "/ok") && Shown(tMan + "/close") && Play.Label(tMan + "/item2/count") == "500/500");
		// Guard tab 6 without a manager only alerts.
		Play.Do("tap UI Root/screen_game/pop_manager Close", "tap UI Root/screen_game/page_field OnClick_GoGuard", "tap UI Root/screen_game/page_guard OnClick_Tap6");
		Assert.Equal("alert/alert_need_manager", Alert());
		// Stage 501, with nothing else changed, brings up OK.
		DEF.gNewBestStage = 501;
		Play.Do("tap " + POP + " OnClick_Close", "tap UI Root/screen_game/pop_manager Open");
		Assert.True(Shown(tMan + "/ok") && !Shown(tMan + "/close"));
		// Clearing joins the manager at level 1, ends the tutorial after its close tap and shows
		// the manager on the field.
		Play.Do("tap UI Root/screen_game/pop_manager OnClick_Clear", "tap UI Root/Camera/Tutorial OnClick_Close", "wait 1");
		Assert.True(DEF.gManagerLevel == 1 && DEF.gTutorial == Tutorial.END && Shown("UI Root/field/manager_spine"));
		// With the manager, guard tab 6 no longer alerts and the hero page's auto popup opens.
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoGuard", "tap UI Root/screen_game/page_guard OnClick_Tap6", "tap " + HERO + " OnClick_AutoOff");
		Assert.True(!GameObject.Find(POP).activeSelf && GameObject.Find(HERO + "/pop_auto").activeSelf);
	}
}

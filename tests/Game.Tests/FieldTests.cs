/*
 * Plays the field screen through Play. Each test builds a save with ToField, lets game time pass
 * or calls handlers by their scene path with Play.Do, and then checks the game's statics in DEF
 * and the text of UILabels. Every ToField uses a new data folder and restarts the game, so no two
 * tests share a save. The tests run one at a time because the game's statics are global and Play
 * resets them between runs. Expected values are worked out from each test's setup numbers, with
 * five kills to a stage.
 */
using System;
using UnityEngine;
using Xunit;

// The field: the idle fight, drops, boosts, blessings, stat popups and the bank.
public class FieldTests
{
	/// <summary>
	/// Scene paths in the form GameObject.Find takes them; the popups sit beside the field page
	/// under screen_game.
	/// </summary>
	const string FIELD = "UI Root/screen_game/page_field";
	const string SKILL = "UI Root/screen_game/pop_skill";
	const string BLESS = "UI Root/screen_game/pop_skill_passive";
	const string BANK = "UI Root/screen_game/pop_bank";

	/// <summary>
	/// Looked up on every use rather than held, because ToField restarts the game between one use
	/// and the next.
	/// </summary>
	static page_field Field { get { return GameObject.Find(FIELD).GetComponent<page_field>(); } }
	/// <summary>
	/// activeInHierarchy is true only when the object and all of its parents are active, so a child
	/// of a closed popup counts as hidden.
	/// </summary>
	static bool Shown(string nPath) { return GameObject.Find(nPath).activeInHierarchy; }
	/// <summary>
	/// The machine's clock in Unix milliseconds, used as the save's gServerTime in the bank tests.
	/// </summary>
	static long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); } }

	[Fact]
	public void IdleFightClearsStagesDropsGoldJewelsAChestAndSavesBeforeTheBossOfStageNine()
	{
		// 43 kills is stage 9 (43 / 5 + 1), and the 44th kill is that stage's fifth monster, its
		// boss.
		Play.ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.gWeaponPlus[0] = 10; DEF.gHeroMonsterKillCount = 43; });
		Play.Do("wait 20");
		// After 20 seconds of play the hero is past stage 11, and the stage label follows
		// DEF.STAGE.
		Assert.True(DEF.STAGE >= 11 && DEF.gBestStage >= 11);
		Assert.Equal(DEF.STAGE.ToString(), Play.Label(FIELD + "/ui/stage_level/now"));
		Assert.True(DEF.Coin > 0 && DEF.getJewelTotal > 0);
		Assert.Equal(1, DEF.GetTreasureCount);
		// LOAD_DATA reads the save back over the live values, so the count checked next is the
		// saved one: 44, saved before that boss, not the running count.
		DEF.LOAD_DATA();
		Assert.Equal(44, DEF.gHeroMonsterKillCount);
	}

	[Fact]
	public void TheFifthMonsterIsABossWithThreeTimesTheHP()
	{
		// With four kills made, the next monster is the fifth, whose max HP is three times the
		// base monster HP.
		Play.ToField(() => DEF.gHeroMonsterKillCount = 4);
		Assert.Equal(4, DEF.gHeroMonsterKillCount);
		Assert.Equal(DEF_Balancing_Monster.getMonsterHP * 3, Field.MonsterMaxHP);
		// Below max because the fight has already started during ToField's wait in the field.
		Assert.True(Field.MonsterHP < Field.MonsterMaxHP);

		// From stage 19 to 20 the HP grows by stage 19's step, as counting every stage from the start does.
		DEF.gHeroMonsterKillCount = 90;
		// Set to -1 before reading, so that getMonsterHP is taken for the kill count just set; 90
		// kills is stage 19 and 95 kills is stage 20.
		DEF_Balancing_Monster.m_Stage = -1;
		Assert.True(DEF_Balancing_Monster.getMonsterHP > 0);
		DEF.gHeroMonsterKillCount = 95;
		// Read before m_Stage is cleared again. Only the read after the clear is compared as stage
		// 20's HP, which must lie between tStep and tStep + 1.
		ScottGarland.BigInteger tStep = DEF_Balancing_Monster.getMonsterHP;
		DEF_Balancing_Monster.m_Stage = -1;
		Assert.True(tStep <= DEF_Balancing_Monster.getMonsterHP && DEF_Balancing_Monster.getMonsterHP <= tStep + 1);
	}

	[Fact]
	public void KnightSoulsComeOnTenthHitsFromStage500UntilTheRebirthCap()
	{
		// 52000 kills is stage 10401 (52000 / 5 + 1), far past stage 500.
		Play.ToField(() => { DEF.gManagerLevel = 1; DEF.gWeaponPlus[1] = 15; DEF.gHeroMonsterKillCount = 52000; });
		Play.Do("wait 8");
		// Each soul gained is also counted in gKnightOnceCount, so the two are equal.
		Assert.True(DEF.KnightSoul >= 1 && DEF.KnightSoul == DEF.gKnightOnceCount);
		// The same setup on a new phone, but with gKnightOnceCount already at 100, so no soul may
		// come.
		Play.ToField(() => { DEF.gManagerLevel = 1; DEF.gWeaponPlus[1] = 15; DEF.gHeroMonsterKillCount = 52000; DEF.gKnightOnceCount = 100; });
		Play.Do("wait 8");
		Assert.Equal(0, DEF.KnightSoul);
	}

	[Fact]
	public void AServerStopHoldsTheFight()
	{
		// The server reports a stop. The finally clears it even if ToField or Do throws, because
		// Play.Server is shared with every later test.
		Play.Server.Maintenance = "09:00";
		try
		{
			Play.ToField(() => DEF.gWeaponPlus[0] = 10);
			Play.Do("wait 10");
		}
		finally { Play.Server.Maintenance = null; }
		// Checked after the finally: the game keeps the stop state and its time label once it has
		// shown them.
		Assert.True(MyCheckTimeCheat.SERVERSTOP);
		Assert.Equal("09:00", Play.Label("UI Root/Camera/MyCheckTimeCheat/stop/time"));
		// No kill and full monster HP mean that the fight never ran during the ten seconds.
		Assert.Equal(0, DEF.gHeroMonsterKillCount);
		Assert.Equal(Field.MonsterMaxHP, Field.MonsterHP);
	}

	[Fact]
	public void TappingTheFieldCollectsAGemCoinAndAChestUnlessTheStorageIsFull()
	{
		// All four chest slots hold 2, so the chest storage starts full.
		Play.ToField(() => { for (int i = 0; i < 4; i++) DEF.gTreasure[i] = 2; });
		// Puts a gem coin on the field so that the tap below can collect it.
		GameObject.Find("UI Root/field/effect_cash(Clone)").GetComponent<effect_coin>().Make(new Vector3(5.7f, 0.38f, 0), 0);
		Play.Do("tap " + FIELD + " OnClick_GetCash", "wait 1");
		Assert.Equal(1, DEF.Cash);
		GameObject.Find("UI Root/field/effect_treasure").GetComponent<effect_treasure>().Make();
		Play.Do("tap " + FIELD + " OnClick_GetCash");
		// With the storage full, the tap shows an alert instead of storing the chest.
		Assert.True(Shown(FIELD + "/pop_treasure/alert"));
		Play.Do("tap " + FIELD + "/pop_treasure OnClick_AlertRemove", "tap " + FIELD + "/pop_treasure OnClick_Close", "wait 1");
		// Still four after the popup is closed, so the refused chest was not added.
		Assert.Equal(4, DEF.GetTreasureCount);
		// Emptying slot 0 lets the next chest in. It lands in that slot, so the count stays four.
		DEF.gTreasure[0] = 0;
		GameObject.Find("UI Root/field/effect_treasure").GetComponent<effect_treasure>().Make();
		Play.Do("tap " + FIELD + " OnClick_GetCash", "wait 1");
		Assert.Equal(4, DEF.GetTreasureCount);
		Assert.NotEqual(0, DEF.gTreasure[0]);
	}

	[Fact]
	public void TheFieldGiftDropsEveryThreeMinutesAndPaysGemsOrJewels()
	{
		Play.ToField();
		// Together with ToField's 18 seconds of waits (12 + 6), this carries play past 180
		// seconds, the three minutes for the gift to drop.
		Play.Do("wait 176");
		Assert.True(Shown(FIELD + "/field/field_gift/gift/touch"));
		int tCash = DEF.Cash;
		Play.Do("tap " + FIELD + "/field/field_gift OnClick_Get");
		Assert.Equal(1, DEF.gAver3Min);
		// Either branch passes: the cash icon with exactly 15 more gems, or the jewel icon.
		Assert.True(Shown(FIELD + "/field/field_gift/cash") && DEF.Cash == tCash + 15 || Shown(FIELD + "/field/field_gift/jewel"));
	}

	[Fact]
	public void BoostsCostGemsOrAVideoAndTheirIconsRunOut()
	{
		// 105 gems are short of the 60-minute boost but cover the 10-minute one, which costs 100
		// (105 - 100 = 5).
		Play.ToField(() => DEF.Cash = 105);
		Play.Do("tap " + SKILL + " Open", "tap " + SKILL + " OnClick_Use_60");
		Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
		Assert.Equal(105, DEF.Cash);
		Play.Do("tap UI Root/Camera/pop OnClick_Close", "tap " + SKILL + " OnClick_Use_10", "wait 1");
		Assert.Equal(5, DEF.Cash);
		Assert.StartsWith(GLOBAL.SKILL_DESC_SPEED, Play.Label(SKILL + "/pop/icon(Clone)/text"));
		Assert.Equal("00:10:00", Play.Label(SKILL + "/pop/icon(Clone)/time"));
		Assert.True(Shown(FIELD + "/ui/skill/icon1/gage"));
		// 10,000,000 ticks make one second, so this moves the boost's stored time 601 seconds
		// back, one past the 600 shown. After a wait of just over a second the gage is gone and
		// the time reads "-".
		DEF.gSPDTime -= 601 * 10000000L;
		Play.Do("wait 1.1");
		Assert.False(Shown(FIELD + "/ui/skill/icon1/gage"));
		Assert.Equal("-", Play.Label(SKILL + "/pop/icon(Clone)/time"));
		// The free use starts the speed boost again without gems, and its button then waits ten
		// minutes.
		Play.Do("tap " + SKILL + " OnClick_Free", "wait 0.1");
		Assert.Equal("00:10:00", Play.Label(SKILL + "/pop/button_buy_free/wait_time"));
		Assert.True(Datamanager.SkillUse(Datamanager.SKILL.SPEED) && DEF.Cash == 5);
	}

	[Fact]
	public void TheBoostPackageStartsAllFourBoostsOnlyWhenPaid()
	{
		Play.ToField();
		// With Billing.Store.Paid false the purchase does not go through, so no boost starts.
		Play.Do("tap " + SKILL + " Open", "tap " + SKILL + " OnClick_Buy", "wait 1");
		Assert.False(Datamanager.SkillUse(Datamanager.SKILL.ATT));
		// Paid is put back in the finally so that later tests do not buy by accident.
		Billing.Store.Paid = true;
		try { Play.Do("tap " + SKILL + " OnClick_CloseNetwork", "tap " + SKILL + " OnClick_Buy", "wait 2"); }
		finally { Billing.Store.Paid = false; }
		Assert.True(Shown(SKILL + "/network/finish"));
		// Every SKILL value is in use, and gPETTimeMax is six hours in seconds (6 * 3600 =
		// 21,600).
		foreach (Datamanager.SKILL tSkill in Enum.GetValues(typeof(Datamanager.SKILL))) Assert.True(Datamanager.SkillUse(tSkill));
		Assert.Equal(6 * 3600, DEF.gPETTimeMax);
	}

	[Fact]
	public void BlessingsNeedTenRebirthsAndGemsAndMultiplyShopGold()
	{
		// Nine rebirths, one short, so the refusal text ends with the 9 / 10 count.
		Play.ToField(() => { DEF.gResetCount = 9; DEF.Cash = 5000; });
		Play.Do("tap " + BLESS + " OnClick_Open", "tap " + BLESS + " OnClick_Use1Week");
		Assert.EndsWith("( 9[ffdd00] / 10 [-])", Play.Label("UI Root/Camera/pop/pop/text"));
		// Ten rebirths, 5400 gems and village building 0 at level 1, whose gold is 20 before the
		// blessing.
		Play.ToField(() => { DEF.gResetCount = 10; DEF.Cash = 5400; DEF.SetVillageBuildingLevel(0, 1); });
		Assert.Equal("20", DEF_Balancing_Village.getVillage_GetGold(0, false).ToString());
		Play.Do("tap " + BLESS + " OnClick_Open", "tap " + BLESS + " OnClick_Use1Week", "tap " + BLESS + "/pop_skill_passive_confirm OnClick_OK");
		// The week's blessing costs 5000 gems (5400 - 5000 = 400) and makes that gold tenfold,
		// from 20 to 200.
		Assert.Equal(400, DEF.Cash);
		Assert.Equal("200", DEF_Balancing_Village.getVillage_GetGold(0, false).ToString());
		// The 400 gems left are too few for the hour's blessing, so the gems stay at 400 and the
		// shortage alert shows.
		Play.Do("tap " + BLESS + " OnClick_Use1Hour", "tap " + BLESS + "/pop_skill_passive_confirm OnClick_OK");
		Assert.Equal(400, DEF.Cash);
		Assert.Equal("alert/alert_less_cash", Play.Label("UI Root/Camera/pop/pop/text"));
		// Reopened after just over a second, the week's icon shows six days left.
		Play.Do("tap UI Root/Camera/pop OnClick_Close", "tap " + BLESS + " OnClick_Close", "tap " + BLESS + " OnClick_Open", "wait 1.1");
		Assert.EndsWith("[77FF00FF]6 days", Play.Label(BLESS + "/pop/Grid/icon(Clone)/name"));
	}

	[Fact]
	public void TheStatPopupsBreakDownAttackGoldAndPets()
	{
		// Village building 0 at level 1 and one pet, so that the tabs have something to show.
		Play.ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.PetGet(0, 0); });
		const string INFO = "UI Root/screen_game/pop_info";
		Play.Do("tap " + INFO + " OnClick_Open");
		// The total attack as DEF_String.ShowShort shortens it; the base line names the weapon at
		// LV.1.
		Assert.Equal(DEF_String.ShowShort(DEF_Balancing.gDamage.ToString()), Play.Label(INFO + "/pop/result"));
		Assert.Equal("검 (LV.1)", Play.Label(INFO + "/pop/base"));
		Play.Do("tap " + INFO + " OnClick_Tap4_MonsterGold");
		// Gold per monster with that village level.
		Assert.Equal("5", Play.Label(INFO + "/pop/result"));
		Play.Do("tap " + INFO + "/pop_info_pet OnClick_Open");
		Assert.Equal(DEF.getSkillSortText(Datamanager.getPetInfo(DEF.gPetList[0].Index).SKILL_SORT), Play.Label(INFO + "/pop_info_pet/Grid/pet_list(Clone)/sort"));
		Play.Do("tap " + INFO + "/pop_info_pet OnClick_Close", "tap " + INFO + "/pop_info_armor OnClick_Open_Helmet", "tap " + INFO + "/pop_info_accesory OnClick_Open");
		Assert.Equal(GLOBAL.INFO_GOLD_MONSTER, Play.Label(INFO + "/pop_info_armor/title_total"));
		// With no accessory owned, the total is +0%.
		Assert.Equal("+0%", Play.Label(INFO + "/pop_info_accesory/total"));
	}

	[Fact]
	public void TheBankPaysTheTimeAwayUpToItsLevelsAttacks()
	{
		// One hour and ten hours away, in milliseconds. Both runs expect the same labels and pay,
		// so the ten hours pay no more than the one.
		foreach (long tAway in new long[] { 3600000, 36000000 })
		{
			Play.ToField(() => { DEF.SetVillageBuildingLevel(0, 1); DEF.gWeaponPlus[0] = 10; DEF.gHeroMonsterKillCount = 45; DEF.gResetCount = 2;
				// gServerTime set tAway in the past makes the restart count that span as time
				// away.
				DEF.Cash = 3; DEF.gGooglePlayGameID = "g11769310039851165637"; DEF.gServerTime = Now - tAway; });
			Assert.True(Shown(BANK + "/pop/save"));
			Assert.Equal("2", Play.Label(BANK + "/pop/save/stage"));
			// 45 kills is stage 10 (45 / 5 + 1), shown as the stage before.
			Assert.Equal("10", Play.Label(BANK + "/pop/save/stage/before"));
			Assert.Equal("2A", Play.Label(BANK + "/pop/save/coin"));
			Play.Do("tap " + BANK + " OnClick_SaveGet");
			// Collecting adds one gem to the 3.
			Assert.Equal(4, DEF.Cash);
		}
	}

	[Fact]
	public void TheBankUpgradesForGemsOrSoulAndLevelsUpEvery200Stages()
	{
		// One rebirth, so the lock shows 1 of the 2 needed.
		Play.ToField(() => { DEF.gResetCount = 1; DEF.gServerTime = Now; });
		Play.Do("tap " + BANK + " OnClick_Open");
		Assert.Equal("1 / 2", Play.Label(BANK + "/pop/button_lock/text/count"));
		Play.ToField(() => { DEF.gResetCount = 2; DEF.Cash = 150; DEF.Soul = 500; DEF.gServerTime = Now; });
		// The emblem upgrade is refused for want of soul. The gem upgrade then costs 100 (150 -
		// 100 = 50) and raises gBankLevel from 0 to 1, which is shown as LV.2.
		Play.Do("tap " + BANK + " OnClick_Open", "tap " + BANK + " OnClick_Upgrade", "wait 0.5", "tap " + BANK + " OnClick_Upgrade_Emble",
			"tap " + BANK + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_soul", Play.Label("UI Root/Camera/pop/pop/text"));
		Assert.True(DEF.gBankLevel == 0 && DEF.Soul == 500);
		Play.Do("tap UI Root/Camera/pop OnClick_Close", "tap " + BANK + " OnClick_Upgrade_Cash", "tap " + BANK + "/pop_confirm OnClick_Buy", "wait 0.1");
		Assert.True(DEF.gBankLevel == 1 && DEF.Cash == 50);
		Assert.Equal("LV.2", Play.Label(FIELD + "/ui/go_bank/level"));
		// 1000 kills is stage 201, past 200, so the level-up popup shows at the start while
		// gBankLevel itself stays 1.
		Play.ToField(() => { DEF.gResetCount = 2; DEF.gWeaponPlus[0] = 20; DEF.gHeroMonsterKillCount = 1000; DEF.gServerTime = Now; });
		Assert.True(Shown(FIELD + "/pop_levelup_bank"));
		Assert.Equal(1, DEF.gBankLevel);
		Assert.Equal("LV.2", Play.Label(FIELD + "/pop_levelup_bank/level"));
	}
}

/*
 * Tests pet buying, levelling, field slots, enhancement, storage, five-star upgrades and the stone
 * shop, then accessory draws, combining, wearing, slot upgrades and rerolls, then jewel merging,
 * the jewel bag and the jewel shop. Each step is sent as tap, wait or type lines through Play.Do,
 * and the results are checked in DEF's fields and in on-screen labels. Each test starts from
 * ToField, ToPets or ToAccesory, whose setup lambda edits DEF before Play.ToField saves and starts
 * the game, so every balance is fixed before the first frame. A refused action is read through
 * Alert and closed with POP before the next tap. The last test calls DEF directly after
 * DEF.Define, with no game started.
 */
using System;
using ScottGarland;
using UnityEngine;
using Xunit;

// Pets, accessories and jewels, each job driven from the field as a player would.
public class PetAccessoryTests
{
	const string PET = "UI Root/screen_game/page_pet";
	const string ACC = "UI Root/screen_game/page_accesory";
	/// <summary>
	/// Keeps the trailing slash so a row name such as item_d14 can be appended directly; rows are
	/// found by name, not by position.
	/// </summary>
	const string LIST = ACC + "/new/pop/Scroll View/Grid/";
	const string JEWEL = "UI Root/screen_game/pop_jewel";
	/// <summary>
	/// A whole Do line rather than a path: tests put it first in the next Do call to close the
	/// alert that a refused action left open.
	/// </summary>
	const string POP = "tap UI Root/Camera/pop OnClick_Close";

	/// <summary>
	/// Returns the alert popup's label text, which the tests compare with alert keys such as
	/// alert/alert_less_cash rather than with translated wording.
	/// </summary>
	static string Alert() { return Play.Label("UI Root/Camera/pop/pop/text"); }

	/// <summary>
	/// Checks only the object's own active flag, not its parents', so it tells whether a popup or
	/// button was switched on even inside a hidden page.
	/// </summary>
	static bool Shown(string nPath) { return GameObject.Find(nPath).activeSelf; }

	// A returning player (a reborn one, whose pets and jewels are all unlocked) with two fixed pet offers.
	static void ToField(Action nSetup)
	{
		int[] tOffer = { 31, 200, 1200, 11, 100, 100, 55, 100, 2400 };
		Play.ToField(() =>
		{
			DEF.gEventIndex = 5;
			DEF.gResetCount = 1;
			// Lays the nine values row by row into the three-by-three gPetBuyList: index i goes to
			// row i / 3, column i % 3, so i = 4 lands in [1, 1] as 100.
			for (int i = 0; i < 9; i++) DEF.gPetBuyList[i / 3, i % 3] = tOffer[i];
			// Runs after the defaults above so a test can override them, as the enhancement test
			// does by setting gResetCount back to 0; everything set here is saved before the game
			// starts.
			nSetup();
		});
	}

	static void ToPets(Action nSetup)
	{
		ToField(nSetup);
		// Opens the pet page through the field's own button once the game has reached the field.
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoPet");
	}

	static void ToAccesory(Action nSetup, params int[] nKinds)
	{
		// The given kinds are added before nSetup, so they take the first list positions and any
		// rings the setup adds come after them; the reroll test reads position 1 for the second
		// kind it passes.
		ToField(() => { foreach (int tKind in nKinds) DEF.AccesoryADD(tKind); nSetup(); });
		Play.Do("tap UI Root/screen_game/page_field OnClick_Accesory");
	}

	/// <summary>
	/// Counts pet objects under UI Root/field by their clone name, and only while they are active,
	/// so a pet moved to storage or sold stops counting.
	/// </summary>
	static int FieldPets()
	{
		Transform tField = GameObject.Find("UI Root/field").transform;
		int tCount = 0;
		for (int i = 0; i < tField.childCount; i++)
		{
			if (tField.GetChild(i).name == "_pet(Clone)" && tField.GetChild(i).gameObject.activeSelf) tCount++;
		}
		return tCount;
	}

	/// <summary>
	/// With 1500 emblems and 50 gems, the first offer is refused for gems and the other is bought,
	/// leaving 300 emblems (1200 spent). The pet fills one of the two field slots, shown as 1 / 2,
	/// and its offer slot becomes -1.
	/// </summary>
	[Fact]
	public void APetIsBoughtWithEmblemsJoinsTheFieldAndTheOfferRerollsFreeThenForGems()
	{
		ToPets(() => { DEF.Emble = 1500; DEF.Cash = 50; });
		Play.Do("tap " + PET + " OnClick_Tap3", "tap " + PET + "/pop_pet_buy/Grid/111 OnClick_Buy", "tap " + PET + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_cash", Alert());
		Play.Do(POP, "tap " + PET + "/pop_pet_buy/Grid/131 OnClick_Buy", "tap " + PET + "/pop_confirm OnClick_Buy", "tap " + PET + " OnClick_Tap1");
		Assert.Equal(31, DEF.gPetList[0].Index);
		Assert.Equal(-1, DEF.getPetBuyListIndex(0));
		Assert.Equal("300", DEF.Emble.ToString());
		Assert.Equal("1 / 2", Play.Label(PET + "/count"));
		Assert.Equal(1, FieldPets());

		// The first reroll is free (gems stay 50), but it sets a refresh time in the future and
		// refills offer 0; after that the gem button is shown.
		Play.Do("tap " + PET + " OnClick_Tap3", "tap " + PET + "/pop_pet_buy OnClick_Refresh");
		Assert.True(DEF.getPetBuyListIndex(0) >= 0 && DEF.gPetRefreshTime > DEF.GetSystemTime());
		Assert.Equal(50, DEF.Cash);
		Assert.True(Shown(PET + "/pop_pet_buy/button_cash"));
		Play.Do("tap " + PET + "/pop_pet_buy OnClick_CashReset");
		// The reroll is random: when it draws an offer that raises the five-star confirmation,
		// that popup is accepted, so either path ends with the 30-gem charge, 50 to 20.
		if (Shown(PET + "/pop_pet_buy/pop_5star")) Play.Do("tap " + PET + "/pop_pet_buy OnClick_Refresh_ConfirmPOP");
		Assert.Equal(20, DEF.Cash);
	}

	/// <summary>
	/// A pet loaded at level 45 stays there after a tap made before gold is given. With gold, two
	/// seconds of holding carries it only to 50, where the skill must be opened before levelling
	/// goes on.
	/// </summary>
	[Fact]
	public void HoldingLevelUpRaisesAPetWithGoldUntilItsSkillWaitsAndTheSkillOpens()
	{
		ToPets(() => { DEF.PetGet(0, 31); DEF.gPetList[0].LoadLevel(45); });
		string tItem = PET + "/Scroll View/Grid/0";
		Play.Do("tap " + tItem + " OnClick_LevelUP");
		Assert.Equal(45, DEF.gPetList[0].Level);
		// A balance this large means a stop at 50 comes from the skill gate, not from running out
		// of gold.
		DEF.Coin = new BigInteger(1000000000000L);
		// The scene's hold button under the level-up button.
		GameObject.Find(tItem + "/up_button/touch").AddComponent<pet_up_button>();
		// Press, two seconds of play, release: the level climbs while the button is pressed and
		// halts at 50.
		Play.Do("tap " + tItem + "/up_button/touch OnPress True", "wait 2", "tap " + tItem + "/up_button/touch OnPress False");
		Assert.Equal(50, DEF.gPetList[0].Level);
		Assert.True(Shown(tItem + "/skill_button"));
		BigInteger tGold = DEF.Coin;
		// The wait lets the skill opening finish first; then one tap gives level 51 and skill 0,
		// and costs gold compared with the balance read just before.
		Play.Do("tap " + tItem + " OnClick_SkillOpen", "wait 1", "tap " + tItem + " OnClick_LevelUP");
		Assert.Equal(0, DEF.gPetList[0].Skill);
		Assert.Equal(51, DEF.gPetList[0].Level);
		Assert.True(DEF.Coin < tGold);
	}

	/// <summary>
	/// Two pets fill the default two slots. Opening a slot spends 100 of 150 soul, and the bought
	/// pet fills the third. The next opening is priced 200, above the 50 left, so it is refused and
	/// the maximum stays 3.
	/// </summary>
	[Fact]
	public void AFullFieldOpensAnotherPetSlotForSoulWhileTheSoulLasts()
	{
		ToPets(() => { DEF.PetGet(0, 31); DEF.PetGet(1, 21); DEF.Soul = 150; DEF.Cash = 100; });
		Play.Do("tap " + PET + "/Scroll View/Grid/z OnClick_OpenSlot", "tap " + PET + "/pop_confirm OnClick_Buy");
		Assert.Equal(3, DEF.gPetMaxCount);
		Assert.Equal(50, DEF.Soul);
		Assert.Equal("2 / 3", Play.Label(PET + "/count"));
		Play.Do("tap " + PET + " OnClick_Tap3", "tap " + PET + "/pop_pet_buy/Grid/111 OnClick_Buy", "tap " + PET + "/pop_confirm OnClick_Buy", "tap " + PET + " OnClick_Tap1");
		Assert.Equal("3 / 3", Play.Label(PET + "/count"));
		Assert.Equal("200", Play.Label(PET + "/Scroll View/Grid/z/button_open/count"));
		Play.Do("tap " + PET + "/Scroll View/Grid/z OnClick_OpenSlot", "tap " + PET + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_soul", Alert());
		Assert.Equal(3, DEF.gPetMaxCount);
	}

	[Fact]
	public void APetIsEnhancedWithEmblemsAndSoldForAFifthOfThemOnceReborn()
	{
		// gResetCount 0 overrides ToField's reborn setting, so the first sell attempt below is
		// refused.
		ToPets(() => { DEF.PetGet(0, 31); DEF.Emble = 1300; DEF.gResetCount = 0; });
		string tSkill = PET + "/pop_pet_skill";
		Play.Do("tap " + PET + "/Scroll View/Grid/0 OnClick_Open_Skill");
		// Four enhancement taps with 1300 emblems: three succeed for 1200 in all and the fourth is
		// refused, leaving 100 emblems and +3.
		for (int i = 0; i < 4; i++) Play.Do("tap " + tSkill + " OnClick_Plus");
		Assert.Equal("alert/alert_less_emble", Alert());
		Assert.Equal(3, DEF.gPetList[0].Plus);
		Assert.Equal("100", DEF.Emble.ToString());
		Assert.Equal("+3", Play.Label(tSkill + "/pop/pet_info/pet_show/plus"));
		Play.Do(POP, "tap " + tSkill + " OnClick_Sell", "wait 1", "tap " + tSkill + "/pop_pet_sell OnClick_Sell");
		Assert.Equal("alert/alert_pet_sell_yet", Alert());
		// Once reborn again, the sale goes through: 100 + 240 = 340, and 240 is a fifth of the
		// 1200 spent on the three enhancements. The pet's Index becomes -1.
		DEF.gResetCount = 1;
		// Sell tapped twice before the dialog hides: paid once.
		Play.Do(POP, "tap " + tSkill + "/pop_pet_sell OnClick_Sell", "tap " + tSkill + "/pop_pet_sell OnClick_Sell", "wait 1");
		Assert.Equal(-1, DEF.gPetList[0].Index);
		Assert.Equal("340", DEF.Emble.ToString());
		Assert.Equal(0, FieldPets());
	}

	[Fact]
	public void PetsMoveToStorageForGemsAndBackToTheFieldWhileItHasRoom()
	{
		// Three pets with two field slots: the third goes straight to storage (State 1), as the
		// next check confirms.
		ToPets(() => { DEF.PetGet(0, 31); DEF.PetGet(1, 11); DEF.PetGet(2, 21); DEF.Cash = 1000; });
		Assert.Equal(1, DEF.gPetList[2].State);
		string tSkill = PET + "/pop_pet_skill";
		// Moving pet 0 to storage costs the whole 1000 gems here and leaves one pet on the field.
		Play.Do("tap " + PET + "/Scroll View/Grid/0 OnClick_Open_Skill", "tap " + tSkill + " OnClick_Move", "tap " + tSkill + "/pop_pet_move OnClick_Move");
		Assert.Equal(1, DEF.gPetList[0].State);
		Assert.Equal(0, DEF.Cash);
		Assert.Equal(1, FieldPets());
		Play.Do(POP, "tap " + PET + " OnClick_Tap2");
		Assert.Equal("2", Play.Label(PET + "/save_count"));
		// GameObject.Find on the item(Clone) name picks the first storage row, which here is pet 0
		// (its State returns to 0). The same tap later picks pet 2, which is refused because the
		// field is full again.
		Play.Do("tap " + PET + "/pop_pet_savelist/Scroll View/Grid/item(Clone) OpenSkill", "tap " + tSkill + " OnClick_Field");
		Assert.Equal(0, DEF.gPetList[0].State);
		Assert.Equal(2, FieldPets());
		Play.Do(POP, "tap " + PET + "/pop_pet_savelist/Scroll View/Grid/item(Clone) OpenSkill", "tap " + tSkill + " OnClick_Field");
		Assert.Equal("alert/alert_less_petslot", Alert());
		Assert.Equal(1, DEF.gPetList[2].State);
		Play.Do(POP, "tap " + tSkill + " OnClick_Close", "tap " + PET + " OnClick_Tap1", "tap " + PET + "/Scroll View/Grid/0 OnClick_Open_Skill", "tap " + tSkill + " OnClick_Move");
		// With 0 gems left, the second move to storage is refused for gems.
		Play.Do("tap " + tSkill + "/pop_pet_move OnClick_Move");
		Assert.Equal("alert/alert_less_cash", Alert());
	}

	/// <summary>
	/// Pets 0 and 1 are kind 55 and pet 2 is kind 21, with three field slots so all stay on the
	/// field. Stones 20 to 23 hold 2, 1, 1 and 1, and pet 1 starts with experience 36.
	/// </summary>
	[Fact]
	public void AFiveStarPetStartsLevelsAndChangesWithPetStones()
	{
		ToPets(() =>
		{
			DEF.gPetMaxCount = 3;
			DEF.PetGet(0, 55);
			DEF.PetGet(1, 55);
			DEF.gPetList[1].LoadExp(36);
			DEF.PetGet(2, 21);
			int[] tStones = { 2, 1, 1, 1 };
			for (int i = 0; i < 4; i++) DEF.gPetStoneList[20 + i] = tStones[i];
		});
		string tSkill = PET + "/pop_pet_skill";
		// Pet 2's super lock is refused with the five-star alert.
		Play.Do("tap " + PET + "/Scroll View/Grid/2 OnClick_Open_Skill", "tap " + tSkill + " OnClick_SuperLock");
		Assert.Equal(GLOBAL.ALERT_NEED_5STAR, Alert());
		Play.Do(POP, "tap " + tSkill + " OnClick_Close", "tap " + PET + "/Scroll View/Grid/0 OnClick_Open_Skill", "tap " + tSkill + " OnClick_SuperLock");
		// Starting pet 0 sets its experience to 1 and spends stone 23 (1 to 0), after which the
		// upgrade button appears.
		Play.Do("tap " + tSkill + "/pop_pet_super_start OnClick_Start");
		Assert.Equal(1, DEF.gPetList[0].Exp);
		Assert.Equal(0, DEF.gPetStoneList[23]);
		Assert.True(Shown(tSkill + "/pop/pet_change/button_up"));
		// Level-up, its confirmation, then the experience popup. Three normal taps and one super
		// tap preview +5, and OK applies it (1 + 5 = 6), leaving slots 20 and 21 at zero together.
		Play.Do("tap " + tSkill + " OnClick_SuperLevelUP", "tap " + tSkill + "/pop_pet_super_levelup OnClick_OK", "tap " + tSkill + " OnClick_SuperExpUP");
		for (int i = 0; i < 3; i++) Play.Do("tap " + tSkill + "/pop_pet_super_exp OnClick_Normal");
		Play.Do("tap " + tSkill + "/pop_pet_super_exp OnClick_Super");
		Assert.Equal("+5", Play.Label(tSkill + "/pop_pet_super_exp/pop/back_down/count"));
		Play.Do("tap " + tSkill + "/pop_pet_super_exp OnClick_OK");
		Assert.Equal(6, DEF.gPetList[0].Exp);
		Assert.Equal(0, DEF.gPetStoneList[20] + DEF.gPetStoneList[21]);

		Play.Do("tap " + tSkill + " OnClick_Close", "tap " + PET + "/Scroll View/Grid/1 OnClick_Open_Skill");
		// Pet 1, preloaded with experience 36, offers the change button; changing sets IsChange
		// and spends stone 22.
		Assert.True(Shown(tSkill + "/pop/pet_change/button_change"));
		Play.Do("tap " + tSkill + " OnClick_SuperChange", "tap " + tSkill + "/pop_pet_super_change OnClick_Start");
		Assert.True(DEF.gPetList[1].IsChange);
		Assert.Equal(0, DEF.gPetStoneList[22]);
	}

	/// <summary>
	/// Manager level 1 opens the stone shop. The refresh time set ahead keeps the two fixed offers
	/// in place while they are bought, and moving it to now later renews them.
	/// </summary>
	[Fact]
	public void PetStonesAreBoughtFromTheManagersOfferWhichRenewsWhenItsTimeRunsOut()
	{
		ToPets(() =>
		{
			DEF.gManagerLevel = 1;
			DEF.Soul = 3000;
			DEF.Ruby = 0;
			DEF.gPetStoneRefreshTime = DEF.GetSystemTime() + 36000000000L;
			int[] tOffer = { 10, 1, 203000, 20, 2, 300100 };
			// Each offer takes three values in turn: entry i reads tOffer[3i] as sort, [3i+1] as
			// index and [3i+2] as price, so entry 1 gets 20, 2 and 300100.
			for (int i = 0; i < 2; i++) { DEF.gPetBuyStoneSort[i] = tOffer[i * 3]; DEF.gPetBuyStoneIndex[i] = tOffer[i * 3 + 1]; DEF.gPetBuyStonePrice[i] = tOffer[i * 3 + 2]; }
		});
		string tBuy = PET + "/pop_pet_stone_buy";
		Play.Do("tap " + PET + " OnClick_Tap4", "tap " + tBuy + "/Grid/stone_list_1 OnClick_Buy");
		Assert.Equal("3000", Play.Label(tBuy + "/pop_buy/pop/soul"));
		// Buying the first offer spends all 3000 soul, adds one stone at index 1 and marks the row
		// finished.
		Play.Do("tap " + tBuy + " OnClick_Buy");
		Assert.Equal(0, DEF.Soul);
		Assert.Equal(1, DEF.gPetStoneList[1]);
		Assert.True(Shown(tBuy + "/Grid/stone_list_1/button_finish"));
		// With 0 rubies the second offer is refused and grants no stone.
		Play.Do("tap " + tBuy + "/Grid/stone_list_2 OnClick_Buy", "tap " + tBuy + " OnClick_Buy");
		Assert.Equal("alert/alert_less_ruby", Alert());
		Assert.Equal(0, DEF.gPetStoneList[7]);

		// With the refresh time moved to now, one wait renews the offers: a valid index returns,
		// the time is set ahead again and the countdown label starts at 11:59.
		DEF.gPetStoneRefreshTime = DEF.GetSystemTime();
		Play.Do(POP, "wait 1");
		Assert.True(DEF.gPetBuyStoneIndex[0] >= 0 && DEF.gPetStoneRefreshTime > DEF.GetSystemTime());
		Assert.Equal("11:59", Play.Label(tBuy + "/time").Substring(0, 5));

		// The stone list's focus call is given 7, and the chosen stone is checked through its
		// icon's sprite name.
		Play.Do("tap " + PET + " OnClick_Tap5", "tap " + PET + "/pop_pet_stone_list OnClickFocus 7");
		Assert.Equal("pet_stone_2_3", GameObject.Find(PET + "/pop_pet_stone_list/focus_info/icon").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void AManagerlessPlayerIsToldTheStoneShopNeedsAManager()
	{
		// ToField leaves the manager level at its default, and with that the shop refuses and
		// stays closed.
		ToPets(() => { });
		Play.Do("tap " + PET + " OnClick_Tap4");
		Assert.Equal("alert/alert_need_manager", Alert());
		Assert.False(Shown(PET + "/pop_pet_stone_buy"));
	}

	[Fact]
	public void AccessoriesAreDrawnForSoulEmblemsOrGemsUntilTheListIsFull()
	{
		// 98 filler rings plus one draw reach 99 of 100. The soul draw costs 200 (300 to 100), so
		// a second one is refused, and 4000 emblems are too few for the emblem draw.
		ToAccesory(() => { DEF.Soul = 300; DEF.Emble = 4000; DEF.Cash = 800; for (int i = 0; i < 98; i++) DEF.AccesoryADD(0); });
		Play.Do("tap " + ACC + " OnClick_Gatcha_1");
		Assert.Equal(100, DEF.Soul);
		Assert.Equal("99 / 100", Play.Label(ACC + "/pop_accesory_gatcha/count"));
		// The drawn ring sits at list position 98, right after the fillers.
		Assert.True(DEF.getAccesoryGrade(DEF.AccesoryList(98)) >= 2);
		Play.Do("tap " + ACC + "/pop_accesory_gatcha OnClick_Close", "tap " + ACC + " OnClick_Gatcha_1");
		Assert.Equal("alert/alert_less_soul", Alert());
		Play.Do(POP, "tap " + ACC + " OnClick_Gatcha_2");
		Assert.Equal("alert/alert_less_emble", Alert());
		// The gem draw fills the last place for 400 gems (800 to 400). The next gem draw is
		// refused as full without a charge, and AccesoryADD then returns -1.
		Play.Do(POP, "tap " + ACC + " OnClick_Gatcha_3", "tap " + ACC + "/pop_accesory_gatcha OnClick_Close", "tap " + ACC + " OnClick_Gatcha_3");
		Assert.Equal("alert/alert_accesory_max", Alert());
		Assert.Equal(400, DEF.Cash);
		Assert.True(DEF.IsAccesoryFull);
		Assert.Equal(-1, DEF.AccesoryADD(0));
	}

	[Fact]
	public void FiveFourStarRingsCombineIntoAFiveStarForGemsWhenSoulIsShort()
	{
		// Kinds 15 to 19 are the gacha-3 range the last test checks. 7999 soul is too little for
		// the soul combine, so the gem combine spends all 800 and leaves one grade-5 ring at
		// position 0 and nothing at 1.
		ToAccesory(() => { DEF.Soul = 7999; DEF.Cash = 800; }, 15, 16, 17, 18, 19);
		Play.Do("tap " + ACC + " OnClick_MakeMode");
		// Rings are picked by row name; four of the five show 4 / 5 before the fifth is added.
		foreach (string tName in new[] { "item_d36", "item_d14", "item_d16", "item_d21" }) Play.Do("tap " + LIST + tName + " OnClick_Setting");
		Assert.Equal("4 / 5", Play.Label(ACC + "/new/pop/button_make/less_title"));
		Play.Do("tap " + LIST + "item_d23 OnClick_Setting", "tap " + ACC + " OnClick_Make_Soul");
		Assert.Equal("alert/alert_less_soul", Alert());
		Play.Do(POP, "tap " + ACC + " OnClick_Make_Cash");
		Assert.Equal(0, DEF.Cash);
		Assert.Equal(5, DEF.getAccesoryGrade(DEF.AccesoryList(0)));
		Assert.Equal(-1, DEF.AccesoryList(1));
		Assert.Equal("1 / 100", Play.Label(ACC + "/pop_accesory_gatcha/count"));
	}

	[Fact]
	public void RingsAreWornInThreePresetListsTakenOffAndSortedBySkill()
	{
		// Four rings are tapped in preset 0, and the fourth is refused with the pet-slot alert.
		// Places 0 to 2 hold rings 0 to 2, and the fourth place stays -1.
		ToAccesory(() => { DEF.Cash = 30; DEF.gAccesorySlot[13] = 1; }, 16, 17, 18, 19);
		foreach (string tName in new[] { "item_d14", "item_d16", "item_d21", "item_d23" }) Play.Do("tap " + LIST + tName + " OnClick_Setting");
		Assert.Equal("alert/alert_less_petslot", Alert());
		Assert.Equal(new[] { 0, 1, 2, -1 }, new[] { DEF.getAccesorySetting(0), DEF.getAccesorySetting(1), DEF.getAccesorySetting(2), DEF.getAccesorySetting(3) });
		// Slot2 switches to the second preset list (gAccesoryListSlot 1), where ring 3 takes place
		// 0; the second argument of getAccesorySetting names the list.
		Play.Do(POP, "tap " + ACC + " OnClick_Slot2", "tap " + LIST + "item_d23 OnClick_Setting");
		Assert.Equal(1, DEF.gAccesoryListSlot);
		Assert.Equal(3, DEF.getAccesorySetting(0, 1));
		// Taking a ring off through the gem option costs 30, the whole balance here, and empties
		// place 0 of the first list.
		Play.Do("tap " + ACC + " OnClick_Slot1", "tap " + ACC + "/new/pop/accessory(Clone) OnClick_Accesory", "tap " + ACC + "/pop_accesory_off OnClick_Off_Cash");
		Assert.Equal(-1, DEF.getAccesorySetting(0, 0));
		Assert.Equal(0, DEF.Cash);
		// Sorting by pet attack shows the count as 1 / 100 with the item_c row shown; sorting by
		// grade shows 4 / 100.
		Play.Do("tap " + ACC + " OnClick_Align_PetATT");
		Assert.Equal("1 / 100", Play.Label(ACC + "/new/pop/count"));
		Assert.True(Shown(LIST + "item_c"));
		Play.Do("tap " + ACC + " OnClick_Align_Grade");
		Assert.Equal("4 / 100", Play.Label(ACC + "/new/pop/count"));
	}

	[Fact]
	public void SlotsAreUpgradedAndOpenedForSoulAndTheLaterListsStayLockedTillTheLastSlotIsUp()
	{
		// With 1250 soul and no gems, the second list stays locked. The gem upgrade is refused,
		// and the soul upgrade spends 1000 and raises slot 0 to level 1, shown as 1 / 3.
		ToAccesory(() => { DEF.Soul = 1250; DEF.Cash = 0; });
		Play.Do("tap " + ACC + " OnClick_Slot2");
		Assert.True(Shown(ACC + "/new/pop/slot_lock"));
		Assert.Equal(0, DEF.gAccesoryListSlot);
		Play.Do("tap " + ACC + " OnClick_SlotUpgrade", "wait 1", "tap " + ACC + "/pop_accesory_slot OnClick_UpgradeCash");
		Assert.Equal("alert/alert_less_cash", Alert());
		Play.Do(POP, "tap " + ACC + "/pop_accesory_slot OnClick_UpgradeSoul", "wait 1", "tap " + ACC + " OnClick_Close_SlotUpgrade");
		Assert.Equal(1, DEF.getAccesorySlot(0));
		Assert.Equal(250, DEF.Soul);
		Assert.Equal("1 / 3", Play.Label(ACC + "/new/pop/button_slot/count"));
		// Two slot openings raise the setting maximum to 4 and spend 200 of the 250 soul left.
		Play.Do("tap " + ACC + " OpenSlot", "tap " + ACC + "/pop_accesory_open_slot OnClick_Buy", "tap " + ACC + " OpenSlot", "tap " + ACC + "/pop_accesory_open_slot OnClick_Buy");
		Assert.Equal(4, DEF.getAccesorySetMax);
		Assert.Equal(50, DEF.Soul);
	}

	[Fact]
	public void OnlyASixStarRingIsRerolledForSoul()
	{
		// Kind 16 is grade 4 and kind 30 grade 6 (see the last test). Changing the worn grade-4
		// ring is refused, so it is taken off for the 30 gems and the grade-6 ring is worn
		// instead.
		ToAccesory(() => { DEF.Soul = 2000; DEF.Cash = 30; }, 16, 30);
		string tOff = ACC + "/pop_accesory_off";
		Play.Do("tap " + LIST + "item_d14 OnClick_Setting", "tap " + ACC + "/new/pop/accessory(Clone) OnClick_Accesory", "tap " + tOff + " OnClick_Change");
		Assert.Equal("alert/alert_only_6star", Alert());
		Play.Do(POP, "tap " + tOff + " OnClick_Off_Cash", "tap " + LIST + "item_f35 OnClick_Setting", "tap " + ACC + "/new/pop/accessory(Clone) OnClick_Accesory");
		// The change spends all 2000 soul and rerolls the ring at position 1 into a kind from 31
		// to 37, still shown as level 6. A second change with no soul is refused and keeps that
		// kind.
		Play.Do("tap " + tOff + " OnClick_Change", "tap " + tOff + "/pop_accesory_change Change");
		Assert.Equal(0, DEF.Soul);
		int tKind = DEF.AccesoryList(1);
		Assert.True(tKind > 30 && tKind <= 37);
		Assert.Equal("6", Play.Label(tOff + "/accesory/level"));
		Play.Do("tap " + tOff + " OnClick_Change", "tap " + tOff + "/pop_accesory_change Change");
		Assert.Equal("alert/alert_less_soul", Alert());
		Assert.Equal(tKind, DEF.AccesoryList(1));
	}

	[Fact]
	public void JewelsMergeByHoldingAndTowardTheTargetAndATierIsDiscarded()
	{
		// A full bag: the field's drops add nothing.
		ToField(() => { DEF.gJewel[0] = 1000; DEF.gJewel[5] = 40; DEF.gJewel[8] = 10000; });
		string tFirst = JEWEL + "/Scroll View/Grid/item(Clone)";
		// Merging before a target is set is refused with the select-target alert.
		Play.Do("tap " + JEWEL + " Open", "wait 1", "tap " + tFirst + " OnClick_Chanage");
		Assert.Equal("alert/alert_select_target", Alert());
		// Holding the first row's count button for two seconds turns all 1000 of tier 0 into 500
		// of tier 1, two for one.
		Play.Do(POP, "tap " + tFirst + "/button_count/touch OnPress True", "wait 2", "tap " + tFirst + "/button_count/touch OnPress False");
		Assert.Equal("0 500", DEF.gJewel[0] + " " + DEF.gJewel[1]);
		// Three taps to the right in the auto popup set the target tier to 3.
		Play.Do("tap " + JEWEL + " OnClick_Auto", "tap " + JEWEL + "/pop_jewel_auto OnClick_Right", "tap " + JEWEL + "/pop_jewel_auto OnClick_Right");
		Play.Do("tap " + JEWEL + "/pop_jewel_auto OnClick_Right", "tap " + JEWEL + "/pop_jewel_auto OnClick_Close");
		Assert.Equal(3, DEF.gJewelTarget);
		// With a target set, one merge carries tier 1 up to it: 500 become 250 of tier 2, then 125
		// of tier 3, leaving both lower tiers at 0.
		Play.Do("tap " + tFirst + " OnClick_Chanage", "wait 2");
		Assert.Equal("0 0 125", DEF.gJewel[1] + " " + DEF.gJewel[2] + " " + DEF.gJewel[3]);
		// Tier 5 (the sixth row): focus it on the sell tab and discard it.
		scroll_item_jewel tSixth = GameObject.Find(JEWEL + "/Scroll View/Grid").transform.GetChild(6).GetComponent<scroll_item_jewel>();
		// After switching to the sell tab, the row's component is called directly: OnClick focuses
		// the row and OnClick_Sell leads to the popup whose confirm empties tier 5, while tier 3
		// keeps its 125.
		Play.Do("tap " + JEWEL + " OnClick_Tap2");
		tSixth.OnClick();
		tSixth.OnClick_Sell();
		Play.Do("tap " + JEWEL + "/pop_jewel_only_sell OnClick_Sell");
		Assert.Equal("0 125", DEF.gJewel[5] + " " + DEF.gJewel[3]);
	}

	[Fact]
	public void TheJewelBagGrowsForSoulAndHoldsOnlyItsLevelsRoom()
	{
		ToField(() => { DEF.Soul = 250; DEF.Cash = 10; });
		string tBag = JEWEL + "/pop_jewel_bag";
		// With 250 soul and 10 gems, the gem purchase is refused. The jewel-priced option spends
		// 100 soul and raises the bag to level 1, which the label shows as LV.2.
		Play.Do("tap " + JEWEL + " Open", "wait 1", "tap " + JEWEL + " OnClick_Buy_Bag", "tap " + tBag + " OnClick_OpenBuy_Cash", "tap " + tBag + " OnClick_Open");
		Assert.Equal("alert/alert_less_cash", Alert());
		// The confirm tapped twice before the popup closes: charged and grown once.
		Play.Do(POP, "tap " + tBag + " OnClick_OpenBuy_Jewel", "tap " + tBag + " OnClick_Open", "tap " + tBag + " OnClick_Open", "wait 1");
		Assert.Equal(1, DEF.gJewelBagLevel);
		Assert.Equal(150, DEF.Soul);
		Assert.Equal("LV.2", Play.Label(JEWEL + "/buy_bag/level"));
		// Level 1's room must exceed level 0's. The two UseJewel calls together ask for room + 12,
		// yet the total stays at room and the bag reports full.
		BigInteger tRoom = DEF_Balancing_Jewel.getJewelBagMax(1);
		Assert.True(tRoom > DEF_Balancing_Jewel.getJewelBagMax(0));
		DEF.UseJewel(2, tRoom + 5);
		DEF.UseJewel(0, 7);
		Assert.Equal(tRoom.ToString(), DEF.getJewelTotal.ToString());
		Assert.True(DEF.GetJewelBackFull);
	}

	[Fact]
	public void JewelsAreBoughtWithGemsInBundles()
	{
		// The shop offers tier 2 in bundles of 100 at 10 gems, and the player has 12. The other
		// mode's purchase is refused, the bundle costs 10 (12 to 2), and the refreshes use up the
		// last 2 until one is refused.
		ToField(() => { DEF.Cash = 12; DEF.gShopJewel = 2; DEF.gShopJewelCount = 100; DEF.gShopJewelCash = 10; });
		string tShop = JEWEL + "/item_jewel_pop";
		Play.Do("tap " + JEWEL + " Open", "wait 1", "tap " + JEWEL + " OnClick_Tap3", "tap " + tShop + " OnClick_Mode2", "tap " + tShop + " OnClick_Buy", "tap " + tShop + "/pop_confirm OnClick_Buy");
		Assert.Equal("alert/alert_less_cash", Alert());
		Play.Do(POP, "tap " + tShop + " OnClick_Mode1");
		Assert.Equal("100", Play.Label(tShop + "/count"));
		Play.Do("tap " + tShop + " OnClick_Buy", "tap " + tShop + "/pop_confirm OnClick_Buy");
		Assert.Equal("100", DEF.gJewel[2].ToString());
		Assert.Equal(2, DEF.Cash);
		Play.Do("tap " + tShop + " OnClick_Refresh", "tap " + tShop + " OnClick_Refresh", "tap " + tShop + " OnClick_Refresh");
		Assert.Equal("alert/alert_less_cash", Alert());
		Assert.Equal(0, DEF.Cash);
	}

	// DEF's rules: a pet joins the field while it has room, else storage; the ring kinds the costume texts
	// name (16, 17: four-star sword and mace) decode so.
	[Fact]
	public void APetIsAddedAndCountedAndRingKindsDecodeToGradeAndSkill()
	{
		// Prepares DEF without starting any game; the calls below act on it directly.
		DEF.Define();
		// Three kind-11 pets with the default two field slots: PetFieldCount counts 2 and the
		// third is in storage.
		for (int i = 0; i < 3; i++) DEF.PetGet(i, 11);
		Assert.Equal(2, DEF.PetFieldCount);
		Assert.Equal(1, DEF.gPetList[2].State);
		// Six values joined by spaces so that one comparison checks them all: grade and skill of
		// kinds 16 and 17, then the grades of 30 and 505.
		Assert.Equal("4 14 4 16 6 6", DEF.getAccesoryGrade(16) + " " + DEF_Accesory.AccessorySkill(16) + " " + DEF.getAccesoryGrade(17) + " " + DEF_Accesory.AccessorySkill(17) + " " + DEF.getAccesoryGrade(30) + " " + DEF.getAccesoryGrade(505));
		// A gacha-3 draw returns a kind from 15 to 19, the range the combine test starts from.
		int tKind = DEF.AccesoryGetFromGatcha(3);
		Assert.True(tKind >= 15 && tKind < 20);
	}
}

/*
 * Saves and loads the rule state (accessories, costumes, jewels, pets, soul weapons, dungeons,
 * ranking, events and village) through a flat string dictionary, and builds the arrays those
 * fields start with. DefineRules puts every rule field back to its default. LoadRules runs it
 * before reading, so keys missing from a save keep their defaults, and then recomputes pet DPS.
 * Rules sends the fields named in gRuleNames through DEF.cs's reflection pair, then packs by hand
 * the jagged, two-dimensional, BigInteger, pet and list fields. StateArray is the shared int-array
 * reader and writer.
 */
using ScottGarland;
using System.Collections.Generic;

public static partial class DEF
{
	#region SAVE_RULES
	public static void SaveRules(Dictionary<string, string> nSave)
	{
		// Writes into the dictionary it is given; getSaveData passes one that already holds the
		// DEF fields.
		Rules(nSave, true);
	}

	public static void LoadRules(Dictionary<string, string> nSave)
	{
		// Resetting first means a missing key gives the default, not a leftover value. The soul
		// lists are cleared here, and Rules only appends to them, so skipping the reset would pile
		// loaded entries on top of old ones.
		DefineRules();
		Rules(nSave, false);
		for(int i = 0; i < gPetList.Length; i++)
		{
			// Only slots with an index of 0 or more hold a pet; Init(-1) marks an empty slot.
			if(gPetList[i].Index >= 0)	DEF_Balancing_Pet.setPet_DPS(gPetList[i]);
		}
	}

	public static void DefineRules()
	{
		// -1 means no ring; DEF_Accesory's ability sum skips negative settings and kinds.
		Fill(gAccesory, -1);
		foreach(int[] tSet in gSetAccesory)	Fill(tSet, -1);
		Fill(gAccesorySlot, 0);
		gAccesoryListSlot = 0;
		gAccesorySetMax = 3;
		gPackageRing = 0;
		Fill(gEmbleBag, 0);
		gEmbleUPStep = 1;

		// Array.Clear zeroes these arrays whatever their element type, while Fill only accepts
		// int[].
		System.Array.Clear(gCostumeAuto, 0, gCostumeAuto.Length);
		System.Array.Clear(gCostumeCash, 0, gCostumeCash.Length);
		System.Array.Clear(gCostumeEmble, 0, gCostumeEmble.Length);
		Fill(gCostumeAutoStatic, 0);
		Fill(gCostumeShirt, -1);
		Fill(gCostumePants, -1);
		Fill(gCostumeSock, -1);
		Fill(gCostumeWing, 0);
		Fill(gArmorAwake, 0);
		Fill(gManagerWeapon, 0);
		gFocusArmor = gFocusHelmet = gFocusShirt = gFocusPants = gFocusSock = gFocusWing = gFocusManager = -1;
		gStoneArmor = gStoneHelmet = gStoneShirt = gStonePants = gStoneSock = gStoneWing = gStoneManager = -1;
		gCheckArmor11 = gCheckHelmet11 = 0;

		for(int i = 0; i < gJewel.Length; i++)	gJewel[i] = new BigInteger(0L);
		gJewelBagLevel = gJewelTarget = gShopJewel = 0;
		// The auto ticket count starts at its maximum.
		gJewelAutoTicket = DEF_Balancing_Jewel.getMaxAutoTicket(true);
		gShopJewelCash = 10;
		gShopJewelCount = 100;

		foreach(struct_save_pet tPet in gPetList)	tPet.Init(-1);
		gPetMaxCount = 2;
		// GetLength(0) is the row count; columns 0 to 2 of each row become -1.
		for(int i = 0; i < gPetBuyList.GetLength(0); i++)	gPetBuyList[i, 0] = gPetBuyList[i, 1] = gPetBuyList[i, 2] = -1;
		Fill(gPetStoneList, 0);
		Fill(gPetBuyStoneIndex, -1);
		Fill(gPetBuyStoneSort, -1);
		Fill(gPetBuyStonePrice, 0);

		foreach(List<struct_soulmode_weapon> tList in gSoulWeaponList)	tList.Clear();
		foreach(List<struct_soulstone> tList in gSoulStoneList)	tList.Clear();
		gSoulMakeIndex = 0;
		gSoulFocusSword = gSoulBoxOpenIndex = -1;
		Fill(gSoulBox, 0);
		gSoulCashGatcha = gSoulSoulGatcha = gSoulStoneGatcha = gSoulItemPlus = gSoulItemPlusBless = 0;
		gSoulItemBase = gTotalSoul = 0;
		gBestSword = gAutoWeapon = gWeaponUpCount = gVIPSoul = 0;
		gDungeonSoulFocus = -1;
		gDungeonSoulBestRecord = gAutoDungeonSoul = 0;
		// Row i starts with reward grade i and reward level i * 3, so row 2 gets grade 2 and level
		// 6.
		for(int i = 0; i < gDungeonSoulGage.Length; i++)
		{
			gDungeonSoulGage[i] = gDungeonSoulRewardSort[i] = 0;
			gDungeonSoulRewardGrade[i] = i;
			gDungeonSoulRewardLevel[i] = i * 3;
		}

		// Free dungeon tickets and PVP tickets both start at 5.
		gDungeonFreeTicket = gPVPTicket = 5;
		gDungeonTicket = gDungeon1LV = gDungeon2LV = gDungeon3LV = gDungeon3Count = gDungeon2Reward = gAutoDungeon2 = gAutoDungeonBoss = 0;
		gDungeon2Meter = 0;
		gNewBestStage = gTotalStage = 0;
		gMonsterNew = false;
		gDungeon1HP = DEF_Balancing_Monster.getDungeon1_MaxHP;

		gRankingID = gRankingReward = gPVPUser = string.Empty;
		gRankingMaxLevel = "0";
		gRankingLevel = gRankingNowStage = gRankPacket = gMyRank = gPVPWin = gRankBonus = gRankingBeforeBest = gRankingItem_No4_Count = 0;
		gRankingBeforeStage = -1;
		Fill(gRankingItem, 0);
		Fill(gRankingItem_vip, 0);

		gEvent = -1;
		gEventIndex = EventCount = 0;
		Fill(gMissionFinish, 0);
		gGift = gGiftList = string.Empty;
		gEVENTBuyCount = gEVENTRewardCount = gEventVideoCount = gMissionLv16 = gMissionManager = gPushGiftCount = 0;
		gMonthPackageCash = gMonthPackageRuby = gMonthPackageSoul = gPackageMonth = 0;

		// The fresh values are copied into the existing array, not swapped in as a new one. The
		// copy takes gTreasure.Length values from a twelve-entry source, so gTreasure must hold at
		// most twelve.
		System.Array.Copy(NewTreasure(), gTreasure, gTreasure.Length);
		Fill(gRelic, 0);

		gBankLevel = gManagerLevel = gVillageManager = Dimention = gDimentionCount = 0;
		System.Array.Clear(gVillage, 0, gVillage.Length);
		System.Array.Clear(gVillageTime, 0, gVillageTime.Length);
		Fill(gDimention, 0);
	}

	// The plain values and lists of these rules, saved by name as DEF.cs saves its own.
	static readonly string[] gRuleNames = ("gAccesory,gAccesorySlot,gAccesoryListSlot,gAccesorySetMax,gPackageRing,gEmbleBag,gEmbleUPStep,"
		+ "gCostumeAutoStatic,gCostumeShirt,gCostumePants,gCostumeSock,gCostumeWing,gArmorAwake,"
		+ "gManagerWeapon,gJewelBagLevel,gJewelTarget,gJewelAutoTicket,gShopJewel,gShopJewelCash,"
		+ "gShopJewelCount,gPetMaxCount,gPetStoneList,gPetBuyStoneIndex,gPetBuyStoneSort,gPetBuyStonePrice,"
		+ "gSoulMakeIndex,gSoulFocusSword,gSoulBox,gSoulBoxOpenIndex,gSoulCashGatcha,gSoulSoulGatcha,"
		+ "gSoulStoneGatcha,gSoulItemBase,gSoulItemPlus,gSoulItemPlusBless,gTotalSoul,gBestSword,gAutoWeapon,"
		+ "gWeaponUpCount,gVIPSoul,gDungeonSoulFocus,gDungeonSoulBestRecord,gAutoDungeonSoul,gDungeonSoulGage,"
		+ "gDungeonSoulRewardGrade,gDungeonSoulRewardLevel,gDungeonSoulRewardSort,gDungeonFreeTicket,"
		+ "gDungeonTicket,gPVPTicket,gDungeon1LV,gDungeon2LV,gDungeon3LV,gDungeon3Count,gDungeon2Reward,"
		+ "gDungeon2Meter,gAutoDungeon2,gAutoDungeonBoss,gNewBestStage,gTotalStage,gRankingID,"
		+ "gRankingMaxLevel,gRankingReward,gPVPUser,gRankingLevel,gRankingNowStage,gRankPacket,gMyRank,"
		+ "gPVPWin,gRankBonus,gRankingBeforeBest,gRankingBeforeStage,gRankingItem_No4_Count,gRankingItem,"
		+ "gRankingItem_vip,gEvent,gEventIndex,EventCount,gMissionFinish,gGiftList,gEVENTBuyCount,"
		+ "gEVENTRewardCount,gEventVideoCount,gMissionLv16,gMissionManager,gPushGiftCount,gMonthPackageCash,"
		+ "gMonthPackageRuby,gMonthPackageSoul,gPackageMonth,gTreasure,gRelic,gBankLevel,gManagerLevel,"
		+ "gVillageManager,Dimention,gDimentionCount,gDimention,gDungeon1HP,gVillageTime").Split(',');

	static void Rules(Dictionary<string, string> nSave, bool nOut)
	{
		// Fields named in gRuleNames go first; the rest below are packed by hand.
		if(nOut)	StateToText(gRuleNames, nSave);
		else		StateFromText(gRuleNames, nSave);
		// Each set is flattened to three ints, with set i, slot j at i * 3 + j, so set 2, slot 1
		// sits at 7. On save the copy back changes nothing. On load, StateArray fills tSet and the
		// copy back places it. Every set needs at least three slots, which NewSet provides.
		int[] tSet = new int[gSetAccesory.Length * 3];
		for(int i = 0; i < tSet.Length; i++)	tSet[i] = gSetAccesory[i / 3][i % 3];
		StateArray(nSave, nOut, "gSetAccesory", tSet);
		for(int i = 0; i < tSet.Length; i++)	gSetAccesory[i / 3][i % 3] = tSet[i];

		StateArray(nSave, nOut, "gCostumeAuto", gCostumeAuto);
		StateArray(nSave, nOut, "gCostumeCash", gCostumeCash);
		StateArray(nSave, nOut, "gCostumeEmble", gCostumeEmble);
		// These sixteen values are saved as one array, and each one's position is its key.
		// Inserting one in the middle would shift every value read from existing saves.
		int[] tCostume = { gFocusArmor, gFocusHelmet, gFocusShirt, gFocusPants, gFocusSock, gFocusWing, gFocusManager,
			gStoneArmor, gStoneHelmet, gStoneShirt, gStonePants, gStoneSock, gStoneWing, gStoneManager, gCheckArmor11, gCheckHelmet11 };
		StateArray(nSave, nOut, "gCostumeState", tCostume);
		gFocusArmor = tCostume[0]; gFocusHelmet = tCostume[1]; gFocusShirt = tCostume[2]; gFocusPants = tCostume[3];
		gFocusSock = tCostume[4]; gFocusWing = tCostume[5]; gFocusManager = tCostume[6];
		gStoneArmor = tCostume[7]; gStoneHelmet = tCostume[8]; gStoneShirt = tCostume[9]; gStonePants = tCostume[10];
		gStoneSock = tCostume[11]; gStoneWing = tCostume[12]; gStoneManager = tCostume[13];
		gCheckArmor11 = tCostume[14]; gCheckHelmet11 = tCostume[15];

		// string.Join writes each jewel as its ToString text. Loading rebuilds each one with the
		// string constructor, filling only as many as both the array and the text hold.
		if(nOut)	nSave["gJewel"] = string.Join(",", (object[])gJewel);
		else if(nSave.TryGetValue("gJewel", out string tJewel))
		{
			string[] tPart = tJewel.Split(',');
			for(int i = 0; i < gJewel.Length && i < tPart.Length; i++)	gJewel[i] = new BigInteger(tPart[i]);
		}

		// Six ints per pet, with pet i starting at i * 6 in the order Index, Level, Plus, State,
		// Skill, Exp; pet 3's Exp lands at 23.
		int[] tPets = new int[gPetList.Length * 6];
		for(int i = 0; i < gPetList.Length; i++)
		{
			struct_save_pet tOne = gPetList[i];
			int[] tValue = { tOne.Index, tOne.Level, tOne.Plus, tOne.State, tOne.Skill, tOne.Exp };
			System.Array.Copy(tValue, 0, tPets, i * 6, 6);
		}
		StateArray(nSave, nOut, "gPetList", tPets);
		// Pets are rebuilt only when the key is present; otherwise the Init(-1) from DefineRules
		// stands. Init with the saved index comes first, and the Load calls then fill in the rest.
		if(!nOut && nSave.ContainsKey("gPetList"))
		{
			for(int i = 0; i < gPetList.Length; i++)
			{
				struct_save_pet tOne = gPetList[i];
				tOne.Init(tPets[i * 6]);
				tOne.LoadLevel(tPets[i * 6 + 1]);
				tOne.LoadPlus(tPets[i * 6 + 2]);
				tOne.LoadState(tPets[i * 6 + 3]);
				tOne.LoadSkill(tPets[i * 6 + 4]);
				tOne.LoadExp(tPets[i * 6 + 5]);
			}
		}
		// The two-dimensional buy list is written row by row; StateArray splits it back by column
		// count.
		StateArray(nSave, nOut, "gPetBuyList", gPetBuyList);

		for(int i = 0; i < gSoulWeaponList.Length; i++)
		{
			string tKey = "gSoulWeapon" + i;
			// Each list is stored under its own key (gSoulWeapon0, gSoulWeapon1 and so on) as
			// "/"-joined entries. An empty list saves as an empty string, and empty pieces are
			// skipped on load, so it reads back empty.
			if(nOut)	nSave[tKey] = string.Join("/", gSoulWeaponList[i].ConvertAll(w => w.getSaveData()));
			else if(nSave.TryGetValue(tKey, out string tData))
			{
				foreach(string tOne in tData.Split('/'))
				{
					if(tOne.Length > 0)	gSoulWeaponList[i].Add(new struct_soulmode_weapon(tOne));
				}
			}
		}
		for(int i = 0; i < gSoulStoneList.Length; i++)
		{
			string tKey = "gSoulStone" + i;
			// Same layout as the soul weapons, under the gSoulStone keys.
			if(nOut)	nSave[tKey] = string.Join("/", gSoulStoneList[i].ConvertAll(w => w.getSaveData()));
			else if(nSave.TryGetValue(tKey, out string tData))
			{
				foreach(string tOne in tData.Split('/'))
				{
					if(tOne.Length > 0)	gSoulStoneList[i].Add(new struct_soulstone(tOne));
				}
			}
		}

		StateArray(nSave, nOut, "gVillage", gVillage);
	}

	static void StateArray(Dictionary<string, string> nSave, bool nOut, string nKey, System.Array nArray)
	{
		if(nOut)
		{
			// Cast<int> unboxes each element as an int, so only arrays whose elements are int can
			// be written here.
			nSave[nKey] = string.Join(",", System.Linq.Enumerable.Cast<int>(nArray));
			return;
		}
		// A missing key leaves the array unchanged.
		if(!nSave.TryGetValue(nKey, out string tText))	return;
		string[] tPart = tText.Split(',');
		// For a two-dimensional array, flat index i goes to row i / cols and column i % cols: with
		// 3 columns, index 7 is [2, 1]. For one dimension the count is unused.
		int tCols = nArray.Rank == 2 ? nArray.GetLength(1) : nArray.Length;
		// Stops at the shorter of the array and the text: extra values are ignored, missing ones
		// keep their current value, and unparsable ones are skipped.
		for(int i = 0; i < nArray.Length && i < tPart.Length; i++)
		{
			if(!int.TryParse(tPart[i], out int tValue))	continue;
			if(nArray.Rank == 2)	nArray.SetValue(tValue, i / tCols, i % tCols);
			else			nArray.SetValue(tValue, i);
		}
	}
	#endregion

	#region MAKE
	static void Fill(int[] nArray, int nValue)
	{
		for(int i = 0; i < nArray.Length; i++)	nArray[i] = nValue;
	}

	static int[] NewInt(int nSize, int nValue)
	{
		int[] tArray = new int[nSize];
		Fill(tArray, nValue);
		return tArray;
	}

	static int[,] NewInt2(int nRow, int nCol, int nValue)
	{
		int[,] tArray = new int[nRow, nCol];
		for(int i = 0; i < nRow; i++)	for(int j = 0; j < nCol; j++)	tArray[i, j] = nValue;
		return tArray;
	}

	static int[][] NewSet()
	{
		// ACCESORY_MAX_SET sets of three empty (-1) slots: the three-per-set shape that Rules
		// flattens.
		int[][] tArray = new int[ACCESORY_MAX_SET][];
		for(int i = 0; i < tArray.Length; i++)	tArray[i] = NewInt(3, -1);
		return tArray;
	}

	static BigInteger[] NewBig(int nSize)
	{
		BigInteger[] tArray = new BigInteger[nSize];
		for(int i = 0; i < tArray.Length; i++)	tArray[i] = new BigInteger(0L);
		return tArray;
	}

	static struct_save_pet[] NewPets(int nSize)
	{
		struct_save_pet[] tArray = new struct_save_pet[nSize];
		for(int i = 0; i < tArray.Length; i++)
		{
			// Each element gets its own instance, marked empty by Init(-1).
			tArray[i] = new struct_save_pet();
			tArray[i].Init(-1);
		}
		return tArray;
	}

	static List<T>[] NewLists<T>(int nSize)
	{
		List<T>[] tArray = new List<T>[nSize];
		for(int i = 0; i < tArray.Length; i++)	tArray[i] = new List<T>();
		return tArray;
	}

	// Twelve chest slots, the first row of four open, the rest locked (-1) until bought.
	static int[] NewTreasure()
	{
		int[] tArray = NewInt(12, -1);
		for(int i = 0; i < 4; i++)	tArray[i] = 0;
		return tArray;
	}
	#endregion
}

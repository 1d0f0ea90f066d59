using ScottGarland;
using System.Collections.Generic;

public static partial class DEF
{
	#region SAVE_RULES
	public static void SaveRules(Dictionary<string, string> nSave)
	{
		Rules(nSave, true);
	}

	public static void LoadRules(Dictionary<string, string> nSave)
	{
		DefineRules();
		Rules(nSave, false);
		for(int i = 0; i < gPetList.Length; i++)
		{
			if(gPetList[i].Index >= 0)	DEF_Balancing_Pet.setPet_DPS(gPetList[i]);
		}
	}

	public static void DefineRules()
	{
		Fill(gAccesory, -1);
		foreach(int[] tSet in gSetAccesory)	Fill(tSet, -1);
		Fill(gAccesorySlot, 0);
		gAccesoryListSlot = 0;
		gAccesorySetMax = 3;
		gPackageRing = 0;
		Fill(gEmbleBag, 0);
		gEmbleUPStep = 1;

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
		gJewelAutoTicket = DEF_Balancing_Jewel.getMaxAutoTicket(true);
		gShopJewelCash = 10;
		gShopJewelCount = 100;

		foreach(struct_save_pet tPet in gPetList)	tPet.Init(-1);
		gPetMaxCount = 2;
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
		for(int i = 0; i < gDungeonSoulGage.Length; i++)
		{
			gDungeonSoulGage[i] = gDungeonSoulRewardSort[i] = 0;
			gDungeonSoulRewardGrade[i] = i;
			gDungeonSoulRewardLevel[i] = i * 3;
		}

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

		System.Array.Copy(NewTreasure(), gTreasure, gTreasure.Length);
		Fill(gRelic, 0);

		gBankLevel = gManagerLevel = gVillageManager = Dimention = gDimentionCount = 0;
		System.Array.Clear(gVillage, 0, gVillage.Length);
		System.Array.Clear(gVillageTime, 0, gVillageTime.Length);
		Fill(gDimention, 0);
	}

	static void Rules(Dictionary<string, string> nSave, bool nOut)
	{
		A(nSave, nOut, "gAccesory", gAccesory);
		int[] tSet = new int[gSetAccesory.Length * 3];
		for(int i = 0; i < tSet.Length; i++)	tSet[i] = gSetAccesory[i / 3][i % 3];
		A(nSave, nOut, "gSetAccesory", tSet);
		for(int i = 0; i < tSet.Length; i++)	gSetAccesory[i / 3][i % 3] = tSet[i];
		A(nSave, nOut, "gAccesorySlot", gAccesorySlot);
		V(nSave, nOut, "gAccesoryListSlot", ref gAccesoryListSlot);
		V(nSave, nOut, "gAccesorySetMax", ref gAccesorySetMax);
		V(nSave, nOut, "gPackageRing", ref gPackageRing);
		A(nSave, nOut, "gEmbleBag", gEmbleBag);
		V(nSave, nOut, "gEmbleUPStep", ref gEmbleUPStep);

		A(nSave, nOut, "gCostumeAuto", gCostumeAuto);
		A(nSave, nOut, "gCostumeCash", gCostumeCash);
		A(nSave, nOut, "gCostumeEmble", gCostumeEmble);
		A(nSave, nOut, "gCostumeAutoStatic", gCostumeAutoStatic);
		A(nSave, nOut, "gCostumeShirt", gCostumeShirt);
		A(nSave, nOut, "gCostumePants", gCostumePants);
		A(nSave, nOut, "gCostumeSock", gCostumeSock);
		A(nSave, nOut, "gCostumeWing", gCostumeWing);
		A(nSave, nOut, "gArmorAwake", gArmorAwake);
		A(nSave, nOut, "gManagerWeapon", gManagerWeapon);
		int[] tCostume = { gFocusArmor, gFocusHelmet, gFocusShirt, gFocusPants, gFocusSock, gFocusWing, gFocusManager,
			gStoneArmor, gStoneHelmet, gStoneShirt, gStonePants, gStoneSock, gStoneWing, gStoneManager, gCheckArmor11, gCheckHelmet11 };
		A(nSave, nOut, "gCostumeState", tCostume);
		gFocusArmor = tCostume[0]; gFocusHelmet = tCostume[1]; gFocusShirt = tCostume[2]; gFocusPants = tCostume[3];
		gFocusSock = tCostume[4]; gFocusWing = tCostume[5]; gFocusManager = tCostume[6];
		gStoneArmor = tCostume[7]; gStoneHelmet = tCostume[8]; gStoneShirt = tCostume[9]; gStonePants = tCostume[10];
		gStoneSock = tCostume[11]; gStoneWing = tCostume[12]; gStoneManager = tCostume[13];
		gCheckArmor11 = tCostume[14]; gCheckHelmet11 = tCostume[15];

		if(nOut)	nSave["gJewel"] = string.Join(",", (object[])gJewel);
		else if(nSave.TryGetValue("gJewel", out string tJewel))
		{
			string[] tPart = tJewel.Split(',');
			for(int i = 0; i < gJewel.Length && i < tPart.Length; i++)	gJewel[i] = new BigInteger(tPart[i]);
		}
		V(nSave, nOut, "gJewelBagLevel", ref gJewelBagLevel);
		V(nSave, nOut, "gJewelTarget", ref gJewelTarget);
		V(nSave, nOut, "gJewelAutoTicket", ref gJewelAutoTicket);
		V(nSave, nOut, "gShopJewel", ref gShopJewel);
		V(nSave, nOut, "gShopJewelCash", ref gShopJewelCash);
		V(nSave, nOut, "gShopJewelCount", ref gShopJewelCount);

		int[] tPets = new int[gPetList.Length * 6];
		for(int i = 0; i < gPetList.Length; i++)
		{
			struct_save_pet tOne = gPetList[i];
			int[] tValue = { tOne.Index, tOne.Level, tOne.Plus, tOne.State, tOne.Skill, tOne.Exp };
			System.Array.Copy(tValue, 0, tPets, i * 6, 6);
		}
		A(nSave, nOut, "gPetList", tPets);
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
		V(nSave, nOut, "gPetMaxCount", ref gPetMaxCount);
		A(nSave, nOut, "gPetBuyList", gPetBuyList);
		A(nSave, nOut, "gPetStoneList", gPetStoneList);
		A(nSave, nOut, "gPetBuyStoneIndex", gPetBuyStoneIndex);
		A(nSave, nOut, "gPetBuyStoneSort", gPetBuyStoneSort);
		A(nSave, nOut, "gPetBuyStonePrice", gPetBuyStonePrice);

		for(int i = 0; i < gSoulWeaponList.Length; i++)
		{
			string tKey = "gSoulWeapon" + i;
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
			if(nOut)	nSave[tKey] = string.Join("/", gSoulStoneList[i].ConvertAll(w => w.getSaveData()));
			else if(nSave.TryGetValue(tKey, out string tData))
			{
				foreach(string tOne in tData.Split('/'))
				{
					if(tOne.Length > 0)	gSoulStoneList[i].Add(new struct_soulstone(tOne));
				}
			}
		}
		V(nSave, nOut, "gSoulMakeIndex", ref gSoulMakeIndex);
		V(nSave, nOut, "gSoulFocusSword", ref gSoulFocusSword);
		A(nSave, nOut, "gSoulBox", gSoulBox);
		V(nSave, nOut, "gSoulBoxOpenIndex", ref gSoulBoxOpenIndex);
		V(nSave, nOut, "gSoulCashGatcha", ref gSoulCashGatcha);
		V(nSave, nOut, "gSoulSoulGatcha", ref gSoulSoulGatcha);
		V(nSave, nOut, "gSoulStoneGatcha", ref gSoulStoneGatcha);
		V(nSave, nOut, "gSoulItemBase", ref gSoulItemBase);
		V(nSave, nOut, "gSoulItemPlus", ref gSoulItemPlus);
		V(nSave, nOut, "gSoulItemPlusBless", ref gSoulItemPlusBless);
		V(nSave, nOut, "gTotalSoul", ref gTotalSoul);
		V(nSave, nOut, "gBestSword", ref gBestSword);
		V(nSave, nOut, "gAutoWeapon", ref gAutoWeapon);
		V(nSave, nOut, "gWeaponUpCount", ref gWeaponUpCount);
		V(nSave, nOut, "gVIPSoul", ref gVIPSoul);
		V(nSave, nOut, "gDungeonSoulFocus", ref gDungeonSoulFocus);
		V(nSave, nOut, "gDungeonSoulBestRecord", ref gDungeonSoulBestRecord);
		V(nSave, nOut, "gAutoDungeonSoul", ref gAutoDungeonSoul);
		A(nSave, nOut, "gDungeonSoulGage", gDungeonSoulGage);
		A(nSave, nOut, "gDungeonSoulRewardGrade", gDungeonSoulRewardGrade);
		A(nSave, nOut, "gDungeonSoulRewardLevel", gDungeonSoulRewardLevel);
		A(nSave, nOut, "gDungeonSoulRewardSort", gDungeonSoulRewardSort);

		V(nSave, nOut, "gDungeonFreeTicket", ref gDungeonFreeTicket);
		V(nSave, nOut, "gDungeonTicket", ref gDungeonTicket);
		V(nSave, nOut, "gPVPTicket", ref gPVPTicket);
		if(nOut)	nSave["gDungeon1HP"] = gDungeon1HP.ToString();
		else if(nSave.TryGetValue("gDungeon1HP", out string tHP))	gDungeon1HP = new BigInteger(tHP);
		V(nSave, nOut, "gDungeon1LV", ref gDungeon1LV);
		V(nSave, nOut, "gDungeon2LV", ref gDungeon2LV);
		V(nSave, nOut, "gDungeon3LV", ref gDungeon3LV);
		V(nSave, nOut, "gDungeon3Count", ref gDungeon3Count);
		V(nSave, nOut, "gDungeon2Reward", ref gDungeon2Reward);
		V(nSave, nOut, "gDungeon2Meter", ref gDungeon2Meter);
		V(nSave, nOut, "gAutoDungeon2", ref gAutoDungeon2);
		V(nSave, nOut, "gAutoDungeonBoss", ref gAutoDungeonBoss);
		V(nSave, nOut, "gNewBestStage", ref gNewBestStage);
		V(nSave, nOut, "gTotalStage", ref gTotalStage);

		V(nSave, nOut, "gRankingID", ref gRankingID);
		V(nSave, nOut, "gRankingMaxLevel", ref gRankingMaxLevel);
		V(nSave, nOut, "gRankingReward", ref gRankingReward);
		V(nSave, nOut, "gPVPUser", ref gPVPUser);
		V(nSave, nOut, "gRankingLevel", ref gRankingLevel);
		V(nSave, nOut, "gRankingNowStage", ref gRankingNowStage);
		V(nSave, nOut, "gRankPacket", ref gRankPacket);
		V(nSave, nOut, "gMyRank", ref gMyRank);
		V(nSave, nOut, "gPVPWin", ref gPVPWin);
		V(nSave, nOut, "gRankBonus", ref gRankBonus);
		V(nSave, nOut, "gRankingBeforeBest", ref gRankingBeforeBest);
		V(nSave, nOut, "gRankingBeforeStage", ref gRankingBeforeStage);
		V(nSave, nOut, "gRankingItem_No4_Count", ref gRankingItem_No4_Count);
		A(nSave, nOut, "gRankingItem", gRankingItem);
		A(nSave, nOut, "gRankingItem_vip", gRankingItem_vip);

		V(nSave, nOut, "gEvent", ref gEvent);
		V(nSave, nOut, "gEventIndex", ref gEventIndex);
		V(nSave, nOut, "EventCount", ref EventCount);
		A(nSave, nOut, "gMissionFinish", gMissionFinish);
		V(nSave, nOut, "gGiftList", ref gGiftList);
		V(nSave, nOut, "gEVENTBuyCount", ref gEVENTBuyCount);
		V(nSave, nOut, "gEVENTRewardCount", ref gEVENTRewardCount);
		V(nSave, nOut, "gEventVideoCount", ref gEventVideoCount);
		V(nSave, nOut, "gMissionLv16", ref gMissionLv16);
		V(nSave, nOut, "gMissionManager", ref gMissionManager);
		V(nSave, nOut, "gPushGiftCount", ref gPushGiftCount);
		V(nSave, nOut, "gMonthPackageCash", ref gMonthPackageCash);
		V(nSave, nOut, "gMonthPackageRuby", ref gMonthPackageRuby);
		V(nSave, nOut, "gMonthPackageSoul", ref gMonthPackageSoul);
		V(nSave, nOut, "gPackageMonth", ref gPackageMonth);

		A(nSave, nOut, "gTreasure", gTreasure);
		A(nSave, nOut, "gRelic", gRelic);

		V(nSave, nOut, "gBankLevel", ref gBankLevel);
		V(nSave, nOut, "gManagerLevel", ref gManagerLevel);
		V(nSave, nOut, "gVillageManager", ref gVillageManager);
		A(nSave, nOut, "gVillage", gVillage);
		if(nOut)	nSave["gVillageTime"] = string.Join(",", gVillageTime);
		else if(nSave.TryGetValue("gVillageTime", out string tTime))
		{
			string[] tPart = tTime.Split(',');
			for(int i = 0; i < gVillageTime.Length && i < tPart.Length; i++)	long.TryParse(tPart[i], out gVillageTime[i]);
		}
		V(nSave, nOut, "Dimention", ref Dimention);
		V(nSave, nOut, "gDimentionCount", ref gDimentionCount);
		A(nSave, nOut, "gDimention", gDimention);
	}

	static void V(Dictionary<string, string> nSave, bool nOut, string nKey, ref int nValue)
	{
		if(nOut)	nSave[nKey] = nValue.ToString();
		else if(nSave.TryGetValue(nKey, out string tText))	int.TryParse(tText, out nValue);
	}

	static void V(Dictionary<string, string> nSave, bool nOut, string nKey, ref long nValue)
	{
		if(nOut)	nSave[nKey] = nValue.ToString();
		else if(nSave.TryGetValue(nKey, out string tText))	long.TryParse(tText, out nValue);
	}

	static void V(Dictionary<string, string> nSave, bool nOut, string nKey, ref string nValue)
	{
		if(nOut)	nSave[nKey] = nValue;
		else if(nSave.TryGetValue(nKey, out string tText))	nValue = tText;
	}

	static void A(Dictionary<string, string> nSave, bool nOut, string nKey, System.Array nArray)
	{
		if(nOut)
		{
			nSave[nKey] = string.Join(",", System.Linq.Enumerable.Cast<int>(nArray));
			return;
		}
		if(!nSave.TryGetValue(nKey, out string tText))	return;
		string[] tPart = tText.Split(',');
		int tCols = nArray.Rank == 2 ? nArray.GetLength(1) : nArray.Length;
		for(int i = 0; i < nArray.Length && i < tPart.Length; i++)
		{
			if(!int.TryParse(tPart[i], out int tN))	continue;
			if(nArray.Rank == 2)	nArray.SetValue(tN, i / tCols, i % tCols);
			else			nArray.SetValue(tN, i);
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

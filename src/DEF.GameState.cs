/*
 * Holds the game's saved progress as static fields of the partial class DEF, grouped by feature:
 * rings, costumes, jewels, pets, soul gear, dungeons, ranking, events, treasure and village. Small
 * helpers keep each group's rules. Rings live in gAccesory and are worn by putting their list
 * index into gSetAccesory. Jewels are clamped to the bag limit of the current level. Soul weapons
 * and stones are flagged deleted and later purged with RemoveAll. Ticket and key counters refill
 * up to maxima built from ranking items and wings. Some arrays mark an empty entry with -1 (ring
 * list, pet offers) and others with 0 (soul boxes, treasures).
 */
using UnityEngine;
using ScottGarland;
using System.Collections.Generic;

public static partial class DEF
{
	/// <summary>
	/// Cast to int, a sort indexes gSoulWeaponList, so the order of these values fixes which list
	/// each sort reads.
	/// </summary>
	public enum SoulWeapon { SWORD, SHIELD, HELMET, ARMOR, WING };
	/// <summary>
	/// Each stone sort indexes gSoulStoneList, which has one list per value here.
	/// </summary>
	public enum SoulStone { ATT, CRT, PET_ATT, PET_CRT, GOLD, MONGOLD, JEWEL, EMBLE, SUPERCRT, WARNING, BOSSATTACK, HELLHOWLING, ENERGYOFHEAVY, HOLYBEAR, BRUTALSWORD, HURTORVAMPIRE };
	public enum SoulRing { SECOND01, SECOND02, SECOND03, SECOND04, SECOND05, SECOND06, SECOND07, SECOND08, SECOND09 };

	#region ACCESSORY
	/// <summary>
	/// The number of ring slots; it sizes gAccesorySlot and bounds the slot loops in DEF_Accesory
	/// and DEF_Balancing.
	/// </summary>
	public const int			ACCESORY_MAX_SET	= 14;
	/// <summary>
	/// Ring kinds owned, one per entry, with -1 for an empty entry; worn rings point into this
	/// array by index.
	/// </summary>
	public static int[]			gAccesory			= NewInt(100, -1);
	/// <summary>
	/// Read as gSetAccesory[slot][set]; each entry is an index into gAccesory, or -1 when the slot
	/// is empty in that set.
	/// </summary>
	public static int[][]		gSetAccesory		= NewSet();
	/// <summary>
	/// Level of each slot, 0 to 2; a level 2 slot doubles its ring in
	/// DEF_Accesory.getAccesoryAbillity.
	/// </summary>
	public static int[]			gAccesorySlot		= new int[ACCESORY_MAX_SET];
	/// <summary>
	/// The set column used whenever a caller passes a negative set.
	/// </summary>
	public static int			gAccesoryListSlot;
	/// <summary>
	/// How many slots getSlotCount counts; OpenAccesorySetMax raises it by one up to 14.
	/// </summary>
	public static int			gAccesorySetMax		= 3;
	public static int			gPackageRing;
	public static int[]			gEmbleBag			= new int[10];
	public static long			gEmbleUPStep		= 1;

	public static int getAccesorySetMax { get { return gAccesorySetMax; } }

	/// <summary>
	/// The list is full once no -1 entry remains.
	/// </summary>
	public static bool IsAccesoryFull { get { return System.Array.IndexOf(gAccesory, -1) < 0; } }

	public static int AccesoryList(int nIndex)
	{
		// An index out of range reads like an empty entry.
		if(nIndex < 0 || nIndex >= gAccesory.Length)	return -1;
		return gAccesory[nIndex];
	}

	// Returns the list index the accessory went to, -1 when the list is full.
	public static int AccesoryADD(int nKind)
	{
		// Takes the first free entry, so the returned index is the one to store in gSetAccesory;
		// callers must handle -1.
		int tIndex = System.Array.IndexOf(gAccesory, -1);
		if(tIndex >= 0)	gAccesory[tIndex] = nKind;
		return tIndex;
	}

	public static void AccesoryREMOVE(int nIndex)
	{
		if(nIndex < 0 || nIndex >= gAccesory.Length)	return;
		// The set entries pointing at this index are also reset below, so no slot keeps wearing a
		// removed ring.
		gAccesory[nIndex] = -1;
		for(int i = 0; i < gSetAccesory.Length; i++)
		{
			// Only the first three set columns are scanned.
			for(int j = 0; j < 3; j++)
			{
				if(gSetAccesory[i][j] == nIndex)	gSetAccesory[i][j] = -1;
			}
		}
	}

	public static void AccesoryListChange(int nIndex, int nKind)
	{
		// This index is not range-checked, unlike AccesoryList.
		gAccesory[nIndex] = nKind;
	}

	// Kinds 0..29 hold five per grade (grade = kind / 5 + 1, as pop_info_accesory reads them; 16 and 17 are
	// the 4-star rings the costume texts name); 30..37 (the 6-star rerolls) and the 500+ package rings are grade 6.
	public static int getAccesoryGrade(int nKind)
	{
		// An empty entry (-1) has grade 0. For example, kind 17 gives 17 / 5 + 1 = 4.
		if(nKind < 0)	return 0;
		if(nKind >= 30)	return 6;
		return nKind / 5 + 1;
	}

	// A draw of tier n gives an accessory of grade n + 1 (combining five of grade n gives grade n + 1).
	public static int AccesoryGetFromGatcha(int nTier)
	{
		int tGrade = nTier + 1;
		// From tier 5 up the grade passes 6 and the kind is drawn from 30..37, since Random.Range
		// with ints excludes the upper bound.
		if(tGrade > 6)	return 30 + Random.Range(0, 8);
		if(tGrade < 1)	tGrade = 1;
		// For example, tier 2 gives grade 3 and a kind in 10..14; a negative tier is clamped to
		// grade 1.
		return (tGrade - 1) * 5 + Random.Range(0, 5);
	}

	public static int getAccesorySetting(int nSlot)
	{
		// A set of -1 means the current set, gAccesoryListSlot.
		return getAccesorySetting(nSlot, -1);
	}

	public static int getAccesorySetting(int nSlot, int nSet)
	{
		return gSetAccesory[nSlot][nSet < 0 ? gAccesoryListSlot : nSet];
	}

	public static void setAccesorySetting(int nSlot, int nSet, int nIndex)
	{
		gSetAccesory[nSlot][nSet < 0 ? gAccesoryListSlot : nSet] = nIndex;
	}

	public static int FindAccesorySetting(int nIndex, int nSet)
	{
		for(int i = 0; i < gSetAccesory.Length; i++)
		{
			// Returns the first slot wearing that list index in the given set, or -1 when none
			// does.
			if(getAccesorySetting(i, nSet) == nIndex)	return i;
		}
		return -1;
	}

	public static int getAccesorySlot(int nSlot)
	{
		return gAccesorySlot[nSlot];
	}

	public static void AccesorySlotUP(int nSlot)
	{
		// Slot levels stop at 2.
		if(gAccesorySlot[nSlot] < 2)	gAccesorySlot[nSlot]++;
	}

	public static void OpenAccesorySetMax()
	{
		if(gAccesorySetMax < ACCESORY_MAX_SET)	gAccesorySetMax++;
	}

	public static int getSlotNextLevel()
	{
		// Reads the level of the last slot only.
		return gAccesorySlot[ACCESORY_MAX_SET - 1] + 1;
	}

	public static int getSlotCount(int nLevel)
	{
		int tCount = 0;
		// Only open slots count, so slots at or past gAccesorySetMax are ignored even when raised.
		for(int i = 0; i < gAccesorySetMax; i++)
		{
			if(gAccesorySlot[i] >= nLevel)	tCount++;
		}
		return tCount;
	}

	public static string getSkillSortTextColorString(int nSort)
	{
		Color tColor = getSkillSortTextColor(nSort);
		// Builds a bracketed hex colour tag from the colour's channels, truncating each to a byte.
		// For example, r 1, g 0.5, b 0 gives 255, 127, 0 and so "[ff7f00]".
		return "[" + ((int)(tColor.r * 255)).ToString("x2") + ((int)(tColor.g * 255)).ToString("x2") + ((int)(tColor.b * 255)).ToString("x2") + "]";
	}
	#endregion

	#region COSTUME
	public static int[,]		gCostumeAuto		= new int[7, DEF_COSTUME.MAX_AUTOGET];
	public static int[,]		gCostumeCash		= new int[7, 1];
	public static int[,]		gCostumeEmble		= new int[7, DEF_COSTUME.MAX_EMBLE];
	public static int[]			gCostumeAutoStatic	= new int[DEF_COSTUME.MAX_AUTOGET];
	/// <summary>
	/// Shirt, pants and sock entries start at -1.
	/// </summary>
	public static int[]			gCostumeShirt		= NewInt(DEF_COSTUME.MAX_ELSE, -1);
	public static int[]			gCostumePants		= NewInt(DEF_COSTUME.MAX_ELSE, -1);
	public static int[]			gCostumeSock		= NewInt(DEF_COSTUME.MAX_ELSE, -1);
	/// <summary>
	/// One entry more than MAX_WING; DEF_Balancing.ElseSetBonus counts entries above 0 as owned
	/// wings.
	/// </summary>
	public static int[]			gCostumeWing		= new int[DEF_COSTUME.MAX_WING + 1];
	public static int[]			gArmorAwake			= new int[DEF_COSTUME.MAX_AUTOGET];
	public static int[]			gManagerWeapon		= new int[DEF_COSTUME.MAX_MANAGER_WEAPON];
	public static int			gFocusArmor = -1, gFocusHelmet = -1, gFocusShirt = -1, gFocusPants = -1, gFocusSock = -1, gFocusWing = -1, gFocusManager = -1;
	public static int			gStoneArmor = -1, gStoneHelmet = -1, gStoneShirt = -1, gStonePants = -1, gStoneSock = -1, gStoneWing = -1, gStoneManager = -1;
	public static int			gCheckArmor11, gCheckHelmet11;
	#endregion

	#region JEWEL
	/// <summary>
	/// One count per jewel sort; the bag limit applies to their sum, not to each sort.
	/// </summary>
	public static BigInteger[]	gJewel				= NewBig(DEF_Balancing_Jewel.JEWEL_MAX);
	public static int			gJewelBagLevel;
	public static int			gJewelTarget;
	public static int			gJewelAutoTicket;
	public static int			gShopJewel;
	public static int			gShopJewelCash		= 10;
	public static int			gShopJewelCount		= 100;

	public static int getJewelBagLevel { get { return gJewelBagLevel; } }

	public static BigInteger getJewelCount(int nIndex)
	{
		return gJewel[nIndex];
	}

	public static BigInteger getJewelTotal
	{
		get
		{
			BigInteger tTotal = new BigInteger(0L);
			for(int i = 0; i < gJewel.Length; i++)	tTotal += gJewel[i];
			return tTotal;
		}
	}

	/// <summary>
	/// Full once the sum of every sort reaches the maximum of the current bag level.
	/// </summary>
	public static bool GetJewelBackFull { get { return getJewelTotal >= DEF_Balancing_Jewel.getJewelBagMax(gJewelBagLevel); } }

	// Adds (+n) or spends (-n); an addition only fills what room the bag of this level has left.
	public static void UseJewel(int nSort, BigInteger nCount)
	{
		// Only additions are clamped; negative counts are applied as given.
		if(nCount > 0)
		{
			BigInteger tRoom = DEF_Balancing_Jewel.getJewelBagMax(gJewelBagLevel) - getJewelTotal;
			// The room can be negative when the total already exceeds the maximum, as
			// ChangeUseJewel allows. Clamping it to 0 keeps an addition from lowering the count.
			if(tRoom < 0)		tRoom = 0;
			// For example, a bag max of 1000 holding 950 lets an addition of 80 add only 50.
			if(nCount > tRoom)	nCount = tRoom;
		}
		gJewel[nSort] += nCount;
	}

	public static void ChangeUseJewel(int nIndex, BigInteger nCount)
	{
		// Applies the count without the bag limit.
		gJewel[nIndex] += nCount;
	}

	public static void JewelBagLevelUP()
	{
		gJewelBagLevel++;
	}

	// New cash offer: the jewel the field drops now, 50 monsters' worth a unit, raised by upgrade 12 (Golden Bag).
	public static void RefreshJewelBuyInfo()
	{
		gShopJewel = DEF_Balancing_Jewel.MakeJewel();
		BigInteger tCount = DEF_Balancing_Jewel.getFromMonster(false) * 50;
		// The upgrade bonus becomes a whole percent and truncates. For example, 3 jewels a monster
		// gives 150, and a bonus of 0.25 multiplies by 125, giving 187 after the division.
		tCount *= (long)((1.0 + DEF_Balancing_Emble.getHeroUpgradeEffect(12, getHeroUpgrade(12))) * 100);
		tCount /= 100;
		// The cap (21474836) and the floor of 1 keep the value within int range, so int.Parse
		// below cannot overflow.
		if(tCount > int.MaxValue / 100)	tCount = int.MaxValue / 100;
		if(tCount < 1)	tCount = 1;
		gShopJewelCount = int.Parse(tCount.ToString());
		gShopJewelCash = 10;
	}
	#endregion

	#region PET
	public const int			MAX_PET_SHOW		= 9;
	/// <summary>
	/// Thirty pet entries, with both field and stored pets in the same array.
	/// </summary>
	public static struct_save_pet[]	gPetList		= NewPets(30);
	public static int			gPetMaxCount		= 2;
	/// <summary>
	/// Each row is one offer: pet index, jewel sort, jewel count; an index of -1 marks a cleared
	/// offer.
	/// </summary>
	public static int[,]		gPetBuyList			= NewInt2(3, 3, -1);
	public static int[]			gPetStoneList		= new int[25];
	public static int[]			gPetBuyStoneIndex	= NewInt(2, -1);
	public static int[]			gPetBuyStoneSort	= NewInt(2, -1);
	public static int[]			gPetBuyStonePrice	= new int[2];

	public static int PetFieldCount
	{
		get
		{
			int tCount = 0;
			for(int i = 0; i < gPetList.Length; i++)
			{
				// Counts pets that exist (Index >= 0) and are on the field (State 0).
				if(gPetList[i].Index >= 0 && gPetList[i].State == 0)	tCount++;
			}
			return tCount;
		}
	}

	// A new pet joins the field while it has room, otherwise it goes to storage.
	public static void PetGet(int nSlot, int nPet)
	{
		// Taken before Init so the new pet is not counted against the field limit.
		bool tField = PetFieldCount < gPetMaxCount;
		gPetList[nSlot].Init(nPet);
		if(!tField)	gPetList[nSlot].MoveToSave();
	}

	public static int getPetBuyListIndex(int nIndex)		{ return gPetBuyList[nIndex, 0]; }
	public static int getPetBuyListJewelSort(int nIndex)	{ return gPetBuyList[nIndex, 1]; }
	public static int getPetBuyListJewelCount(int nIndex)	{ return gPetBuyList[nIndex, 2]; }

	public static void PetBuyListClear(int nIndex)
	{
		gPetBuyList[nIndex, 0] = -1;
	}
	#endregion

	#region SOUL
	/// <summary>
	/// One list per weapon sort, indexed by (int)SoulWeapon.
	/// </summary>
	public static List<struct_soulmode_weapon>[]	gSoulWeaponList	= NewLists<struct_soulmode_weapon>(6);
	public static List<struct_soulstone>[]			gSoulStoneList	= NewLists<struct_soulstone>(16);
	public static int			gSoulMakeIndex;
	public static int			gSoulFocusSword		= -1;
	public static int[]			gSoulBox			= new int[4];
	public static int			gSoulBoxOpenIndex	= -1;
	public static int			gSoulCashGatcha, gSoulSoulGatcha, gSoulStoneGatcha;
	public static long			gSoulItemBase;
	public static int			gSoulItemPlus, gSoulItemPlusBless;
	public static long			gTotalSoul;
	public static int			gBestSword, gAutoWeapon, gWeaponUpCount, gVIPSoul;
	public static int			gDungeonSoulFocus, gDungeonSoulBestRecord, gAutoDungeonSoul;
	public static int[]			gDungeonSoulGage		= new int[5];
	public static int[]			gDungeonSoulRewardGrade	= new int[5];
	public static int[]			gDungeonSoulRewardLevel	= new int[5];
	public static int[]			gDungeonSoulRewardSort	= new int[5];

	public static List<struct_soulmode_weapon> SoulWeaponList(SoulWeapon nSort)
	{
		return gSoulWeaponList[(int)nSort];
	}

	public static void SoulWeaponListAdd(SoulWeapon nSort, struct_soulmode_weapon nWeapon)
	{
		// A running counter gives each added weapon a larger MakeIndex than the one before.
		nWeapon.MakeIndex = gSoulMakeIndex++;
		gSoulWeaponList[(int)nSort].Add(nWeapon);
	}

	public static void SoulWeaponListRefreshAll()
	{
		for(int i = 0; i < gSoulWeaponList.Length; i++)
		{
			// Removing deleted weapons shifts list indices, so the cached sword focus index is
			// recomputed below.
			gSoulWeaponList[i].RemoveAll(w => w.IsDelete);
			for(int j = 0; j < gSoulWeaponList[i].Count; j++)	gSoulWeaponList[i][j].ReadyOff();
		}
		SetFocusSoulWeapon(SoulWeapon.SWORD);
	}

	public static struct_soulmode_weapon GetFocusSoulWeapon(SoulWeapon nSort)
	{
		int tIndex = FindFocus(nSort);
		// Returns null when nothing of that sort is focused.
		return tIndex < 0 ? null : gSoulWeaponList[(int)nSort][tIndex];
	}

	// The list index of the equipped weapon of that sort, -1 for none.
	public static int SetFocusSoulWeapon(SoulWeapon nSort)
	{
		int tIndex = FindFocus(nSort);
		// Only the sword's focus index is cached.
		if(nSort == SoulWeapon.SWORD)	gSoulFocusSword = tIndex;
		return tIndex;
	}

	static int FindFocus(SoulWeapon nSort)
	{
		List<struct_soulmode_weapon> tList = gSoulWeaponList[(int)nSort];
		for(int i = 0; i < tList.Count; i++)
		{
			// Deleted weapons are skipped even if still flagged as focused.
			if(tList[i].IsFocus && !tList[i].IsDelete)	return i;
		}
		return -1;
	}

	public static int GetSoulWeaponInList_OLD(int nIndex)
	{
		List<struct_soulmode_weapon> tList = gSoulWeaponList[(int)SoulWeapon.SWORD];
		// Out-of-range indices give -1.
		if(nIndex < 0 || nIndex >= tList.Count)	return -1;
		return tList[nIndex].Weapon;
	}

	public static List<struct_soulstone> GetSoulStoneList(SoulStone nSort)
	{
		return gSoulStoneList[(int)nSort];
	}

	public static int GetSoulStoneListCount(SoulStone nSort)
	{
		int tCount = 0;
		// Stones flagged deleted stay in the list until SoulRingListRefreshAll but are not
		// counted.
		foreach(struct_soulstone tStone in gSoulStoneList[(int)nSort])
		{
			if(!tStone.IsDelete)	tCount++;
		}
		return tCount;
	}

	public static void SoulRingListRefreshAll()
	{
		// Purges deleted stones from each list, which shifts the indices of those left.
		for(int i = 0; i < gSoulStoneList.Length; i++)	gSoulStoneList[i].RemoveAll(s => s.IsDelete);
	}

	// A necklace gives the sum of the values of the pieces it holds.
	public static long getStoneValue(SoulStone nSort)
	{
		long tValue = 0;
		foreach(struct_soulstone tStone in gSoulStoneList[(int)nSort])
		{
			if(!tStone.IsDelete)	tValue += DEF_Balancing_SoulMode.getStoneValue(nSort, tStone.Level);
		}
		return tValue;
	}

	public static int GetSoulBoxCount
	{
		get
		{
			int tCount = 0;
			for(int i = 0; i < gSoulBox.Length; i++)
			{
				// A slot holding a value above 0 holds a box.
				if(gSoulBox[i] > 0)	tCount++;
			}
			return tCount;
		}
	}

	// The box goes to the first empty slot; with none opening it starts opening (box 1: 8 h, 2: 4 h, 3: 1 h).
	public static void GetSoulBox(int nBox)
	{
		// 0 marks an empty slot; with no empty slot the box is dropped.
		int tSlot = System.Array.IndexOf(gSoulBox, 0);
		if(tSlot < 0)	return;
		gSoulBox[tSlot] = nBox;
		// Only one box opens at a time, and a new box starts the timer only when none is opening.
		if(gSoulBoxOpenIndex < 0)
		{
			gSoulBoxOpenIndex = tSlot;
			// The time is in milliseconds: box 2 gives 4 * 3600000 = 14400000 after gServerTime,
			// and any box other than 1 or 2 takes one hour.
			gSoulBoxTime = gServerTime + (nBox == 1 ? 8L : nBox == 2 ? 4L : 1L) * 3600000L;
		}
	}

	// Old item sorts: 1 base, 2 power-up stone, 3 blessed stone.
	public static void UseSoulItemElse_OLD(int nSort, int nCount)
	{
		// Other sorts change nothing.
		if(nSort == 1)			gSoulItemBase += nCount;
		else if(nSort == 2)		gSoulItemPlus += nCount;
		else if(nSort == 3)		gSoulItemPlusBless += nCount;
	}
	#endregion

	#region DUNGEON
	public static int			gDungeonFreeTicket	= 5;
	public static int			gDungeonTicket;
	public static int			gPVPTicket			= 5;
	public static BigInteger	gDungeon1HP			= new BigInteger(0L);
	public static int			gDungeon1LV, gDungeon2LV, gDungeon3LV, gDungeon3Count, gDungeon2Reward;
	public static long			gDungeon2Meter;
	public static int			gAutoDungeon2, gAutoDungeonBoss;
	public static int			gNewBestStage, gTotalStage;
	public static bool			gMonsterNew;

	// Free tickets refill up to the maximum; bought ones (gDungeonTicket) come on top.
	public static int DungeonTicket { get { return gDungeonFreeTicket + gDungeonTicket; } }

	/// <summary>
	/// Five free tickets, plus ranking item 3, VIP item 2 and the level of the ticket wing.
	/// </summary>
	public static int DungeonTicketMax { get { return 5 + gRankingItem[3] + gRankingItem_vip[2] + DEF_COSTUME.GET_WING_LEVEL(DEF_COSTUME.WING_0_TICKET_MAX); } }

	public static void MakeDungeonTicket()
	{
		// Bought tickets count toward the maximum. For example, with a max of 7, 3 free and 4
		// bought, nothing refills.
		if(DungeonTicket < DungeonTicketMax)	gDungeonFreeTicket++;
	}

	public static void UseDungeonTicket()
	{
		// Free tickets are spent before bought ones.
		if(gDungeonFreeTicket > 0)		gDungeonFreeTicket--;
		else if(gDungeonTicket > 0)		gDungeonTicket--;
	}

	public static void MakePVPTicket()
	{
		// PVP tickets refill to 5 at most.
		if(gPVPTicket < 5)	gPVPTicket++;
	}
	#endregion

	#region RANKING
	/// <summary>
	/// Also sent to the Java side by CrossAdsManager.ShowOfferwall.
	/// </summary>
	public static string		gRankingID			= string.Empty;
	public static string		gRankingMaxLevel	= "0";
	public static string		gRankingReward		= string.Empty;
	public static string		gPVPUser			= string.Empty;
	public static int			gRankingLevel, gRankingNowStage, gRankPacket, gMyRank, gPVPWin, gRankBonus, gRankingBeforeBest, gRankingBeforeStage, gRankingItem_No4_Count;
	/// <summary>
	/// Item 3 raises the dungeon ticket maximum and item 5 raises the key maximum.
	/// </summary>
	public static int[]			gRankingItem		= new int[8];
	public static int[]			gRankingItem_vip	= new int[7];
	#endregion

	#region EVENT
	public static int			gEvent				= -1;
	public static int			gEventIndex, EventCount;
	public static int[]			gMissionFinish		= new int[DEF_MISSION.COUNT];
	public static string		gGift				= string.Empty;	// the push gift this start was opened with; not saved
	public static string		gGiftList			= string.Empty;
	public static int			gEVENTBuyCount, gEVENTRewardCount, gEventVideoCount, gMissionLv16, gMissionManager, gPushGiftCount;
	public static int			gMonthPackageCash, gMonthPackageRuby, gMonthPackageSoul, gPackageMonth;

	/// <summary>
	/// Both this property and SetEvent write gEvent.
	/// </summary>
	public static int Event { get { return gEvent; } set { gEvent = value; } }

	public static void SetEvent(int nEvent)
	{
		gEvent = nEvent;
	}

	public static void EventCountInit()
	{
		EventCount = 0;
	}

	public static int CheckMissionClear
	{
		get
		{
			int tCount = 0;
			for(int i = 0; i < DEF_MISSION.COUNT; i++)
			{
				// Counts missions whose reward is ready to take.
				if(DEF_MISSION.ReadyReward(i))	tCount++;
			}
			return tCount;
		}
	}

	/// <summary>
	/// Any positive value counts as finished; setMissionFinish stores 1.
	/// </summary>
	public static bool getMissionFinish(int nIndex)	{ return gMissionFinish[nIndex] > 0; }
	public static void setMissionFinish(int nIndex)	{ gMissionFinish[nIndex] = 1; }

	// "N_stage", "N_reset" and "N_weapon" are the GPGSIds achievements with one, two and three underscores.
	public static string MISSION_ANDROID(string nID)
	{
		// For example, "5_reset" splits into "5" and "reset" and reads the static GPGSIds field
		// "achievement__5". An id without exactly one underscore, an unknown word or a missing
		// field gives an empty string.
		string[] tPart = nID.Split('_');
		if(tPart.Length != 2)	return string.Empty;
		string tBar = tPart[1] == "stage" ? "_" : tPart[1] == "reset" ? "__" : tPart[1] == "weapon" ? "___" : null;
		if(tBar == null)	return string.Empty;
		System.Reflection.FieldInfo tField = typeof(GPGSIds).GetField("achievement" + tBar + tPart[0]);
		return tField == null ? string.Empty : (string)tField.GetValue(null);
	}
	#endregion

	#region TREASURE
	public static int[]			gTreasure			= NewTreasure();
	public static int[]			gRelic				= new int[3];

	public static int GetTreasureCount
	{
		get
		{
			int tCount = 0;
			for(int i = 0; i < gTreasure.Length; i++)
			{
				// A value above 0 is a held treasure.
				if(gTreasure[i] > 0)	tCount++;
			}
			return tCount;
		}
	}

	public static int GetTreasureMax
	{
		get
		{
			int tCount = 0;
			for(int i = 0; i < gTreasure.Length; i++)
			{
				// Counts empty and filled slots; negative entries are counted by neither property.
				if(gTreasure[i] >= 0)	tCount++;
			}
			return tCount;
		}
	}

	public static void GetTreasure(int nSort)
	{
		// The treasure goes into the first 0 entry and is dropped when none is left.
		int tSlot = System.Array.IndexOf(gTreasure, 0);
		if(tSlot >= 0)	gTreasure[tSlot] = nSort;
	}

	// Ten keys, ten more per Seller's Key (ranking item 5).
	public static int MAX_TREASURE_KEY()
	{
		// For example, ranking item 5 at 2 gives 10 + 20 = 30 keys.
		return 10 + 10 * gRankingItem[5];
	}

	public static void MakeKey()
	{
		// gKey only grows while below the maximum.
		if(gKey < MAX_TREASURE_KEY())	gKey++;
	}
	#endregion

	#region VILLAGE
	public static int			gBankLevel, gManagerLevel, gVillageManager;
	/// <summary>
	/// Column 0 holds each building's level; the helpers below read only that column.
	/// </summary>
	public static int[,]		gVillage			= new int[DEF_Balancing_Village.MAX_VILLAGE, 2];
	public static long[]		gVillageTime		= new long[DEF_Balancing_Village.MAX_VILLAGE];
	public static int			Dimention, gDimentionCount;
	public static int[]			gDimention			= new int[pop_dimention.MAX_DIMENTION];

	public static int VillageBuildingLevel(int nIndex)			{ return gVillage[nIndex, 0]; }
	public static void SetVillageBuildingLevel(int nIndex, int nLevel)	{ gVillage[nIndex, 0] = nLevel; }
	public static long GetBuildingTime(int nIndex)				{ return gVillageTime[nIndex]; }
	public static void SetBuildingTime(int nIndex, long nTime)	{ gVillageTime[nIndex] = nTime; }

	public static void BankLevelUP()
	{
		// The bank stops at BANK_MAX_LEVEL (9).
		if(gBankLevel < DEF_Balancing.BANK_MAX_LEVEL)	gBankLevel++;
	}
	#endregion
}

/*
 * Rule helpers that act on DEF's shared static state: logging wrappers, currency adjusters, a
 * remaining-time formatter, stage progress derived from the one kill counter, weapon and upgrade
 * accessors, the soul-weapon option bonus, and text and colour lookups for pet skills. None of it
 * keeps state of its own. Every change lands in fields such as Coin, gHeroMonsterKillCount and
 * gWeaponPlus, which the save code in the other parts of DEF writes out by name.
 */
using System;
using ScottGarland;
using UnityEngine;

public static partial class DEF
{
	// Pet skill slots: the level that opens each slot and the Plus that doubles it (max Plus is 500).
	public static int[]		SKILL_LEVEL	= { 50, 100, 150, 200, 300, 400, 500, 1000 };
	public static int[]		SKILL_PLUS	= { 10, 30, 50, 100, 150, 200, 300, 500 };

	/// <summary>
	/// Packed 0xRRGGBB values read by SkillSortColor at index sort / 10 - 1, so the five entries
	/// cover sorts 10 to 59.
	/// </summary>
	static readonly int[]			gSkillSortColor = { 0xFF6E5A, 0x5AB4FF, 0xFFD200, 0x8CF050, 0xDC78FF };
	/// <summary>
	/// The parts OPTION_VALUE sums over; a part added here adds its focused weapon to every option
	/// bonus.
	/// </summary>
	static readonly SoulWeapon[]	gSoulWeaponParts = { SoulWeapon.SWORD, SoulWeapon.SHIELD, SoulWeapon.HELMET, SoulWeapon.ARMOR, SoulWeapon.WING };

	public static void DEBUG(string nStr)
	{
		Debug.Log(nStr);
	}

	public static void ERROR(string nStr)
	{
		Debug.LogError(nStr);
	}

	public static string GetLanguage()
	{
		return Application.systemLanguage == SystemLanguage.Korean ? "Korean" : "English";
	}

	//-- currencies: a positive amount adds, a negative one spends
	public static void PlusCoin(BigInteger nCoin) { Coin += nCoin; }
	public static void MinusCoin(BigInteger nCoin) { Coin -= nCoin; }
	public static void SetCoin(int nCoin) { Coin = nCoin; }
	/// <summary>
	/// Cash and Soul are int fields, so the long amount is cast to int before it is added; Ruby
	/// keeps the full long.
	/// </summary>
	public static void UseCash(long nCash) { Cash += (int)nCash; }
	public static void UseSoul(long nSoul) { Soul += (int)nSoul; }
	public static void UseRuby(long nRuby) { Ruby += nRuby; }
	public static void UseEmble(BigInteger nEmble) { Emble += nEmble; }
	/// <summary>
	/// The IAP variants forward to the same adjusters, so a purchase and an in-game grant change
	/// the balance the same way.
	/// </summary>
	public static void UseCashIAP(long nCash) { UseCash(nCash); }
	public static void UseSoulIAP(long nSoul) { UseSoul(nSoul); }
	public static void UseRubyIAP(long nRuby) { UseRuby(nRuby); }

	//-- time
	public static long GetSystemTime()
	{
		// Ticks count 100-nanosecond steps of local time (10,000,000 per second), so differences
		// between two of these values are in those units, not in milliseconds.
		return DateTime.Now.Ticks;
	}

	/// <summary>
	/// Seconds left as "hh:mm:ss", a day or more as "Day-N" (whole days); null once nothing is left.
	/// </summary>
	public static string GetIngTimeFormat(long nSecond)
	{
		if(nSecond <= 0L) return null;
		// Integer division drops the rest of the day: 90000 gives "Day-1".
		if(nSecond >= 86400L) return "Day-" + nSecond / 86400L;
		// Hours stay under 24 because whole days were handled above; 3725 gives "01:02:05".
		return string.Format("{0:00}:{1:00}:{2:00}", nSecond / 3600L, nSecond / 60L % 60L, nSecond % 60L);
	}

	//-- hero and stage
	public static int MonsterKillCount { get { return gHeroMonsterKillCount; } }
	/// <summary>
	/// Each stage is five kills: counts 0 to 4 are stage 1, and a count of 12 gives 12 / 5 + 1 = 3.
	/// </summary>
	public static int STAGE { get { return gHeroMonsterKillCount / 5 + 1; } }
	/// <summary>
	/// True while the next monster is the fifth of its stage, at counts 4, 9, 14 and so on.
	/// </summary>
	public static bool CheckStageBoss { get { return gHeroMonsterKillCount % 5 == 4; } }

	/// <summary>
	/// One field monster down. A one-hit kill may jump stages by the dimension items 24-29.
	/// </summary>
	public static void MonsterKill(bool nOneKill)
	{
		// The boss flag and stage are read before the increment so that the jump is judged on the
		// monster just killed; read afterwards, they would already describe the next one.
		bool tBoss = CheckStageBoss;
		int tStage = STAGE;
		gHeroMonsterKillCount++;
		if(nOneKill == false) return;

		int tJump = 0;
		// The branches are tried from the largest multiple down, and each failed roll falls
		// through to the next. Stage 60 can roll item 29, then 28, 27, 26 and 25 in turn until one
		// succeeds; stage 7 rolls only item 25.
		if(tBoss) {
			if(tStage % 30 == 0 && DimentionChance(29)) tJump = 20;
			else if(tStage % 20 == 0 && DimentionChance(28)) tJump = 10;
			else if(tStage % 10 == 0 && DimentionChance(27)) tJump = 5;
			else if(tStage % 5 == 0 && DimentionChance(26)) tJump = 3;
			else if(DimentionChance(25)) tJump = 1;
		}
		// Any one-hit kill, boss or not, gets one more roll with item 24 for a single stage when
		// no boss jump was won.
		if(tJump == 0 && DimentionChance(24)) tJump = 1;
		if(tJump > 0) {
			// Adding five kills per stage keeps the position within the stage. For example,
			// killing the stage 10 boss moves the count from 49 to 50, and a jump of 5 makes it
			// 75, which is stage 16.
			gHeroMonsterKillCount += tJump * 5;
			// Set to -1, the same value LOAD_DATA gives it once loading ends.
			DEF_Balancing_Monster.m_Stage = -1;
		}
	}

	static bool DimentionChance(int nDimention)
	{
		// Range(0, 100) on ints returns 0 to 99, so the item value acts as a percent: 0 never
		// hits, 100 or more always hits, and 15 hits on 15 of the 100 outcomes.
		return UnityEngine.Random.Range(0, 100) < pop_dimention.GetValue(nDimention);
	}

	// Damage numbers take rising sorting orders; the renderer's order stops at 32767 (fixed in 1.002).
	public static void NoProblem_ver1002()
	{
		// Any value outside 1 to 32000 starts over at 1, which keeps the counter below the 32767
		// limit.
		if(gDamageDepth < 1 || gDamageDepth > 32000) gDamageDepth = 1;
	}

	/// <summary>
	/// The WEAPON value indexes the three-entry arrays gWeaponPlus and gWeaponLock.
	/// </summary>
	public static int GetHeroWeaponPlus(WEAPON nWeapon) { return gWeaponPlus[(int)nWeapon]; }
	public static void SetHeroWeaponPlus(WEAPON nWeapon, int nTarget) { gWeaponPlus[(int)nWeapon] = nTarget; }
	public static int GetHeroWeaponLock(WEAPON nWeapon) { return gWeaponLock[(int)nWeapon]; }
	public static void SetHeroWeaponLock(WEAPON nWeapon, int nTarget) { gWeaponLock[(int)nWeapon] = nTarget; }

	/// <summary>
	/// gHeroUpgrade has 26 entries, so an index outside 0 to 25 throws.
	/// </summary>
	public static long getHeroUpgrade(int nIndex) { return gHeroUpgrade[nIndex]; }

	public static void upHeroUpgrade(int nIndex, long nCount) { gHeroUpgrade[nIndex] += nCount; }

	/// <summary>
	/// Percent bonus of one option summed over the focused soul weapons, applied to nValue.
	/// </summary>
	public static long OPTION_VALUE(long nValue, DEF_Balancing_SoulMode.OPTION nOption)
	{
		// Parts whose focus is null add nothing, so with no weapon focused the result is 0. The
		// method returns only the bonus, not nValue plus the bonus.
		long tPercent = 0L;
		foreach(SoulWeapon tPart in gSoulWeaponParts) {
			struct_soulmode_weapon tWeapon = GetFocusSoulWeapon(tPart);
			if(tWeapon != null) tPercent += tWeapon.GetOption((int)nOption);
		}
		// Multiplying before dividing rounds only once: a value of 250 with 30 percent gives 75.
		return nValue * tPercent / 100L;
	}

	//-- skills
	public static string getSkillSortText(int nsort)
	{
		switch(nsort) {
		case DEF_Balancing_Pet.PS1_SORT:	return GLOBAL.PS1_SORT;
		case DEF_Balancing_Pet.PS2_SORT:	return GLOBAL.PS2_SORT;
		case DEF_Balancing_Pet.PS3_SORT:	return GLOBAL.PS3_SORT;
		case DEF_Balancing_Pet.PS4_SORT:	return GLOBAL.PS4_SORT;
		case DEF_Balancing_Pet.PS5_SORT:	return GLOBAL.PS5_SORT;
		}
		// A sort with no text returns an empty string.
		return string.Empty;
	}

	static int SkillSortColor(int nsort)
	{
		// Sorts 10 to 19 map to index 0 and sort 30 maps to index 2; sorts below 10 or from 60 up
		// fall back to 0xFFFFFF.
		int tIndex = nsort / 10 - 1;
		return tIndex >= 0 && tIndex < gSkillSortColor.Length ? gSkillSortColor[tIndex] : 0xFFFFFF;
	}

	public static Color getSkillSortTextColor(int nsort)
	{
		int tColor = SkillSortColor(nsort);
		// The top byte is red, the middle green and the low byte blue; getColor scales each to
		// Unity's 0 to 1 range.
		return getColor(tColor >> 16, (tColor >> 8) & 255, tColor & 255);
	}

	public static string getSkillText(int skillIndex)
	{
		switch(skillIndex) {
		case DEF_Balancing_Pet.PS1_PET_ATT_ME:			return GLOBAL.PET_SKILL_TEXT_PS1_PET_ATT_ME;
		case DEF_Balancing_Pet.PS1_PET_CRT_RATE_ME:		return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME;
		case DEF_Balancing_Pet.PS1_PET_CRT_ME:			return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_ME;
		case DEF_Balancing_Pet.PS1_PET_ATT_WE:			return GLOBAL.PET_SKILL_TEXT_PS1_PET_ATT_WE;
		case DEF_Balancing_Pet.PS1_PET_CRT_RATE_WE:		return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE;
		case DEF_Balancing_Pet.PS1_PET_CRT_WE:			return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_WE;
		case DEF_Balancing_Pet.PS2_HERO_ATT:			return GLOBAL.PET_SKILL_TEXT_PS2_HERO_ATT;
		case DEF_Balancing_Pet.PS2_HERO_SPD:			return GLOBAL.PET_SKILL_TEXT_PS2_HERO_SPD;
		case DEF_Balancing_Pet.PS2_HERO_CRT:			return GLOBAL.PET_SKILL_TEXT_PS2_HERO_CRT;
		case DEF_Balancing_Pet.PS2_HERO_ATT_DUNGEON:	return GLOBAL.PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON;
		case DEF_Balancing_Pet.PS2_HERO_CRT_RATE:		return GLOBAL.PET_SKILL_TEXT_PS2_HERO_CRT_RATE;
		case DEF_Balancing_Pet.PS2_HERO_CRT_DUNGEON:	return GLOBAL.PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON;
		case DEF_Balancing_Pet.PS3_EMBLE:				return GLOBAL.PET_SKILL_TEXT_PS3_EMBLE;
		case DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD:		return GLOBAL.PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD;
		case DEF_Balancing_Pet.PS3_SHOP_UP_GOLD:		return GLOBAL.PET_SKILL_TEXT_PS3_SHOP_UP_GOLD;
		case DEF_Balancing_Pet.PS3_SHOP_CHANGE_GOLD:	return GLOBAL.PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD;
		case DEF_Balancing_Pet.PS3_MONSTER_JEWEL:		return GLOBAL.PET_SKILL_TEXT_PS3_MONSTER_JEWEL;
		case DEF_Balancing_Pet.PS3_MONSTER_GOLD:		return GLOBAL.PET_SKILL_TEXT_PS3_MONSTER_GOLD;
		case DEF_Balancing_Pet.PS5_3SHOP_RING:			return GLOBAL.PET_SKILL_TEXT_PS5_3SHOP_RING;
		case DEF_Balancing_Pet.PS5_3JELWE_RING:			return GLOBAL.PET_SKILL_TEXT_PS5_3JELWE_RING;
		case DEF_Balancing_Pet.PS5_3HEROATT_RING:		return GLOBAL.PET_SKILL_TEXT_PS5_3HEROATT_RING;
		case DEF_Balancing_Pet.PS5_4EMBLE_RING:			return GLOBAL.PET_SKILL_TEXT_PS5_4EMBLE_RING;
		case DEF_Balancing_Pet.PS5_5ALL_RING:			return GLOBAL.PET_SKILL_TEXT_PS5_5ALL_RING;
		case DEF_Balancing_Pet.PS5_6ALL_RING:			return GLOBAL.PET_SKILL_TEXT_PS5_6ALL_RING;
		case DEF_Balancing_Pet.PS_ALL_X2:				return GLOBAL.PET_SKILL_TEXT_PS_ALL_X2;
		case DEF_Balancing_Pet.PS_ALL_X4:				return GLOBAL.PET_SKILL_TEXT_PS_ALL_X4;
		}
		// Skill ids without a text come back empty.
		return string.Empty;
	}

	public static Color getColor(int nR, int nG, int nB)
	{
		// The three-argument Unity Color sets alpha to 1, so these colours are always opaque.
		return new Color(nR / 255f, nG / 255f, nB / 255f);
	}
}

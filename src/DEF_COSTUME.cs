/*
 * Static catalogue and bookkeeping for costume pieces: fixed price and stat tables keyed by a SORT
 * slot and an item index, plus methods that read and change the player's costume state held in
 * static fields of DEF. Armor and helmet levels live in two-dimensional arrays split at
 * MAX_AUTOGET: indices below 5 use gCostumeAuto, and higher ones use gCostumeEmble at the index
 * minus 5. Shirt, pants and sock use flat per-sort arrays whose values are clamped to caps from
 * getMaxCheckCount. Level and LevelElse are the read path that the ability, upgrade price, count
 * and full-set checks build on, while Buy, BuyElse and LevelElseSet are the write path. CheckGet
 * and CheckGetAwake compare DEF.STAGE to stage thresholds and grant at most one item per call,
 * saving after each grant.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

public class DEF_COSTUME {	
	
	/// <summary>
	/// Index partition used by Level, Buy and the count methods: indices 0 to 4 are the
	/// auto-granted slots in gCostumeAuto, and index 5 and up is stored at index minus 5. With
	/// MAX_CASH at 0, no index of 5 or more passes the "i &lt; MAX_CASH" tests, so those branches
	/// never reach gCostumeCash. MAX_ELSE bounds the count loops to indices 0 to 30.
	/// </summary>
	public const int MAX_AUTOGET = 5;
	public const int MAX_CASH = 0;
	public const int MAX_EMBLE = 26;
	public const int MAX_ELSE = 31;
	
	/// <summary>
	/// Highest wing index with its own entry in WING_RUBY, WING_LEVELUP_KNIGHT and
	/// WING_LEVELUP_SOUL. Those tables cover 0 to 29.
	/// </summary>
	public const int MAX_WING = 29;
	
	//////////////////////////////////////////////////////////////////////////////////
	public const int MAX_MANAGER_WEAPON = 17;
	
	/// <summary>
	/// Numeric constants whose names carry their values. getMaxCheckCount uses SET_30 as a cap of
	/// 30.
	/// </summary>
	public const int SET_14 = 14;
	public const int SET_17 = 17;
	
	public const int SET_23 = 23;
	public const int SET_24 = 24;
	public const int SET_27 = 27;
	public const int SET_28 = 28;	
	public const int SET_29 = 29;
	public const int SET_30 = 30;
	
	/// <summary>
	/// The ordinal of each value (ARMOR 0, HELMET 1 … WING 6) is cast to int and used as the first
	/// dimension of gCostumeAuto, gCostumeCash and gCostumeEmble. getArmorCount and getHelmetCount
	/// hard-code rows 0 and 1 to match.
	/// </summary>
	public enum SORT {
		
		ARMOR,
		HELMET,
		SHIRT,
		PANTS,
		SOCK,
		MANAGER,
		WING,
	};
	
	public enum TEXT {
		
		NAME,
		TEXT,
	};
	
	//////////////////////////////////////////////////////////////////////////////////
	
	public const int WING_0_TICKET_MAX = 0;	
	/// <summary>
	/// Named item indices 0 to 29. Elsewhere in this class they also serve as plain integers: as
	/// table keys, as returned values (20 and 10 in getOpenCash and getMaxCheckCount) and as
	/// gHeroUpgrade subscripts in BuyElse.
	/// </summary>
	public const int WING_1_RESET_500 = 1;	
	public const int WING_2_RESET_1000 = 2;	
	public const int WING_3_EMBLE_SKILL1 = 3;	
	public const int WING_4_EMBLE_SKILL2 = 4;	
	public const int WING_5_EMBLE_SKILL3 = 5;	
	public const int WING_6_EMBLE_SKILL4 = 6;	
	public const int WING_7_RESET_1500 = 7;	
	public const int WING_8_RESET_2000 = 8;	
	public const int WING_9_PET_WARRIOR = 9;	
	public const int WING_10_PET_HERO = 10;	
	public const int WING_11_PET_GOLD = 11;	
	public const int WING_12_PET_RING = 12;	
	public const int WING_13_KNIGHT_SOUL = 13;	
	public const int WING_14_RESET_2500 = 14;	
	public const int WING_15_RESET_3000 = 15;	
	public const int WING_16_SHOP = 16;	
	public const int WING_17_DAMAGE_EVEN = 17;	
	public const int WING_18_MONSTER_GOLD = 18;	
	public const int WING_19_DAMAGE_ODD = 19;	
	public const int WING_20_MONSTER_JEWEL = 20;	
	public const int WING_21_LV80_SWORD = 21;	
	public const int WING_22_LV81_SWORD = 22;	
	public const int WING_23_LV82_SWORD = 23;	
	public const int WING_24_LV83_SWORD = 24;	
	public const int WING_25_LV84_SWORD = 25;	
	public const int WING_26_LV85_SWORD = 26;			
	public const int WING_27_DAMAGE_3000 = 27;
	public const int WING_28_DAMAGE_3500 = 28;
	public const int WING_29_DAMAGE_4000 = 29;
	
	
	
	public static int gOpen = -1;
	/// <summary>
	/// Price table looked up by slot and index. ARMOR and HELMET return 123456 for an index outside
	/// 0 to 30, while SHIRT, PANTS, SOCK and MANAGER fall through to the shared 10000 default,
	/// which WING and any other sort also get. Some entries are written with WING_ constants, so
	/// they return that constant's integer, e.g. HELMET index 10 gives 2000 and HELMET index 0
	/// gives 20.
	/// </summary>
	public static int getOpenCash(SORT nSort, int nIndex)
	{

		if (nSort == SORT.ARMOR) 
		{
			if (nIndex == 0) return 300;
			else if (nIndex == 1) return 500;
			else if (nIndex == 2) return 700;
			else if (nIndex == 3) return 1100;
			else if (nIndex == 4) return 1300;
			////////////////////////////////////////////
			else if (nIndex == 5) return 700;
			else if (nIndex == 6) return 900;
			else if (nIndex == 7) return 1200;
			else if (nIndex == 8) return 1800;
			else if (nIndex == 9) return 3200;
			else if (nIndex == WING_10_PET_HERO) return 2000;
			else if (nIndex == WING_11_PET_GOLD) return 4800;
			else if (nIndex == WING_12_PET_RING) return 100300;
			else if (nIndex == WING_13_KNIGHT_SOUL) return 100500;
			
			else if (nIndex == 14) return 900;
			else if (nIndex == 15) return 101000;
			else if (nIndex == 16) return 500;
			else if (nIndex == 17) return 100010;
			else if (nIndex == 18) return 100800;
			else if (nIndex == 19) return 100500;
			else if (nIndex == 20) return 4800;
			else if (nIndex == 21) return 7800;
			else if (nIndex == 22) return 4800;
			else if (nIndex == 23) return 8200;
			else if (nIndex == 24) return 12000;
			else if (nIndex == 25) return 101800;
			
			else if (nIndex == 26) return 5000;
			
			else if (nIndex == 27) return 3000;
			else if (nIndex == 28) return 12000;
			else if (nIndex == 29) return 18000;
			else if (nIndex == 30) return 18000;
			
			
			//////////////////////////////////////////////////
			return 123456;	
		}
		else if (nSort == SORT.HELMET) 
		{
			// WING_20_MONSTER_JEWEL is used here only for its value, so this entry costs 20.
			if (nIndex == 0) return WING_20_MONSTER_JEWEL;
			else if (nIndex == 1) return 50;
			else if (nIndex == 2) return 100;
			else if (nIndex == 3) return 200;
			else if (nIndex == 4) return 300;
			else if (nIndex == 5) return 500;
			else if (nIndex == 6) return 700;
			else if (nIndex == 7) return 900;
			else if (nIndex == 8) return 1200;
			else if (nIndex == 9) return 2400;
			else if (nIndex == WING_10_PET_HERO) return 2000;
			else if (nIndex == WING_11_PET_GOLD) return 4800;
			else if (nIndex == WING_12_PET_RING) return 100300;
			else if (nIndex == WING_13_KNIGHT_SOUL) return 100500;
			
			else if (nIndex == 14) return 900;
			else if (nIndex == 15) return 101000;
			else if (nIndex == 16) return 8000;
			else if (nIndex == 17) return 100010;
			else if (nIndex == 18) return 100800;
			else if (nIndex == 19) return 100500;
			else if (nIndex == 20) return 4800;
			else if (nIndex == 21) return 7800;
			else if (nIndex == 22) return 4800;
			else if (nIndex == 23) return 8200;
			else if (nIndex == 24) return 12000;
			else if (nIndex == 25) return 101800;
			else if (nIndex == 26) return 103000;
			
			else if (nIndex == 27) return 3000;
			else if (nIndex == 28) return 12000;
			else if (nIndex == 29) return 18000;
			else if (nIndex == 30) return 18000;
			
			//////////////////////////////////////////////////
			return 123456;	
		}
		else if (nSort == SORT.SHIRT || nSort == SORT.PANTS || nSort == SORT.SOCK)
		{
			// Shirt, pants and sock share one table, so a price change here applies to all three.
			if (nIndex == 0) return 500;
			else if (nIndex == 1) return 1000;
			else if (nIndex == 2) return 1500;
			else if (nIndex == 3) return 2400;
			else if (nIndex == 4) return 3200;
			////////////////////////////////////////////
			else if (nIndex == 5) return 3800;
			else if (nIndex == 6) return 100500;
			else if (nIndex == 7) return 4200;
			else if (nIndex == 8) return 6400;
			else if (nIndex == 9) return 5800;
			else if (nIndex == WING_10_PET_HERO) return 4200;
			else if (nIndex == WING_11_PET_GOLD) return 5200;
			else if (nIndex == WING_12_PET_RING) return 300;
			else if (nIndex == WING_13_KNIGHT_SOUL) return 1200;
			
			else if (nIndex == 14) return 900;
			else if (nIndex == 15) return 5000;
			else if (nIndex == 16) return 1000;
			else if (nIndex == 17) return 100050;
			else if (nIndex == 18) return 4000;
			else if (nIndex == 19) return 3000;
			else if (nIndex == 20) return 4800;
			else if (nIndex == 21) return 100500;
			else if (nIndex == 22) return 100500;
			else if (nIndex == 23) return 2400;
			else if (nIndex == 24) return 102000;
			else if (nIndex == 25) return 12000;
			
			else if (nIndex == 26) return 2000;
			
			else if (nIndex == 27) return 3000;
			else if (nIndex == 28) return 12000;
			else if (nIndex == 29) return 101500;
			else if (nIndex == 30) return 101500;
		}
		
		else if (nSort == SORT.MANAGER)
		{
			// Only indices 0 to 8 are listed. Any other manager index takes the 10000 default
			// below.
			if (nIndex == 0) return 300;
			else if (nIndex == 1) return 500;
			else if (nIndex == 2) return 600;
			else if (nIndex == 3) return 1100;
			else if (nIndex == 4) return 1300;
			////////////////////////////////////////////
			else if (nIndex == 5) return 300;
			else if (nIndex == 6) return 300;
			else if (nIndex == 7) return 100;
			else if (nIndex == 8) return 200;
		}
		
		// Shared fallback for unmatched indices in the shirt, pants, sock and manager branches,
		// and for WING.
		return 10000;
	}
	
	/// <summary>
	/// Soul cost per manager weapon index 0 to 16. Index 0 is free, and any index outside the
	/// table, negative ones included, costs 30000.
	/// </summary>
	public static int getManagerWeaponSoul(int m_Index)
	{
		
		if (m_Index == 0) return 0;
		else
		if (m_Index == 1) return 2000;
		else
		if (m_Index == 2) return 4000;
		else
		if (m_Index == 3) return 4000;
		else
		if (m_Index == 4) return 4000;
		else
		if (m_Index == 5) return 4000;
		else
		if (m_Index == 6) return 4000;
		else
		if (m_Index == 7) return 4000;
		else
		if (m_Index == 8) return 4000;
		else
		if (m_Index == 9) return 8000;
		else
		if (m_Index == 10) return 8000;
		else
		if (m_Index == 11) return 8000;
		else
		if (m_Index == 12) return 12000;
		else
		if (m_Index == 13) return 12000;
		else
		if (m_Index == 14) return 12000;
		else
		if (m_Index == 15) return 15000;
		else
		if (m_Index == 16) return 15000;
		
		return 30000;
	}
	
	
	
	/// <summary>
	/// Ruby cost per manager weapon index. Unlike the soul table, an index outside 0 to 16 returns
	/// 0 rather than a high default.
	/// </summary>
	public static int getManagerWeaponRuby(int m_Index)
	{
		if (m_Index == 0) return 0;
		else
		if (m_Index == 1) return 200;
		else
		if (m_Index == 2) return 500;
		else
		if (m_Index == 3) return 500;
		else
		if (m_Index == 4) return 500;
		else
		if (m_Index == 5) return 700;
		else
		if (m_Index == 6) return 700;
		else
		if (m_Index == 7) return 700;
		else
		if (m_Index == 8) return 700;
		else
		if (m_Index == 9) return 100100;
		else
		if (m_Index == 10) return 100300;
		else
		if (m_Index == 11) return 100500;
		else
		if (m_Index == 12) return 101000;
		else
		if (m_Index == 13) return 101000;
		else
		if (m_Index == 14) return 101000;
		else
		if (m_Index == 15) return 102000;
		else
		if (m_Index == 16) return 103000;
		
		return 0;
	}
	
	/// <summary>
	/// Level cap for the auto slots 0 to 5, all 10. Level clamps stored values to this cap plus one
	/// (11), and any other index gets 0.
	/// </summary>
	public static int CostumeMax(int nIndex)
	{
		switch(nIndex)
		{
		case 0: return 10;
		case 1: return 10;
		case 2: return 10;
		case 3: return 10;
		case 4: return 10;
		case 5: return 10;
		}
		
		return 0;
	}	
	
	/// <summary>
	/// Upgrade price is the ARMOR open price plus 100 per current level. For example, index 2 at
	/// level 3 costs 700 + 3*100 = 1000.
	/// </summary>
	public static int getUpgradeCash(int nIndex)
	{
		int nCash = getOpenCash(SORT.ARMOR,nIndex);
		
		nCash += DEF_COSTUME.Level(SORT.ARMOR,nIndex)*100;
		
		return nCash;
	}
	
	/// <summary>
	/// Counts owned helmet pieces (stored level above 0) among indices 0 to 30 whose getHelmetInfo
	/// equals nInfo. Row 1 is the HELMET ordinal. Because MAX_CASH is 0, indices from 5 are read
	/// from gCostumeEmble at i-5.
	/// </summary>
	public static int getHelmetCount(pop_info.INFO nInfo)
	{
		int nMaxData = MAX_ELSE;
		int nCount = 0;
		
		for(int i=0;i<nMaxData;++i)
		{
			if(DEF_COSTUME.getHelmetInfo(i) == nInfo)
			{
				if(i < MAX_AUTOGET)
				{
					if(DEF.gCostumeAuto[1,i] > 0)
						++nCount;
				}
				else if(i < MAX_CASH)
				{
					if(DEF.gCostumeCash[1,i-MAX_AUTOGET] > 0)
						++nCount;
				}
				else if(i < MAX_ELSE)
				{
					if(DEF.gCostumeEmble[1,i-MAX_AUTOGET] > 0)
						++nCount;				
				}
			}
		}
		
		return nCount;
	}
	
	/// <summary>
	/// Counts how many helmet indices 0 to 30 map to nInfo, whether owned or not. For HERO_CRT that
	/// is 2 (indices 4 and 5). For ELSE it is 23, because indices 0, 3 and 6 and every index from
	/// 11 to 30 default to ELSE.
	/// </summary>
	public static int getHelmetMaxCount(pop_info.INFO nInfo)
	{
		int nMaxData = MAX_ELSE;
		int nCount = 0;
		
		for(int i=0;i<nMaxData;++i)
		{
			if(DEF_COSTUME.getHelmetInfo(i) == nInfo)
			{
				++nCount;
			}			
		}
		
		return nCount;
	}
	
	/// <summary>
	/// Same as getHelmetCount but for row 0 (ARMOR) and the armor info table, so with nInfo
	/// GOLD_SHOP it checks indices 7 and 8.
	/// </summary>
	public static int getArmorCount(pop_info.INFO nInfo)
	{
		int nMaxData = MAX_ELSE;
		int nCount = 0;
		
		for(int i=0;i<nMaxData;++i)
		{
			if(DEF_COSTUME.getArmorInfo(i) == nInfo)
			{
				if(i < MAX_AUTOGET)
				{
					if(DEF.gCostumeAuto[0,i] > 0)
						++nCount;
				}
				else if(i < MAX_CASH)
				{
					if(DEF.gCostumeCash[0,i-MAX_AUTOGET] > 0)
						++nCount;
				}
				else if(i < MAX_ELSE)
				{
					if(DEF.gCostumeEmble[0,i-MAX_AUTOGET] > 0)
						++nCount;				
				}
			}
		}
		
		return nCount;
	}
	
	/// <summary>
	/// Number of armor indices 0 to 30 that map to nInfo, regardless of ownership. It pairs with
	/// getArmorCount to give an owned/total figure.
	/// </summary>
	public static int getArmorMaxCount(pop_info.INFO nInfo)
	{
		int nMaxData = MAX_ELSE;
		int nCount = 0;
		
		for(int i=0;i<nMaxData;++i)
		{
			if(DEF_COSTUME.getArmorInfo(i) == nInfo)
			{
				++nCount;
			}			
		}
		
		return nCount;
	}
	/// <summary>
	/// Maps helmet indices 0 to 10 to an info category. Any other index returns ELSE, which is why
	/// ELSE totals in the count methods include indices 11 to 30.
	/// </summary>
	public static pop_info.INFO getHelmetInfo(int nIndex)
	{		
		if(nIndex == 0)
			return pop_info.INFO.ELSE;
		else if(nIndex == 1)
			return pop_info.INFO.GOLD_SHOP;
		else if(nIndex == 2)
			return pop_info.INFO.PET_ATT;
		else if(nIndex == 3)
			return pop_info.INFO.ELSE;
		else if(nIndex == 4)
			return pop_info.INFO.HERO_CRT;
		else if(nIndex == 5)
			return pop_info.INFO.HERO_CRT; 	
		else if(nIndex == 6)
			return pop_info.INFO.ELSE;		
		else if(nIndex == 7)
			return pop_info.INFO.GOLD_MON;
		else if(nIndex == 8)
			return pop_info.INFO.EMBLE;
		else if(nIndex == 9)
			return pop_info.INFO.EMBLE;
		else if(nIndex == WING_10_PET_HERO)
			return pop_info.INFO.GOLD_SHOP;			
		
		return pop_info.INFO.ELSE;
	}    
	
	/// <summary>
	/// Armor counterpart of getHelmetInfo. Any index other than 0 to 10 maps to ELSE.
	/// </summary>
	public static pop_info.INFO getArmorInfo(int nIndex)
	{		
		if(nIndex == 0)
			return pop_info.INFO.ELSE;
		else if(nIndex == 1)
			return pop_info.INFO.ELSE;
		else if(nIndex == 2)
			return pop_info.INFO.HERO_CRT;
		else if(nIndex == 3)
			return pop_info.INFO.ELSE;
		else if(nIndex == 4)
			return pop_info.INFO.HERO_CRT;
		else if(nIndex == 5)
			return pop_info.INFO.HERO_ATT; 	
		else if(nIndex == 6)
			return pop_info.INFO.ELSE;		
		else if(nIndex == 7)
			return pop_info.INFO.GOLD_SHOP;
		else if(nIndex == 8)
			return pop_info.INFO.GOLD_SHOP;
		else if(nIndex == 9)
			return pop_info.INFO.GOLD_MON;
		else if(nIndex == WING_10_PET_HERO)
			return pop_info.INFO.GOLD_MON;	
		
		return pop_info.INFO.ELSE;
	}     
	
	/// <summary>
	/// Current bonus value for a helmet index. Some entries are fixed numbers and others are
	/// computed from live DEF state, so the result changes as pets, hero upgrades and
	/// gCheckHelmet11 change. Unlisted indices return 0.
	/// </summary>
	public static float getHelmetMinDouble(int nIndex)
	{		
		if(nIndex == 0)
			return 0;
		else if(nIndex == 1)
			return 0.5f;
		else if(nIndex == 2)
			return 1f;
		else if(nIndex == 3)
			return 0;
		else if(nIndex == 4)
			return 0;
		else if(nIndex == 5)
		{
			// Adds Skill+1 for each pet where that sum is positive. Pets with Skill 2, 0 and -1
			// give 3+1+0 = 4, so the bonus is 0.8.
			int nCnt = 0;
			for(int i=0;i<DEF.gPetList.Length;++i)
			{
				int nOpen = DEF.gPetList[i].Skill+1;
				if(nOpen > 0)
				{
					nCnt += nOpen;
				}
			}
			return 0.2f*nCnt;
		}
		else if(nIndex == 6)
			return 0; 	
		else if(nIndex == 7)
			return 0;
		else if(nIndex == 8)
		{
			// Hero upgrade 4 floored at 0, at 0.1 per point. An upgrade of 7 gives 0.7.
			long nData = DEF.getHeroUpgrade(4);
			nData = (nData < 0)?(0):(nData);
			return 0.1f*nData;
		}	
		else if(nIndex == 9)
		{
			// Only points above 4 count. An upgrade of 10 gives (10-4)*0.1 = 0.6, and anything at
			// or below 4 gives 0.
			long nData = DEF.getHeroUpgrade(4) - 4;
			nData = (nData < 0)?(0):(nData);
			return 0.1f*nData;
		}	
		else if(nIndex == WING_10_PET_HERO)
		{			
			return DEF.gCheckHelmet11*1f;
		}					
		return 0;
	}
	
	/// <summary>
	/// Companion limit for getHelmetMinDouble: index 4 returns 2 and index 7 returns 5. The other
	/// listed indices return -1, and indices beyond 10 return 0.
	/// </summary>
	public static float getHelmetMaxDouble(int nIndex)
	{		
		if(nIndex == 0)
			return -1;
		else if(nIndex == 1)
			return -1;
		else if(nIndex == 2)
			return -1;
		else if(nIndex == 3)
			return -1;
		else if(nIndex == 4)
			return 2;
		else if(nIndex == 5)
			return -1;
		else if(nIndex == 6)
			return -1; 	
		else if(nIndex == 7)
			return 5;
		else if(nIndex == 8)
			return -1;
		else if(nIndex == 9)
			return -1;
		else if(nIndex == WING_10_PET_HERO)
			return -1;				
		return 0;
	}
	
	
	
	/// <summary>
	/// Armor counterpart of getHelmetMinDouble. Index 2 is a fixed 2, index 5 uses the same pet
	/// sum, and indices 8 and 9 scale hero upgrades.
	/// </summary>
	public static float getArmorMinDouble(int nIndex)
	{		
		if(nIndex == 0)
			return 0;
		else if(nIndex == 1)
			return 0;
		else if(nIndex == 2)
			return 2;
		else if(nIndex == 3)
			return 0;
		else if(nIndex == 4)
			return 0;
		else if(nIndex == 5)
		{
			int nCnt = 0;
			for(int i=0;i<DEF.gPetList.Length;++i)
			{
				int nOpen = DEF.gPetList[i].Skill+1;
				if(nOpen > 0)
				{
					nCnt += nOpen;
				}
			}
			return 0.2f*nCnt;
		}
		else if(nIndex == 6)
			return 0; 	
		else if(nIndex == 7)
			return 0;
		else if(nIndex == 8)
		{
			// Long division truncates before the cap. An upgrade of 1550 gives 15, so 1.5, and
			// anything from 2000 up is capped at 20, so 2.0. This index has no floor at 0, unlike
			// index 9.
			long nData = DEF.getHeroUpgrade(11)/100;
			nData = (nData > 20)?(20):(nData);
			return 0.1f*nData;
		}	
		else if(nIndex == 9)
		{
			// Same scaling from hero upgrade 10, but also floored at 0, so the result stays
			// between 0 and 2.0.
			long nData = DEF.getHeroUpgrade(10)/100;
			nData = (nData > 20)?(20):(nData);
			nData = (nData < 0)?(0):(nData);
			return 0.1f*nData;
		}	
		else if(nIndex == WING_10_PET_HERO)
		{			
			return DEF.gCheckArmor11*1f;
		}					
		return 0;
	}
	
	/// <summary>
	/// Limit table for armor. Index 2 has no branch here, so it returns 0 like indices beyond 10.
	/// Index 4 returns 29, index 7 returns 5, and the remaining listed indices return -1.
	/// </summary>
	public static float getArmorMaxDouble(int nIndex)
	{		
		if(nIndex == 0)
			return -1;
		else if(nIndex == 1)
			return -1;
		else if(nIndex == 3)
			return -1;
		else if(nIndex == 4)
			return 29;
		else if(nIndex == 5)
			return -1;
		else if(nIndex == 6)
			return -1; 	
		else if(nIndex == 7)
			return 5;
		else if(nIndex == 8)
			return -1;
		else if(nIndex == 9)
			return -1;
		else if(nIndex == WING_10_PET_HERO)
			return -1;				
		return 0;
	}
	
	/// <summary>
	/// Reads only gArmorAwake[nIndex] and ignores nSort, so any slot asks about the armor awake
	/// flag at that index.
	/// </summary>
	public static bool getAwake(SORT nSort, int nIndex)
	{
		if(DEF.gArmorAwake[nIndex] > 0)
			return true;
		return false;
	}
	
	/// <summary>
	/// Grants the first auto armor slot (0 to 4) still at level 0 once DEF.STAGE is strictly above
	/// its threshold (150, 350, 550, 750 or 950). It grants at most one per call, then saves, logs
	/// "log_hero_autoget_" plus the stage and returns the slot. It returns -1 if nothing was
	/// granted, so callers repeat it to catch up several slots.
	/// </summary>
	public static int CheckGet()
	{//AUTO OPEN
		for(int i=0; i<MAX_AUTOGET; i++)
		{
			if(Level(SORT.ARMOR,i) == 0)
			{
				int tOpen = AutoOpenStage(SORT.ARMOR, i);

				if(DEF.STAGE > tOpen)
				{
					DEF.DEBUG("############### CheckGet tOpen : "+tOpen);					
					
					Buy(SORT.ARMOR,i);
					DEF.SAVE();
					DEF.SAVE_DEVICE();
					
					m_TempStr.Remove(0,m_TempStr.Length);
					m_TempStr.Append("log_hero_autoget_");
					m_TempStr.Append(DEF.STAGE.ToString());
					
					MyIgaw.Log_Retention(m_TempStr.ToString());
					return i;
				}
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Sets the awake flag on the first armor slot 0 to 4 whose flag is 0 and whose threshold
	/// (1300, 1500 … 2100) is below DEF.STAGE. Only one slot is set per call, and the change is
	/// saved immediately without a log entry.
	/// </summary>
	public static int CheckGetAwake()
	{
		//AUTO OPEN
		for(int i=0; i<MAX_AUTOGET; i++)
		{
			if(DEF.gArmorAwake[i] == 0)
			{
				int tOpen = AutoPlusOpenStage(SORT.ARMOR, i);

				if(DEF.STAGE > tOpen)
				{					
					DEF.gArmorAwake[i] = 1;
					
					DEF.SAVE();
					DEF.SAVE_DEVICE();	
					return i;
				}
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Shared builder for CheckGet's log name. It is cleared before each use so text from an
	/// earlier call doesn't carry over.
	/// </summary>
	public static System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();
	
	/// <summary>
	/// Level of an armor-style item. Slots 0 to 4 read gCostumeAuto and are clamped to
	/// CostumeMax+1, so a stored 15 reads as 11 without changing storage. Index 5 and up reads
	/// gCostumeEmble at nIndex-5 unclamped, so index 11 reads column 6.
	/// </summary>
	public static int Level(SORT nSort, int nIndex)
	{
		int nLevel = 0;
		
		

		if(nIndex < MAX_AUTOGET)
		{
			nLevel = nIndex;
			int nData = DEF.gCostumeAuto[(int)nSort, nLevel];
			
			nData = (nData > (CostumeMax(nIndex)+1))?(CostumeMax(nIndex)+1):(nData);
			return nData;
		}
		else if(nIndex < MAX_AUTOGET)
		{
			nLevel = nIndex - MAX_AUTOGET;
			return DEF.gCostumeCash[(int)nSort, nLevel];
		}
		else
		{
			nLevel = nIndex - MAX_AUTOGET;
			return DEF.gCostumeEmble[(int)nSort, nLevel];
		}
	}
	
	/// <summary>
	/// Returns the shirt, pants or sock value for nIndex after clamping it to the getMaxCheckCount
	/// cap, and writes the clamped value back. A stored 12 on shirt index 0 (cap 8) becomes 8.
	/// Indices with no cap are treated as cap 0, and a negative stored value passes through
	/// unchanged. Any sort other than SHIRT or PANTS uses the sock array.
	/// </summary>
	public static int LevelElse(SORT nSort, int nIndex)
	{		
		int nCheck = getMaxCheckCount(nSort,nIndex);
		
		nCheck = (nCheck<0)?(0):nCheck;
		
		if(nSort == SORT.SHIRT)
		{	
			DEF.gCostumeShirt[nIndex] = (DEF.gCostumeShirt[nIndex] > nCheck)?(nCheck):(DEF.gCostumeShirt[nIndex]);
			return DEF.gCostumeShirt[nIndex];
		}	
		else if(nSort == SORT.PANTS)
		{	
			DEF.gCostumePants[nIndex] = (DEF.gCostumePants[nIndex] > nCheck)?(nCheck):(DEF.gCostumePants[nIndex]);
			return DEF.gCostumePants[nIndex];
		}	
		else
		{
			DEF.gCostumeSock[nIndex] = (DEF.gCostumeSock[nIndex] > nCheck)?(nCheck):(DEF.gCostumeSock[nIndex]);
			return DEF.gCostumeSock[nIndex];
		}				
	}
	
	/// <summary>
	/// Stores nCount only when the current value is 0 or more, so a negative entry is left as it
	/// is. The cap is applied only when it is positive. Shirt index 3 (cap 5) with nCount 7 stores
	/// 5, while an uncapped index keeps the full value until LevelElse clamps it to 0.
	/// </summary>
	public static void LevelElseSet(SORT nSort, int nIndex, long nCount)
	{		
		int nCheck = getMaxCheckCount(nSort,nIndex);
		
		if(nSort == SORT.SHIRT)
		{	
			if(DEF.gCostumeShirt[nIndex] >= 0)
			{
				DEF.gCostumeShirt[nIndex] = (int)nCount;
				
				if(nCheck > 0)
				{
					DEF.gCostumeShirt[nIndex] = (DEF.gCostumeShirt[nIndex] > nCheck)?(nCheck):(DEF.gCostumeShirt[nIndex]);
				}
			}
		}	
		else if(nSort == SORT.PANTS)
		{	
			if(DEF.gCostumePants[nIndex] >= 0)
			{
				DEF.gCostumePants[nIndex] = (int)nCount;
				
				if(nCheck > 0)
				{
					DEF.gCostumePants[nIndex] = (DEF.gCostumePants[nIndex] > nCheck)?(nCheck):(DEF.gCostumePants[nIndex]);
				}
			}
		}	
		else
		{
			if(DEF.gCostumeSock[nIndex] >= 0)
			{
				DEF.gCostumeSock[nIndex] = (int)nCount;
				
				if(nCheck > 0)
				{
					DEF.gCostumeSock[nIndex] = (DEF.gCostumeSock[nIndex] > nCheck)?(nCheck):(DEF.gCostumeSock[nIndex]);
				}
			}
		}				
	}
	
	/// <summary>
	/// Caps for shirt, pants and sock, identical across the three. Index 4 and any index other than
	/// 0 to 3 and 5 to 9 return -1, as does every other sort. LevelElse raises that -1 to 0, while
	/// LevelElseSet skips clamping on it.
	/// </summary>
	public static int getMaxCheckCount(SORT nSort, int nIndex)
	{
		if(nSort == SORT.SHIRT)
		{	
			if(nIndex == 0)
				return 8;
			else if(nIndex == 1)
				return WING_10_PET_HERO;
			else if(nIndex == 2)
				return WING_20_MONSTER_JEWEL;
			else if(nIndex == 3)
				return 5;			
			else if(nIndex == 5)
				return 5;
			else if(nIndex == 6)
				return 50;
			else if(nIndex == 7)
				return SET_30;
			else if(nIndex == 8)
				return SET_30;		
			else if(nIndex == 9)
				return SET_30;
		}	
		else if(nSort == SORT.PANTS)
		{	
			if(nIndex == 0)
				return 8;
			else if(nIndex == 1)
				return WING_10_PET_HERO;
			else if(nIndex == 2)
				return WING_20_MONSTER_JEWEL;
			else if(nIndex == 3)
				return 5;			
			else if(nIndex == 5)
				return 5;	
			else if(nIndex == 6)
				return 50;					
			else if(nIndex == 7)
				return SET_30;
			else if(nIndex == 8)
				return SET_30;		
			else if(nIndex == 9)
				return SET_30;
		}	
		else if(nSort == SORT.SOCK)
		{
			if(nIndex == 0)
				return 8;
			else if(nIndex == 1)
				return WING_10_PET_HERO;
			else if(nIndex == 2)
				return WING_20_MONSTER_JEWEL;
			else if(nIndex == 3)
				return 5;			
			else if(nIndex == 5)
				return 5;
			else if(nIndex == 6)
				return 50;
			else if(nIndex == 7)
				return SET_30;
			else if(nIndex == 8)
				return SET_30;		
			else if(nIndex == 9)
				return SET_30;
		}	
		return -1;
	}
	
	/// <summary>
	/// Raises the stored level by one without checking any cap; Level applies the cap when reading.
	/// With MAX_CASH at 0, every index of 5 or more goes to gCostumeEmble at nIndex-5. It always
	/// returns true.
	/// </summary>
	public static bool Buy(SORT nSort, int nIndex)
	{		
		int nLevel = 0;
		if(nIndex < MAX_AUTOGET)
		{
			nLevel = nIndex;
			DEF.gCostumeAuto[(int)nSort,nLevel]++;
		}
		else if(nIndex < MAX_CASH)
		{
			nLevel = nIndex - MAX_AUTOGET;
			DEF.gCostumeCash[(int)nSort, nLevel]++;
		}
		else 
		{
			nLevel = nIndex - MAX_AUTOGET;
			DEF.gCostumeEmble[(int)nSort,nLevel]++;
		}	
		
		return true;
	}
	
	/// <summary>
	/// Resets the chosen shirt, pants or sock entry to 0. This must happen first, because
	/// LevelElseSet writes only when the stored value is 0 or more. For index 3 the count is then
	/// seeded from a hero upgrade divided by 10000, e.g. 37000 gives 3, capped at 5.
	/// </summary>
	public static void BuyElse(SORT nSort, int nIndex)
	{		
		if(nSort == SORT.SHIRT)
		{	
			DEF.gCostumeShirt[nIndex] = 0;	
			if (nIndex == 3) 
			{				
				long nCount = DEF.gHeroUpgrade[WING_11_PET_GOLD] / 10000;
				LevelElseSet(SORT.SHIRT, 3, nCount);
			}			
		}	
		else if(nSort == SORT.PANTS)
		{	
			DEF.gCostumePants[nIndex] = 0;	
			if (nIndex == 3) 
			{				
				long nCount = DEF.gHeroUpgrade[WING_10_PET_HERO] / 10000;
				LevelElseSet(SORT.PANTS, 3, nCount);
			}			
		}	
		else
		{
			DEF.gCostumeSock[nIndex] = 0;
			if (nIndex == 3) 
			{				
				long nCount = DEF.gHeroUpgrade[WING_12_PET_RING] / 10000;
				LevelElseSet(SORT.SOCK, 3, nCount);
			}			
		}			
	}
	
	/// <summary>
	/// Armor stat at the current level: base plus per-level step times Level, which is capped at
	/// 11. Index 2 at level 4 gives 2 + 3*4 = 14. Other sorts and armor indices beyond 4 return 0.
	/// </summary>
	public static float getAbillity(SORT nSort, int nIndex)
	{		
		float nData = 0;
		
		if(nSort == SORT.ARMOR)
		{
			if(nIndex == 0)
			{
				nData = 8;//체력
				return nData + getAbillityUP(nSort, nIndex)*Level(nSort, nIndex);
			}
			else if(nIndex == 1)
			{
				nData = 32;
				// Index 1 shrinks as it levels: 32 - 2*3 = 26 at level 3, and 10 at the level cap
				// of 11.
				return nData - getAbillityUP(nSort, nIndex)*Level(nSort, nIndex);
			}
			else if(nIndex == 2)
			{
				nData = 2;
				return nData + getAbillityUP(nSort, nIndex)*Level(nSort, nIndex);
			}
			else if(nIndex == 3)
			{
				nData = 18;
				return nData + getAbillityUP(nSort, nIndex)*Level(nSort, nIndex);
			}
			else if(nIndex == 4)
			{
				nData = 18;
				return nData + getAbillityUP(nSort, nIndex)*Level(nSort, nIndex);
			}
		}
		
		return nData;
	}
	
	/// <summary>
	/// Per-level step used by getAbillity and shown by getAbillityUPText. It is non-zero only for
	/// armor indices 0 to 4.
	/// </summary>
	public static float getAbillityUP(SORT nSort, int nIndex)
	{
		if(nSort == SORT.ARMOR)
		{
			if(nIndex == 0)
				return 2;
			else if(nIndex == 1)
				return 2;
			else if(nIndex == 2)
				return 3;
			else if(nIndex == 3)
				return 2;
			else if(nIndex == 4)
				return 2;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Builder shared by both text methods. Each call clears it first and returns a new string from
	/// it.
	/// </summary>
	public static System.Text.StringBuilder gTempStr = new System.Text.StringBuilder ();
	
	/// <summary>
	/// Fills the "[%]" placeholder of the matching effect text with nAbillity truncated to an int,
	/// so 26.9 shows as 26. Indices 0 and 4 share one text, and any non-armor sort or other index
	/// yields an empty string.
	/// </summary>
	public static string getAbillityText(SORT nSort, int nIndex, float nAbillity)
	{	
		gTempStr.Remove(0,gTempStr.Length);
		
		if(nSort == SORT.ARMOR)
		{
			if(nIndex == 0 || nIndex == 4)
			{
				gTempStr.Append(GLOBAL.COSTUME_EFFECT_1.Replace("[%]",((int)(nAbillity*1)).ToString()));
			}
			else if(nIndex == 1)
			{
				gTempStr.Append(GLOBAL.COSTUME_EFFECT_2.Replace("[%]",((int)(nAbillity*1)).ToString()));
			}
			else if(nIndex == 2)
			{
				gTempStr.Append(GLOBAL.COSTUME_EFFECT_3.Replace("[%]",((int)(nAbillity*1)).ToString()));
			}
			else if(nIndex == 3)
			{
				gTempStr.Append(GLOBAL.COSTUME_EFFECT_4.Replace("[%]",((int)(nAbillity*1)).ToString()));
			}
		}
		
		return gTempStr.ToString();
	}
	
	/// <summary>
	/// Same placeholder fill for the per-level step text. Indices 0, 3 and 4 share one text.
	/// </summary>
	public static string getAbillityUPText(SORT nSort, int nIndex, float nAbillity)
	{
		gTempStr.Remove(0,gTempStr.Length);
		
		if(nSort == SORT.ARMOR)
		{
			if(nIndex == 0 || nIndex == 3 || nIndex == 4)
			{
				gTempStr.Append(GLOBAL.COSTUME_EFFECT_UP_1.Replace("[%]",((int)(nAbillity*1)).ToString()));
			}
			else if(nIndex == 1)
			{
				gTempStr.Append(GLOBAL.COSTUME_EFFECT_UP_2.Replace("[%]",((int)(nAbillity*1)).ToString()));
			}
			else if(nIndex == 2)
			{
				gTempStr.Append(GLOBAL.COSTUME_EFFECT_UP_3.Replace("[%]",((int)(nAbillity*1)).ToString()));
			}
		}
		
		return gTempStr.ToString();
	}

	/// <summary>
	/// First of the five auto armor slots still at level 0, or -1 when all are owned. The order
	/// matches the one CheckGet grants in.
	/// </summary>
	public static int getArmor()
	{
		for(int i=0; i<MAX_AUTOGET; i++)
		{
			if(Level(SORT.ARMOR,i) == 0)
			{
				return i;
			}
		}
		
		
		return -1;
	}
	
	/// <summary>
	/// Stage threshold for auto armor slots, which CheckGet requires DEF.STAGE to exceed. nSort is
	/// ignored, and index 2 gives 550.
	/// </summary>
	public static int AutoOpenStage(SORT nSort, int nIndex)
	{
		return 200*nIndex + 150;
		
	}
	
	/// <summary>
	/// Awake threshold, 1200 stages beyond the auto-open one: index 0 gives 1300 and index 4 gives
	/// 2100.
	/// </summary>
	public static int AutoPlusOpenStage(SORT nSort, int nIndex)
	{
		return 200*nIndex+100 + 1200;
	}
	
	/// <summary>
	/// True for every index of a slot while its stone count is positive. Otherwise it is true only
	/// for the index currently focused in that slot. Each sort has its own stone and focus fields,
	/// and an unmatched sort returns false.
	/// </summary>
	public static bool CHECK_SET(SORT nSort, int nIndex)
	{
		if(nSort == SORT.ARMOR)
		{
			if(DEF.gStoneArmor > 0)
			{
				return true;
			}
			else
			{
				if(DEF.gFocusArmor == nIndex)
				{
					return true;
				}
			}
		}
		else if(nSort == SORT.HELMET)
		{
			if(DEF.gStoneHelmet > 0)
			{
				return true;
			}
			else
			{
				if(DEF.gFocusHelmet == nIndex)
				{
					return true;
				}
			}
		}
		else if(nSort == SORT.SHIRT)
		{
			if(DEF.gStoneShirt > 0)
			{
				return true;
			}
			else
			{
				if(DEF.gFocusShirt == nIndex)
				{
					return true;
				}
			}
		}
		else if(nSort == SORT.PANTS)
		{
			if(DEF.gStonePants > 0)
			{
				return true;
			}
			else
			{
				if(DEF.gFocusPants == nIndex)
				{
					return true;
				}
			}
		}
		else if(nSort == SORT.SOCK)
		{
			if(DEF.gStoneSock > 0)
			{
				return true;
			}
			else
			{
				if(DEF.gFocusSock == nIndex)
				{
					return true;
				}
			}
		}
		else if(nSort == SORT.MANAGER)
		{
			if(DEF.gStoneManager > 0)
			{
				return true;
			}
			else
			{
				if(DEF.gFocusManager == nIndex)
				{
					return true;
				}
			}
		}	
		else if(nSort == SORT.WING)
		{
			if(DEF.gStoneWing > 0)
			{
				return true;
			}
			else
			{
				if(DEF.gFocusWing == nIndex)
				{
					return true;
				}
			}
		}	
		
		return false;
	}
	
	/// <summary>
	/// Focused index for a slot. MANAGER, the only enum value without its own branch, falls into
	/// the final else.
	/// </summary>
	public static int getFocus(SORT nSort)
	{
		if(nSort == SORT.ARMOR)
		{
			return DEF.gFocusArmor;
		}
		else if(nSort == SORT.HELMET)
		{
			return DEF.gFocusHelmet;
		}
		else if(nSort == SORT.SHIRT)
		{
			return DEF.gFocusShirt;
		}
		else if(nSort == SORT.PANTS)
		{
			return DEF.gFocusPants;
		}
		else if(nSort == SORT.SOCK)
		{
			return DEF.gFocusSock;
		}
		else if(nSort == SORT.WING)
		{
			return DEF.gFocusWing;
		}
		else
		{
			return DEF.gFocusManager;
		}
	}
	
	/// <summary>
	/// Sets the focus that CHECK_SET compares against when the slot's stone count is 0. MANAGER is
	/// handled by the final else.
	/// </summary>
	public static void setFocus(SORT nSort, int nIndex)
	{
		if(nSort == SORT.ARMOR)
		{
			DEF.gFocusArmor = nIndex;
		}
		else if(nSort == SORT.HELMET)
		{
			DEF.gFocusHelmet = nIndex;
		}
		else if(nSort == SORT.SHIRT)
		{
			DEF.gFocusShirt = nIndex;
		}
		else if(nSort == SORT.PANTS)
		{
			DEF.gFocusPants = nIndex;
		}
		else if(nSort == SORT.SOCK)
		{
			DEF.gFocusSock = nIndex;
		}
		else if(nSort == SORT.WING)
		{
			DEF.gFocusWing = nIndex;
		}
		else
		{
			DEF.gFocusManager = nIndex;
		}
	}
	
	/// <summary>
	/// Stone price per slot. Shirt, pants and sock share the 1000 fallback.
	/// </summary>
	public static int getStoneCash(SORT nSort)
	{
		if(nSort == SORT.ARMOR)
		{
			return 300;
		}
		else if(nSort == SORT.HELMET)
		{
			return 300;
		}
		else if(nSort == SORT.MANAGER)
		{
			return 3000;
		}
		else if(nSort == SORT.WING)
		{
			return 5000;
		}
		return 1000;
	}
	
	/// <summary>
	/// Accepts a message and does nothing with it.
	/// </summary>
	public static void DEBUG(string nStr)
	{
	}
	
	
	/// <summary>
	/// Full set 11: shirt, pants and sock values are 0 or more and the armor and helmet levels are
	/// above 0. The LevelElse calls clamp and write back the three stored values as they are
	/// checked.
	/// </summary>
	public static bool CheckFullSet_11()
	{
		if(LevelElse(SORT.SHIRT, WING_11_PET_GOLD) >= 0 && LevelElse(SORT.PANTS, WING_11_PET_GOLD) >= 0 && LevelElse(SORT.SOCK, WING_11_PET_GOLD) >= 0 && Level(SORT.ARMOR, WING_11_PET_GOLD) > 0 && Level(SORT.HELMET, WING_11_PET_GOLD) > 0)		
			return true;
		return false;
	}
	
	/// <summary>
	/// Same full-set test for index 12.
	/// </summary>
	public static bool CheckFullSet_12()
	{
		if(LevelElse(SORT.SHIRT, WING_12_PET_RING) >= 0 && LevelElse(SORT.PANTS, WING_12_PET_RING) >= 0 && LevelElse(SORT.SOCK, WING_12_PET_RING) >= 0 && Level(SORT.ARMOR, WING_12_PET_RING) > 0 && Level(SORT.HELMET, WING_12_PET_RING) > 0)
			return true;
		return false;
	}
	
	/// <summary>
	/// Same full-set test for index 13.
	/// </summary>
	public static bool CheckFullSet_13()
	{
		if(LevelElse(SORT.SHIRT, WING_13_KNIGHT_SOUL) >= 0 && LevelElse(SORT.PANTS, WING_13_KNIGHT_SOUL) >= 0 && LevelElse(SORT.SOCK, WING_13_KNIGHT_SOUL) >= 0 && Level(SORT.ARMOR, WING_13_KNIGHT_SOUL) > 0 && Level(SORT.HELMET, WING_13_KNIGHT_SOUL) > 0)
			return true;
		return false;
	}	

	
	/// <summary>
	/// Same full-set test for index 25. Armor and helmet levels there come from gCostumeEmble
	/// column 20.
	/// </summary>
	public static bool CheckFullSet_25()
	{
		if(LevelElse(SORT.SHIRT, WING_25_LV84_SWORD) >= 0 && LevelElse(SORT.PANTS, WING_25_LV84_SWORD) >= 0 && LevelElse(SORT.SOCK, WING_25_LV84_SWORD) >= 0 && Level(SORT.ARMOR, WING_25_LV84_SWORD) > 0 && Level(SORT.HELMET, WING_25_LV84_SWORD) > 0)
			return true;
		return false;
	}
	
	/// <summary>
	/// Same full-set test for index 26.
	/// </summary>
	public static bool CheckFullSet_26()
	{
		if(LevelElse(SORT.SHIRT, WING_26_LV85_SWORD) >= 0 && LevelElse(SORT.PANTS, WING_26_LV85_SWORD) >= 0 && LevelElse(SORT.SOCK, WING_26_LV85_SWORD) >= 0 && Level(SORT.ARMOR, WING_26_LV85_SWORD) > 0 && Level(SORT.HELMET, WING_26_LV85_SWORD) > 0)
			return true;
		return false;
	}
	
	/// <summary>
	/// General form of the CheckFullSet_ methods for any index. It also clamps the three LevelElse
	/// values, writing the result back as a side effect.
	/// </summary>
	public static bool CheckFullSet(int nIndex)
	{
		if(LevelElse(SORT.SHIRT, nIndex) >= 0 && LevelElse(SORT.PANTS, nIndex) >= 0 && LevelElse(SORT.SOCK, nIndex) >= 0 && Level(SORT.ARMOR, nIndex) > 0 && Level(SORT.HELMET, nIndex) > 0)
			return true;
		return false;
	}	
	
	
	//////////////////////////////////////////////////////////////////////////////////
	
	public static int WING_RUBY(int nIndex)
	{			
		if(nIndex == 0) return 500; 			
		else if(nIndex == 1) return 1200; 		
		else if(nIndex == 2) return 2000; 		
		else if(nIndex == 3) return 2000; 		
		else if(nIndex == 4) return 2000; 		
		else if(nIndex == 5) return 2000; 		
		else if(nIndex == 6) return 2000; 		
		else if(nIndex == 7) return 3000; 		
		else if(nIndex == 8) return 3000; 		
		else if(nIndex == 9) return 3000; 		
		else if(nIndex == 10) return 3000; 		
		else if(nIndex == 11) return 3000; 		
		else if(nIndex == 12) return 3000; 
		else if(nIndex == 13) return 2000; 		
		else if(nIndex == 14) return 4000; 
		else if(nIndex == 15) return 4000; 
		else if(nIndex == 16) return 3500; 
		else if(nIndex == 17) return 3000; 
		else if(nIndex == 18) return 3500; 
		else if(nIndex == 19) return 3000; 
		else if(nIndex == 20) return 3500; 
		else if(nIndex == 21) return 5500; 
		else if(nIndex == 22) return 5500; 
		else if(nIndex == 23) return 5500;
		else if(nIndex == 24) return 5500;
		else if(nIndex == 25) return 5500; 	 
		else if(nIndex == 26) return 5500;
		else if(nIndex == 27) return 5500;
		else if(nIndex == 28) return 5500;
		else if(nIndex == 29) return 5500;
		
		
		
		return 10000;
	}
	
	/// <summary>
	/// Knight cost to level a wing, per index 0 to 29. Any other index returns 20000.
	/// </summary>
	public static int WING_LEVELUP_KNIGHT(int nIndex)
	{		
		if(nIndex == 0) return 200; 		
		else if(nIndex == 1) return 500; 		
		else if(nIndex == 2) return 500; 		
		else if(nIndex == 3) return 500; 		
		else if(nIndex == 4) return 500; 		
		else if(nIndex == 5) return 500; 		
		else if(nIndex == 6) return 500; 		
		else if(nIndex == 7) return 2000; 		
		else if(nIndex == 8) return 2000; 		
		else if(nIndex == 9) return 2000; 		
		else if(nIndex == 10) return 1000; 		
		else if(nIndex == 11) return 1000; 		
		else if(nIndex == 12) return 1000; 
		else if(nIndex == 13) return 500; 
		else if(nIndex == 14) return 3000; 
		else if(nIndex == 15) return 3000; 
		else if(nIndex == 16) return 2000; 
		else if(nIndex == 17) return 1000; 
		else if(nIndex == 18) return 2000; 
		else if(nIndex == 19) return 1000; 
		else if(nIndex == 20) return 2000; 
		else if(nIndex == 21) return 2000; 
		else if(nIndex == 22) return 2000; 		
		else if(nIndex == 23) return 2000; 		
		else if(nIndex == 24) return 2000; 
		else if(nIndex == 25) return 2000; 		
		else if(nIndex == 26) return 2000; 
		else if(nIndex == 27) return 2000; 
		else if(nIndex == 28) return 2000; 
		else if(nIndex == 29) return 2000; 
				 
		
		return 20000;
	}
	
	/// <summary>
	/// Soul cost to level a wing, per index 0 to 29. Any other index returns 20000.
	/// </summary>
	public static int WING_LEVELUP_SOUL(int nIndex)
	{
		if(nIndex == 0) return 3000; 		
		else if(nIndex == 1) return 3000; 		
		else if(nIndex == 2) return 3000; 		
		else if(nIndex == 3) return 3000; 		
		else if(nIndex == 4) return 3000; 		
		else if(nIndex == 5) return 3000; 		
		else if(nIndex == 6) return 3000; 		
		else if(nIndex == 7) return 4000; 		
		else if(nIndex == 8) return 4000; 		
		else if(nIndex == 9) return 4000; 		
		else if(nIndex == 10) return 4000; 		
		else if(nIndex == 11) return 4000; 		
		else if(nIndex == 12) return 4000; 
		else if(nIndex == 13) return 3000; 
		else if(nIndex == 14) return 6000; 
		else if(nIndex == 15) return 6000; 
		else if(nIndex == 16) return 5000; 
		else if(nIndex == 17) return 3000; 
		else if(nIndex == 18) return 5000; 
		else if(nIndex == 19) return 3000; 
		else if(nIndex == 20) return 5000; 
		else if(nIndex == 21) return 5000; 
		else if(nIndex == 22) return 5000; 		
		else if(nIndex == 23) return 5000; 		
		else if(nIndex == 24) return 5000; 
		else if(nIndex == 25) return 5000; 		
		else if(nIndex == 26) return 5000; 
		else if(nIndex == 27) return 5000; 
		else if(nIndex == 28) return 5000; 
		else if(nIndex == 29) return 5000; 
		
		return 20000;
	}
	
	/// <summary>
	/// Every wing shares a maximum level of 10; nIndex is not read.
	/// </summary>
	public static int WING_MAX_LEVEL(int nIndex)
	{		
		return 10;
	}
	
	/// <summary>
	/// Returns the stored wing level only when CHECK_SET allows this index (positive wing stone
	/// count or wing focus on it) and the level is above 0. Otherwise the wing counts as level 0.
	/// </summary>
	public static int GET_WING_LEVEL(int nIndex)
	{
		if(DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.WING, nIndex))
		{
			if(DEF.gCostumeWing[nIndex] > 0)
				return DEF.gCostumeWing[nIndex];
		}	
		
		return 0;
	}
}

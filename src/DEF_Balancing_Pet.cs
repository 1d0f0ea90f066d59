/*
 * Computes pet balance numbers (attack, critical damage, attack speed, level-up gold, upgrade,
 * transform and sell costs) and fills the random pet shop list. setPet_DPS moves a pet's stored
 * attack forward through setATT, and getPet_DPS reads that value back for sorts other than 10, 40
 * and 50. getPet_ATT applies skill, accessory, hero-upgrade, honor emblem, soul stone and costume
 * multipliers to getPet_DPS, and getPet_CRT rolls for a critical and scales getPet_ATT further.
 * Big-number work runs through the shared static fields gBigInt and gBigIntCrt, which each call
 * reassigns. ResetPetBuyList writes three rows into DEF.gPetBuyList, priced by
 * getPetBuyListJewelSortAndCount.
 */
using UnityEngine;
using ScottGarland;

public class DEF_Balancing_Pet
{
    /// <summary>
    /// Skill ids are grouped by sort: the tens digit is the sort (10, 20, 30, 40, 50) and the ones
    /// digit picks a skill within it, so 13 is the third skill of sort 10.
    /// </summary>
    public const int PS1_SORT = 10;
    public const int PS1_PET_ATT_ME = 11;
    public const int PS1_PET_CRT_RATE_ME = 12;
    public const int PS1_PET_CRT_ME = 13;
    public const int PS1_PET_ATT_WE = 14;
    public const int PS1_PET_CRT_RATE_WE = 15;
    public const int PS1_PET_CRT_WE = 16;

    public const int PS2_SORT = 20;
    public const int PS2_HERO_ATT = 21;
    public const int PS2_HERO_SPD = 22;
    public const int PS2_HERO_CRT = 23;
    public const int PS2_HERO_ATT_DUNGEON = 24;
    public const int PS2_HERO_CRT_RATE = 25;
    public const int PS2_HERO_CRT_DUNGEON = 26;

    public const int PS3_SORT = 30;
    public const int PS3_EMBLE = 31;
    public const int PS3_SHOP_SELL_GOLD = 32;
    public const int PS3_SHOP_UP_GOLD = 33;
    public const int PS3_SHOP_CHANGE_GOLD = 34;
    public const int PS3_MONSTER_JEWEL = 35;
    public const int PS3_MONSTER_GOLD = 36;

    public const int PS4_SORT = 40;

    public const int PS5_SORT = 50;
    public const int PS5_3SHOP_RING = 51;
    public const int PS5_3JELWE_RING = 52;
    public const int PS5_3HEROATT_RING = 53;
    public const int PS5_4EMBLE_RING = 54;
    public const int PS5_5ALL_RING = 55;
    public const int PS5_6ALL_RING = 56;

    /// <summary>
    /// Besides acting as ids, these two are also used below as the plain numbers 1000 and 2000
    /// inside formulas.
    /// </summary>
    public const int PS_ALL_X2 = 1000;
    public const int PS_ALL_X4 = 2000;

    public const int PET_STONE_EXP_NORMAL = 0;
    public const int PET_STONE_EXP_SUPER = 1;
    public const int PET_STONE_CHANGE = 2;
    public const int PET_STONE_START = 3;
    
    /// <summary>
    /// Starting attack for a level-1 pet before grade and sort scaling in setPet_DPS.
    /// </summary>
    public const int BASE_DPS = 400;

    /// <summary>
    /// Shared builder that getStoneSprite clears and refills on every call.
    /// </summary>
    public static System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    
    
	

    public static BigInteger gDivide = new BigInteger();

    static public void DEBUG(string nStr)
    {
        DEF.DEBUG(nStr);
    }

    /// <summary>
    /// Shared scratch value that the methods below overwrite. getPet_CRT keeps its result in
    /// gBigIntCrt because it calls getPet_ATT, which reassigns gBigInt.
    /// </summary>
    public static BigInteger gBigInt;
    public static BigInteger gBigIntCrt;

    public static void setPet_DPS(struct_save_pet nPet)
    {
        int nLevel = nPet.Level;
        int nGrade = nPet.Grade;
        int nPlus = nPet.Plus;

        // At level 1 or below, attack is rebuilt from scratch. 400 is scaled by 1.5^Grade,
        // truncated to two decimals, then by a sort multiplier. Example: grade 2 gives 400 * 225 /
        // 100 = 900, and sort 10 then gives 900 * 250 / 100 = 2250.
        if (nLevel <= 1)
        {
            gBigInt = BASE_DPS;
            gBigInt *= (long)(Mathf.Pow(1.5f, nGrade) * 100);
            gBigInt /= 100;

            int nSort = Datamanager.getPetInfo(nPet.Index).SKILL_SORT;

            if (nSort == PS1_SORT)
            {
                gBigInt *= 250;
            }
            else if (nSort == PS2_SORT)
            {
                gBigInt *= 200;
            }
            else if (nSort == PS3_SORT)
            {
                gBigInt *= 150;
            }
            else if (nSort == PS4_SORT)
            {
                gBigInt *= 250;
            }
            else if (nSort == PS5_SORT)
            {
                gBigInt *= 250;
            }

            gBigInt /= 100;
        }
        else
        {
            // Above level 1, the stored attack is compounded by a percentage that shrinks as the
            // level passes each DEF.SKILL_LEVEL threshold. Example: 1000 below the first threshold
            // becomes 1060. Each call compounds again.
            gBigInt = nPet.getATT;

            int nCal = 105;
            if (nLevel < DEF.SKILL_LEVEL[0])
            {
                nCal = 106;
            }
            else if (nLevel < DEF.SKILL_LEVEL[1])
            {
                nCal = 105;
            }
            else if (nLevel < DEF.SKILL_LEVEL[2])
            {
                nCal = 104;
            }
            else
            {
                nCal = 103;
            }

            gBigInt *= nCal;
            gBigInt /= 100;
        }

        nPet.setATT(gBigInt);

    }

    public static BigInteger getPet_DPS(struct_save_pet nPet)
    {
        int nSort = Datamanager.getPetInfo(nPet.Index).SKILL_SORT;

        // Sorts 10 and 50 use Damage * ((2000 + Plus*20 + Level) * Grade) / 10000, and sort 40
        // uses 2400 as the base. Example: Plus 3, Level 10, Grade 2 gives 4140/10000 of Damage.
        if (nSort == PS1_SORT)
        {
            gBigInt = DEF_Balancing.Damage;
            gBigInt *= (long)((PS_ALL_X4 + nPet.Plus * PS2_SORT + nPet.Level) * nPet.Grade);
            gBigInt /= 10000;
        }
        else if (nSort == PS4_SORT)
        {
            gBigInt = DEF_Balancing.Damage;
            gBigInt *= (long)((2400 + nPet.Plus * PS2_SORT + nPet.Level) * nPet.Grade);
            gBigInt /= 10000;
        }
        else if (nSort == PS5_SORT)
        {
            gBigInt = DEF_Balancing.Damage;
            gBigInt *= (long)((PS_ALL_X4 + nPet.Plus * PS2_SORT + nPet.Level) * nPet.Grade);
            gBigInt /= 10000;
        }
        else
        {
            // Any other sort uses the attack stored by setPet_DPS, multiplied by Plus + 1.
            gBigInt = nPet.getATT;
            gBigInt *= (nPet.Plus + 1);
        }

        return gBigInt;
    }

    public static BigInteger getPet_ATT(struct_save_pet nPet)
    {
        gBigInt = getPet_DPS(nPet);

        // Each bonus is a fraction applied as (bonus + 1) * 100 and truncated, then divided by
        // 100, so only two decimals survive. Example: 0.257 becomes 125, which is a factor of
        // 1.25.
        double nCnt = Datamanager.getPetSkillFind(nPet, DEF_Balancing_Pet.PS1_PET_ATT_ME) + 1;
        nCnt *= 100;
        gBigInt *= (long)nCnt;
        gBigInt /= 100;

        nCnt = Datamanager.getPetSkillAbillity(DEF_Balancing_Pet.PS1_PET_ATT_WE) + 1;
        nCnt *= 100;
        gBigInt *= (long)nCnt;
        gBigInt /= 100;

        nCnt = DEF_Accesory.getAccesoryAbillity(DEF_Balancing_Pet.PS1_PET_ATT_WE) + 1;
        nCnt *= 100;
        gBigInt *= (long)nCnt;
        gBigInt /= 100;

        nCnt = DEF_Balancing_Emble.getHeroUpgradeEffect(9, DEF.getHeroUpgrade(9)) + 1;
        nCnt *= 100;
        gBigInt *= (long)nCnt;
        gBigInt /= 100;

        gBigInt = DEF_Balancing_Emble.SetHonorEmbleEffect(gBigInt, DEF_Balancing_Emble.HONOR_EMBLE.PET_ATT);
        
        // Soul stone value is a whole percent added on top. Example: 30 multiplies by 130/100.
        // Zero or negative values skip this step.
        long nSTCnt = DEF.getStoneValue(DEF.SoulStone.PET_ATT);
        
        if (nSTCnt > 0)
        {
        	gBigInt *= (100 + nSTCnt);
        	gBigInt /= 100;
        }
        
        // Hero upgrade 3 applies only when a pet is in use and the game is in field mode.
        if (Datamanager.gPETUse)
        {
        	if(page_field.gMode == page_field.MODE.Field)
        	{
		        gBigInt *= (long)((DEF_Balancing_Emble.getHeroUpgradeEffect(3, DEF.getHeroUpgrade(3)) + 1) * 100);
	            gBigInt /= 100;
        	}
        }
        
        // The second helmet costume, when owned and its set check passes, doubles the final
        // attack.
        if(DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET, 2) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 2) == true)
        {
        	gBigInt *= 2;
        }
        
        return gBigInt;
    }

    public static BigInteger getPet_CRT(struct_save_pet nPet)
    {
        // The roll is 0..99. The crit rate is in percent: 10 plus the hero-upgrade effect, plus
        // the two skill fractions scaled by 100. A rate of 100 or more always crits.
        long nIndex = UnityEngine.Random.Range(0, 10000) % 100;
        long nCriRate = (long)(10 + DEF_Balancing_Emble.getHeroUpgradeEffect(DEF_Balancing_Pet.PS1_PET_CRT_RATE_WE, DEF.getHeroUpgrade(DEF_Balancing_Pet.PS1_PET_CRT_RATE_WE)));
        long nCal = (long)(Datamanager.getPetSkillFind(nPet, DEF_Balancing_Pet.PS1_PET_CRT_RATE_ME) * 100);
        nCal += (long)(Datamanager.getPetSkillAbillity(DEF_Balancing_Pet.PS1_PET_CRT_RATE_WE) * 100);

        nCriRate += nCal;

        if (nIndex < nCriRate)
        {
            gBigIntCrt = getPet_ATT(nPet);
            double nCnt = 1.0f + Datamanager.getPetSkillFind(nPet, DEF_Balancing_Pet.PS1_PET_CRT_ME);
            nCnt += Datamanager.getPetSkillAbillity(DEF_Balancing_Pet.PS1_PET_CRT_WE);
            nCnt *= 100;
            // Three factors, each scaled by 100, are multiplied in before a single divide by
            // 1,000,000 (100^3). Example: factors 1.5, 1.2 and 1.0 give ATT * 150 * 120 * 100 /
            // 1e6 = 1.8 * ATT.
            gBigIntCrt *= (long)nCnt;

            nCnt = 1.0 + DEF_Accesory.getAccesoryAbillity(DEF_Balancing_Pet.PS1_PET_CRT_WE);
            nCnt *= 100;
            gBigIntCrt *= (long)nCnt;
            nCnt = 1 + DEF_Balancing_Emble.getHeroUpgradeEffect(6, DEF.getHeroUpgrade(6));
            nCnt *= 100;
            gBigIntCrt *= (long)nCnt;
            gBigIntCrt /= 1000000;
            gBigIntCrt = DEF_Balancing_Emble.SetHonorEmbleEffect(gBigIntCrt, DEF_Balancing_Emble.HONOR_EMBLE.PET_CRT);
            
            long nSTCnt = DEF.getStoneValue(DEF.SoulStone.PET_CRT);
            
            if (nSTCnt > 0)
	        {
	        	gBigIntCrt *= (100 + nSTCnt);
	        	gBigIntCrt /= 100;
	        }
            return gBigIntCrt;
        }

        // A missed roll yields zero rather than a normal hit value.
        return 0;
    }

    public static BigInteger getPet_SuperCRT(struct_save_pet nPet)
    {
        return 0;
    }

    public static BigInteger getPet_LevelUpGold(struct_save_pet nPet)
    {
        int nLevel = nPet.Level;
        int nGrade = nPet.Grade;
        int nCnt = 5;
        // Levels 1 and below cost 700 * Grade. Higher levels start from that value below level
        // 200, or from a fixed constant for each 100-level band from 200 on. From there the loop
        // compounds up to the current level.
        gBigInt = (long)(700 * nGrade);

        if (nLevel > 1)
        {
            int nIndex = 0;
            if (nLevel < 200)
            {
                nIndex = 0;
            }
            else if (nLevel < 300)
            {
                gBigInt = new BigInteger("9213032096125");
                nIndex = 200;
            }
            else if (nLevel < 400)
            {
                gBigInt = new BigInteger("16837541115009266");
                nIndex = 300;
            }
            else if (nLevel < 500)
            {
                gBigInt = new BigInteger("30771931307943885231");
                nIndex = 400;
            }
            else if (nLevel < 600)
            {
                gBigInt = new BigInteger("56238125861306698312338");
                nIndex = 500;
            }
            else if (nLevel < 700)
            {
                gBigInt = new BigInteger("102779600303335654451898176");
                nIndex = 600;
            }
            else if (nLevel < 800)
            {
                gBigInt = new BigInteger("187837807123325556835352989883");
                nIndex = 700;
            }
            else
            {
                gBigInt = new BigInteger("343288373186586150899028237585734");
                nIndex = 800;
            }

            // Each step multiplies by (2000 - 50*i) / 1000, floored at 1078/1000. Example: Grade
            // 1, Level 3 gives 700 * 2.0 = 1400, then 1400 * 1.95 = 2730. From i = 19 on, the
            // factor stays 1.078. Integer division truncates at every step.
            for (int i = nIndex; i < nLevel; i++)
            {
                nCnt = PS_ALL_X4 - i * PS5_SORT;
                nCnt = (nCnt < 1078) ? 1078 : nCnt;

                gBigInt *= nCnt;
                gBigInt /= PS_ALL_X2;
            }
        }

        double nCal = 0.0;
        // Hero upgrade 19 gives a discount in percent, capped at 90. Example: effect 0.25 charges
        // 75/100 of the cost.
        nCal += DEF_Balancing_Emble.getHeroUpgradeEffect(19, DEF.getHeroUpgrade(19));
        nCal *= 100;
        if(nCal > 90)
        {
        	nCal = 90;
        }
        
        gBigInt *= (int)(100 - nCal);
        gBigInt /= 100;

        return gBigInt;

    }

    public static float getPet_SPD(struct_save_pet nPet)
    {
        float spd = 0.0f;
        int nIndex = nPet.Index;

        // The choice is by the pet's Index compared with the skill-id constants. Index 45 gives
        // 1.2, and any unmatched index falls back to 6.0.
        if (nIndex == DEF_Balancing_Pet.PS1_PET_ATT_ME)  // 공격
        {
            spd = 5.0f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS1_PET_CRT_RATE_ME)  // 체확
        {
            spd = 4.5f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS1_PET_CRT_ME)  // 체뎀
        {
            spd = 4.0f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS1_PET_ATT_WE)  // 공
        {
            spd = 3.5f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS1_PET_CRT_RATE_WE)  // 체
        {
            spd = 3.0f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS2_HERO_ATT) // 일반 전투력 
        {
            spd = 9.0f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS2_HERO_SPD) // 공속 
        {
            spd = 7.5f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS2_HERO_CRT) // 체뎀 
        {
            spd = 6.0f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS2_HERO_ATT_DUNGEON) // 던젼 전투력 
        {
            spd = 4.5f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS2_HERO_CRT_RATE)
        {
            spd = 3.6f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS3_EMBLE) // 엠블 
        {
            spd = 1.4f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD) // 판매금 
        {
            spd = 1.4f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS3_SHOP_UP_GOLD) // 강화금 
        {
            spd = 1.4f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS3_SHOP_CHANGE_GOLD) // 변신금 
        {
            spd = 1.4f;
        }
        else if (nIndex == DEF_Balancing_Pet.PS3_MONSTER_JEWEL) // 사냥 시 엠블드랍 
        {
            spd = 1.4f;
        }
        else if (nIndex == 45)
        {
            spd = 1.2f;
        }
        else
        {
            spd = 6.0f;
        }

        return spd;
    }




    public static void ResetPetBuyList()
    {
        int nSortAndGrade = 0;

        bool bCash = false;

        // Each of the three rows gets a grade roll on 0..999: under 700 is grade 1 (70%), under
        // 900 is grade 2 (20%), under 970 is grade 3 (7%), under 990 is grade 4 (2%), and the rest
        // is grade 5 (1%).
        for (int i = 0; i < 3; i++)
        {
            int nRandomValue = Random.Range(0, 100000) % PS_ALL_X2;

            int nPetGrade = 0;

            if (nRandomValue < 700)
            {
                nPetGrade = 1;
            }
            else if (nRandomValue < 900)
            {
                nPetGrade = 2;
            }
            else if (nRandomValue < 970)
            {
                nPetGrade = 3;
            }
            else if (nRandomValue < 990)
            {
                nPetGrade = 4;
            }
            else
            {
                nPetGrade = 5;
            }

            int nRNadomSort = Random.Range(0, 10000) % 100;

            // Grades 1–4 pick sort 10, 20 or 30. Grade 5 can pick any sort from 10 to 50. The
            // stored code is sort + grade, so sort 20 at grade 3 is 23.
            if (nPetGrade < 5)
            {
                nSortAndGrade = ((nRNadomSort % 3) + 1) * PS1_SORT + nPetGrade;
                // 1~3
            }
            else
            {
                nSortAndGrade = ((nRNadomSort % 5) + 1) * PS1_SORT + nPetGrade;
                // 1~5
            }


            // Row layout: [code, currency code, amount]. The currency code is 100 or 200.
            DEF.gPetBuyList[i, 0] = nSortAndGrade;
            int[,] nJewel = getPetBuyListJewelSortAndCount(nSortAndGrade, false);
            DEF.gPetBuyList[i, 1] = nJewel[0, 0];
            DEF.gPetBuyList[i, 2] = nJewel[0, 1];

            if (DEF.gPetBuyList[i, 1] == 100)
            {
                bCash = true;
            }
        }

        // If no row drew currency code 100, row 2 is re-priced with nCash true. This forces code
        // 100, so every reset has at least one such row.
        if (!bCash)
        {
            int[,] nJewel = getPetBuyListJewelSortAndCount(DEF.gPetBuyList[2, 0], true);
            DEF.gPetBuyList[2, 1] = nJewel[0, 0];
            DEF.gPetBuyList[2, 2] = nJewel[0, 1];
        }

    }


    public static int[,] getPetBuyListJewelSortAndCount(int nPet, bool nCash)
    {
        // The pet code's ones digit is its grade, so this gives grade - 1. Grades 1–5 map to 0–4,
        // and anything else returns null. The result is a 1x2 array {currency code, amount}.
        int nJewelIndex = (nPet % PS1_SORT) - 1; // 0 ~
        int nRandom = Random.Range(0, 10000);

        if (nJewelIndex == 0)
        {
            // Grades 1 and 2 draw code 100 with 20% chance (nRandom below 2000 of 10000), grade 3
            // with 50%, and grade 4 with 70%. nCash forces code 100.
            if (nRandom < PS_ALL_X4 || nCash)
            {
                int[,] List = { { 100, 100 } };
                return List;
            }
            else
            {
                int[,] List = { { 200, 1200 } };
                return List;
            }

        }
        else if (nJewelIndex == 1)
        {
            if (nRandom < PS_ALL_X4 || nCash)
            {
                int[,] List = { { 100, 300 } };
                return List;
            }
            else
            {
                int[,] List = { { 200, 2700 } };
                return List;
            }
        }
        else if (nJewelIndex == 2)
        {
            if (nRandom < 5000 || nCash)
            {
                int[,] List = { { 100, 600 } };
                return List;
            }
            else
            {
                int[,] List = { { 200, 8200 } };
                return List;
            }
        }
        else if (nJewelIndex == 3)
        {
            if (nRandom < 7000 || nCash)
            { 
                int[,] List = { { 100, 1200 } };
                return List;
            }
            else
            {
                int[,] List = { { 200, 32000 } };
                return List;
            }
        }
        else if (nJewelIndex == 4)
        {
            nRandom %= 100;
            if (nRandom < 7000 || nCash)
            { 
                int[,] List = { { 100, 2400 } };
                return List;
            }
            else
            {
                int[,] List = { { 200, 32000 } };
                return List;
            }
        }
        else
        {
            return null;
        }
    }

    public static int getPetSlotOpenGold
    {
        get
        {
            if (DEF.gPetMaxCount < 7)
            {
                // Below 7 slots the cost is 100 * (count - 1), so 2 slots cost 100 and 6 cost 500.
                // Exactly 7 costs 1000, and more than 7 costs 5000.
                return 100 + (DEF.gPetMaxCount - 2) * 100;
            }
            else if (DEF.gPetMaxCount == 7)
            {
                return 1000;
            }
            else
            {
                return 5000;
            }
        }
    }

    public static int getPetSlotOpenEmble
    {
        get
        {
            // 1000 * (count - 1). Example: 2 slots cost 1000 and 5 cost 4000.
            return 1000 + (DEF.gPetMaxCount - 2) * 1000;
        }
    }


    public static long getPlusNeedEmble(struct_save_pet nPet)
    {
        int nGrade = nPet.Grade;
        int nPlus = nPet.Plus;

        return getPlusEmble(nGrade, nPlus);
    }


    public static long getPlusEmble(int nGrade, int nPlus)
    {
        // The base is 200 * Grade, multiplied by Plus + 1. Example: grade 2 at Plus 5 costs 400 *
        // 6 = 2400.
        long nEmble = (200 + (nGrade - 1) * 200) * (nPlus + 1);

        // Past Plus 300 the cost becomes quadratic: (Plus - 300)^2 * 50000 plus base * 302.
        // Example: grade 2 at Plus 301 costs 50000 + 120800 = 170800, up from 120400 at Plus 300.
        if (nPlus > 300)
        {
            nEmble = (nPlus - 300) * (nPlus - 300);
            nEmble *= 50000;
            nEmble += (200 + (nGrade - 1) * 200) * 302;
        }

        return nEmble;
    }

    public static int getChangeNeedSoul(struct_save_pet nPet)
    {
        int nGrade = nPet.Grade;
        int nPlus = nPet.Plus;
        int nState = nPet.State;
        // Grade * (State + 1) * 50. Example: grade 3 in state 1 needs 300.
        return nGrade * (nState + 1) * PS5_SORT;
    }

    public static long getSellMakeSoul(struct_save_pet nPet)
    {
        int nGrade = nPet.Grade;
        int nPlus = nPet.Plus;
        long nSoul = 0;

        // Sums the plus costs for every level already reached (0 to Plus - 1), then refunds 20%,
        // truncated. Example: grade 1 at Plus 3 gives (200 + 400 + 600) * 0.2 = 240. Plus 0
        // returns 0.
        for (int i = 0; i < nPlus; i++)
        {
            nSoul += getPlusEmble(nGrade, i);
        }

        return (long)(nSoul * 0.2f);
    }




    public static int getStoneListIndex(int nPetSort)
    {
        int nSortIndex = 0;

        // Maps sorts 10–50 to list positions 0–4. Unknown sorts also return 0.
        if (nPetSort == PS1_SORT)
        {
            nSortIndex = 0;
        }
        else if (nPetSort == PS2_SORT)
        {
            nSortIndex = 1;
        }
        else if (nPetSort == PS3_SORT)
        {
            nSortIndex = 2;
        }
        else if (nPetSort == PS4_SORT)
        {
            nSortIndex = 3;
        }
        else if (nPetSort == PS5_SORT)
        {
            nSortIndex = 4;
        }

        return nSortIndex;
    }

    public static string getStoneSprite(int nPetSort, int nIndex)
    {
        // Both numbers are shifted to one-based, so (0, 2) yields "pet_stone_1_3". The builder is
        // shared, so it is emptied first.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("pet_stone_");
        m_TempStr.Append((nPetSort + 1).ToString());
        m_TempStr.Append("_");
        m_TempStr.Append((nIndex + 1).ToString());
        return m_TempStr.ToString();
    }
}

/*
 * Holds the balancing formulas and the honor emble storage. Helpers with no state of their own
 * turn levels, stage numbers and pet lists read from DEF and DEF_COSTUME into counts, upgrade
 * costs, upgrade caps and effect values. The stateful part is a static grid of 10 rows by 30 slots
 * of honor emble levels, one row per HONOR_EMBLE value. Init fills the grid with -1, LoadData and
 * SaveData round-trip it as a comma-separated list, and EmbleNacklaceADD and EmbleNacklaceREMOVE
 * keep each row ordered from highest level down. The current bonus of a kind comes from slot 0 of
 * its row, goes through one of two level tables, and SetHonorEmbleEffect applies it as a
 * percentage.
 */
using System;
using UnityEngine;
using ScottGarland;
using System.Collections.Generic;

/// <summary>
/// All members are static, so the grid, the scratch list and the string buffer are shared by every
/// caller.
/// </summary>
public class DEF_Balancing_Emble
{
    /// <summary>
    /// Selects which formula getEmbleCount uses; its values are only compared and are never used as
    /// array indexes.
    /// </summary>
    public enum EMBLE
    {
        WEAPON = 0,
        NECKLESS,
        DEFENCE,
        STAGE,
        PET
    };

    /// <summary>
    /// Each value cast to int is a row index into gEmbleNackace and an index into gEmbleBag in
    /// getHonorEmbleNowValue. Its ten values must therefore stay in step with the ten rows made by
    /// Init and with the 0 to 9 results of getHonorEmbleRandomSort.
    /// </summary>
    public enum HONOR_EMBLE
    {
        PET_ATT = 0,
        PET_CRT,
        ATT,
        CRT,
        EMBLE,
        GOLD,
        JEWEL,
        MONGOLD,
        KNIGHTSOUL_COUNT,
        KNIGHTSOUL_SPEED,
    };

    /// <summary>
    /// There is one row per HONOR_EMBLE kind. Rows stay null until Init allocates them, so every
    /// member that touches the grid needs Init to have run first.
    /// </summary>
    public static int[][] gEmbleNackace = new int[10][];
    /// <summary>
    /// Scratch copy of one row, used by the insert and remove shifts; its 30 entries match
    /// NACKLACE_MAX_COUNT, so it holds exactly one whole row.
    /// </summary>
    public static int[] tTempList = new int[30];
    /// <summary>
    /// SaveData and getSpriteEmble both reuse this buffer. Each clears it first and returns a new
    /// string from ToString, so a later call does not change an earlier result.
    /// </summary>
    static public System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    /// <summary>
    /// Number of slots per row, and also the stride LoadData uses to find row i at field i * 30.
    /// </summary>
    public const int NACKLACE_MAX_COUNT = 30;

    //-------------------------------------------------------
    public static long getEmbleCount(EMBLE nSort)
    {
        // Returns the count for one EMBLE kind from current levels; a value matching no branch
        // returns 0.
        long nCount = 0;
        if (nSort == EMBLE.WEAPON)
        {
            int nWeaponLevel = DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD);
            // The formula is L * (2L + 5) * 2, so level 3 gives 3 * 11 * 2 = 66 and level 0 gives
            // 0.
            nCount = nWeaponLevel * (((nWeaponLevel * 2) + 5) * 2);
        }
        else if (nSort == EMBLE.NECKLESS)
        {
            int nNeckLevel = DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS);
            // Same shape with larger factors, L * (4L + 10) * 4, so level 3 gives 3 * 22 * 4 =
            // 264; the defence branch below uses the identical formula.
            nCount = nNeckLevel * (((nNeckLevel * 4) + 10) * 4);
        }
        else if (nSort == EMBLE.DEFENCE)
        {
            int nDefLevel = DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE);
            nCount = nDefLevel * (((nDefLevel * 4) + 10) * 4);
        }
        else if (nSort == EMBLE.STAGE)
        {
            // The stage number is multiplied by a factor that grows by one every 10 stages past
            // 100, using integer division that truncates toward zero. Stage 150 gives 150 * (5 +
            // 1) = 900, stage 95 gives 95 * (0 + 1) = 95, and stage 50 gives 50 * (-5 + 1) = -200.
            nCount = DEF.STAGE * (((DEF.STAGE - 100) / 10) + 1);
            // Negative products, such as the -200 of stage 50, are clamped to 0.
            nCount = nCount <= 0 ? 0 : nCount;

        }
        else if (nSort == EMBLE.PET)
        {
            for (int i = 0; i < DEF.gPetList.Length; ++i)
            {
                // Entries with a negative Index are skipped as empty.
                if (DEF.gPetList[i].Index >= 0)
                {
                    int nPetLevel = DEF.gPetList[i].Level;
                    int nPetBreakThroughLevel = DEF.gPetList[i].Level;
                    // Each pet adds (L / 5 + 1) * (L / 50 + 1) with integer division, so level 60
                    // adds 13 * 2 = 26 and level 4 adds 1.
                    nCount += (nPetLevel / 5 + 1) * (nPetLevel / 50 + 1);
                }
            }
        }

        return nCount;
    }

    /// <summary>
    /// The price is fixed at 500 whatever the argument.
    /// </summary>
    public static int getEmbleCash(BigInteger nEmble)
    {
        return 500;
    }

    //-------------------------------------------------------
    public static int getHeroUpgradeCash(int nIndex, long nLevel)
    {
        // Indexes 0 to 4 all use 100 + 300 * level, so level 5 costs 1600. The level is cast to
        // int before multiplying, so the product is computed in int.
        if (nIndex == 0)
        {
            return 100 + 300 * (int)nLevel;            
        }
        else if (nIndex == 1)
        {
            return 100 + 300 * (int)nLevel;            
        }
        else if (nIndex == 2)
        {
            return 100 + 300 * (int)nLevel;
        }
        else if (nIndex == 3)
        {
            return 100 + 300 * (int)nLevel;
        }
        else if (nIndex == 4)
        {
            return 100 + 300 * (int)nLevel;
        }
        // -1 marks any index outside 0 to 4.
        return -1;
    }

    /// <summary>
    /// Indexes 5 to 12 use a cost whose per-level step rises by 100 every 10000 levels; any other
    /// index uses 100 + 300 * level.
    /// </summary>
    public static BigInteger getHeroUpgradeHonor(int nIndex, long nLevel)
    {
        if (nIndex >= 5 && nIndex <= 12)
        {
            // Each band starts where the previous one ends. Level 10000 gives 100 + 100 * 10000 =
            // 1000100, the base of the second band, and level 15000 gives 1000100 + 200 * 5000 =
            // 2000100.
            if (nLevel < 10000)
            {
                return 100 + 100 * nLevel;
            }
            else if (nLevel < 20000)
            {
                return 1000100 + 200 * (nLevel - 10000);
            }
            else if (nLevel < 30000)
            {
                return 3000100 + 300 * (nLevel - 20000);
            }
            else if (nLevel < 40000)
            {
                return 6000100 + 400 * (nLevel - 30000);
            }
            else if (nLevel < 50000)
            {
                return 10000100 + 500 * (nLevel - 40000);
            }
            else if (nLevel < 60000)
            {
                return 15000100 + 600 * (nLevel - 50000);
            }
            else if (nLevel < 70000)
            {
                return 21000100 + 700 * (nLevel - 60000);
            }
            else if (nLevel < 80000)
            {
                return 28000100 + 800 * (nLevel - 70000);
            }
            else if (nLevel < 90000)
            {
                return 36000100 + 900 * (nLevel - 80000);
            }
            else if (nLevel < 100000)
            {
                return 45000100 + 1000 * (nLevel - 90000);
            }
            // From level 100000 on, a closed form continues the same pattern. n = level / 10000
            // picks the band, the base is 100 + n(n + 1) / 2 million, and the step is 100(n + 1)
            // per level.
            BigInteger nNum = nLevel / 10000;
            // (1 + n) * n is always even, so dividing by 2 before scaling loses nothing. For n =
            // 10 this gives 100 + 55 * 1000000 = 55000100, equal to the end of the last explicit
            // band.
            BigInteger nCount = 100 + (1 + nNum) * nNum / 2 * 1000000;
            // For level 125000, n = 12, the base is 100 + 78 * 1000000 = 78000100, and adding 1300
            // * 5000 gives 84500100.
            nCount += (100 + nNum * 100) * (nLevel - nNum * 10000);
            return nCount;
        }

        // Every index outside 5 to 12, including 0 to 4, falls back to 100 + 300 * level. This is
        // the same line as getHeroUpgradeCash but without its int cast.
        return 100 + 300 * nLevel;

    }

    /// <summary>
    /// Indexes below 4 are capped at 10, indexes above 12 at 30, and indexes 4 to 12 at
    /// 1000000000000.
    /// </summary>
    public static long getHeroUpgradeMax(int nIndex)
    {
        if (nIndex < 4)
        {
            return 10;
        }
        else if (nIndex > 12)
        {
            return 30;
        }
        return 1000000000000;
    }

    /// <summary>
    /// Indexes 0 to 3 scale a linear base by a wing multiplier, indexes 4 to 25 are plain rates
    /// times level, and any other index returns 1.
    /// </summary>
    public static double getHeroUpgradeEffect(int nIndex, long nLevel)
    {
        if (nIndex == 0)
        {
            // Index 0 reads wing slot 3, and indexes 1, 2 and 3 read slots 4, 5 and 6. A wing
            // level of 0 or less leaves the base unscaled.
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(3);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    // Wing levels 1 to 9 multiply by 1.5 plus 0.1 per level above 1, giving 1.5 to
                    // 2.3, and level 10 or more uses 4.0. At level 10 with wing level 3 the result
                    // is (1 + 2) * 1.7 = 5.1. The arithmetic is done in float, so results carry
                    // float rounding before they widen to double.
                    return (1 + nLevel * 0.2f) * (1.5f + ((nWingLevel - 1) * 0.1f));
                }
                else
                {
                    return (1 + nLevel * 0.2f) * (4.0f);
                }
            }
            else
            {
                return (1 + nLevel * 0.2f);
            }            
        }
        else if (nIndex == 1)
        {
            // Same structure as index 0 but with a step of 0.5 per level, which index 3 shares.
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(4);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    return (1 + nLevel * 0.5f) * (1.5f + ((nWingLevel - 1) * 0.1f));
                }
                else
                {
                    return (1 + nLevel * 0.5f) * (4.0f);
                }
            }
            else
            {
                return (1 + nLevel * 0.5f);
            }
        }
        else if (nIndex == 2)
        {
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(5);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    return (1 + nLevel * 0.2f) * (1.5f + ((nWingLevel - 1) * 0.1f));
                }
                else
                {
                    return (1 + nLevel * 0.2f) * (4.0f);
                }
            }
            else
            {
                return (1 + nLevel * 0.2f);
            }
        }
        else if (nIndex == 3)
        {
            int nWingLevel = DEF_COSTUME.GET_WING_LEVEL(6);
            if (nWingLevel > 0)
            {
                if (nWingLevel < 10)
                {
                    return (1 + nLevel * 0.5f) * (1.5f + ((nWingLevel - 1) * 0.1f));
                }
                else
                {
                    return (1 + nLevel * 0.5f) * (4.0f);
                }
            }
            else
            {
                return (1 + nLevel * 0.5f);
            }

        }
        else if (nIndex == 4)
        {
            // From here each index is a rate times the level with no wing scaling, so index 4 at
            // level 50 gives 5.
            return 0.1f * nLevel;
        }
        else if (nIndex == 5)
        {
            return 0.2f * nLevel;
        }
        else if (nIndex == 6)
        {
            return 0.2f * nLevel;
        }
        else if (nIndex == 7)
        {
            return 0.2f * nLevel;
        }
        else if (nIndex == 8)
        {
            return 0.2f * nLevel;
        }
        else if (nIndex == 9)
        {
            return 0.2f * nLevel;
        }
        else if (nIndex == 10)
        {
            return 0.1f * nLevel;
        }
        else if (nIndex == 11)
        {
            return 0.2f * nLevel;
        }
        else if (nIndex == 12)
        {
            return 0.1f * nLevel;
        }
        else if (nIndex == 13)
        {
            // Later indexes use smaller or larger rates; index 13 at level 30 gives about 0.6, and
            // index 14 at level 30 gives 30.
            return 0.02f * nLevel;
        }
        else if (nIndex == 14)
        {
            return 1.0f * nLevel;
        }
        else if (nIndex == 15)
        {
            return 1.0f * nLevel;
        }
        else if (nIndex == 16)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 17)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 18)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 19)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 20)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 21)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 22)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 23)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 24)
        {
            return 0.01f * nLevel;
        }
        else if (nIndex == 25)
        {
            return 0.01f * nLevel;
        }

        // Unknown or negative indexes return 1.
        return 1;
    }
    //--------------------------------------------------
    // 명예의 문장 
    
    public static void Init()
    {
        // Allocates all ten rows of 30 slots and marks every slot empty with -1. It must run
        // before LoadData, SaveData or any row access, since the rows start null.
        for (int i = 0; i < 10; ++i)
        {
            gEmbleNackace[i] = new int[NACKLACE_MAX_COUNT];
            for (int j = 0; j < gEmbleNackace[i].Length; ++j)
            {
                gEmbleNackace[i][j] = -1;
            }
        }

    }

    /// <summary>
    /// Restores the grid from the list SaveData writes, with field i * 30 + j filling row i, slot
    /// j. Init must run first, because the row lengths are read from the grid.
    /// </summary>
    public static void LoadData(string nData)
    {
        // SaveData ends with a trailing comma, so this split yields 301 parts and the last, empty
        // part is never read.
        string[] split = nData.Split(',');

        for (int i = 0; i < 10; ++i)
        {
            for (int j = 0; j < gEmbleNackace[i].Length; ++j)
            {
                // Int32.Parse throws on a non-numeric field. Fewer than 300 fields throws an index
                // error partway through, after earlier rows have already been overwritten.
                gEmbleNackace[i][j] = Int32.Parse(split[i * NACKLACE_MAX_COUNT + j]);
            }
        }
    }

    /// <summary>
    /// Writes all 300 slots row by row, each followed by a comma, in the order LoadData reads them.
    /// </summary>
    public static string SaveData()
    {
        // Clears the shared buffer, which getSpriteEmble also fills.
        m_TempStr.Remove(0, m_TempStr.Length);
        for (int i = 0; i < 10; ++i)
        {
            for (int j = 0; j < gEmbleNackace[i].Length; ++j)
            {
                m_TempStr.Append(gEmbleNackace[i][j].ToString());
                m_TempStr.Append(",");
            }
        }
        return m_TempStr.ToString();
    }
    
    /// <summary>
    /// Returns the stored row array itself, so writes through it change the grid directly.
    /// </summary>
    public static int[] EmbleNacklace(HONOR_EMBLE nSort)
    {
        return gEmbleNackace[(int)nSort];
    }

    /// <summary>
    /// Inserts nLevel into the row, keeping it ordered from highest to lowest with -1 empties at
    /// the end. The first slot holding a smaller value is the insert point, so a new level goes
    /// after any equal ones.
    /// </summary>
    public static bool EmbleNacklaceADD(HONOR_EMBLE nSort, int nLevel)
    {
        int nIndex = -1;
        for (int i = 0; i < gEmbleNackace[(int)nSort].Length; ++i)
        {
            tTempList[i] = gEmbleNackace[(int)nSort][i];
            // The row is copied into tTempList during the scan, so the shift below can still read
            // old values after it overwrites slots.
            if (gEmbleNackace[(int)nSort][i] < nLevel && nIndex < 0)
            {
                nIndex = i;
            }
        }

        // If no slot holds a smaller value, every slot holds nLevel or more, as in a full row of
        // higher levels; nothing changes and false is returned.
        if (nIndex < 0)
        {
            return false;
        }

        for (int i = 0; i < gEmbleNackace[(int)nSort].Length; ++i)
        {
            if (i == nIndex)
            {
                gEmbleNackace[(int)nSort][nIndex] = nLevel;
            }
            else if( i > nIndex)
            {
                // Each later slot takes the old value one slot to its left, so the old last value
                // drops off. For example, row [5, 3, -1, ...] with 4 added becomes [5, 4, 3, -1,
                // ...].
                gEmbleNackace[(int)nSort][i] = tTempList[i - 1];
            }

        }
        
        return true;
    }

    /// <summary>
    /// Removes the first slot equal to nLevel, shifts the rest left by one and refills the last
    /// slot with -1. If no slot matches, the row is left alone and false is returned.
    /// </summary>
    public static bool EmbleNacklaceREMOVE(HONOR_EMBLE nSort, int nLevel)
    {
        int nIndex = -1;        
        for (int i = 0; i < gEmbleNackace[(int)nSort].Length; ++i)
        {
            tTempList[i] = gEmbleNackace[(int)nSort][i];
            if (gEmbleNackace[(int)nSort][i] == nLevel && nIndex < 0)
            {
                nIndex = i;
            }
        }

        if (nIndex < 0)
        {
            return false;
        }

        // Slots before the match keep their values, and from the match on each slot takes its
        // right neighbour from the copy. For example, row [5, 4, 3, -1, ...] with 4 removed
        // becomes [5, 3, -1, ...].
        for (int i = 0; i < gEmbleNackace[(int)nSort].Length - 1; ++i)
        {
            if (i >= nIndex)
            {
                gEmbleNackace[(int)nSort][i] = tTempList[i + 1];
            }            
        }

        // The last slot has no right neighbour in the copy, so it is cleared to -1 here.
        gEmbleNackace[(int)nSort][gEmbleNackace[(int)nSort].Length - 1] = -1;

        return true;
    }

    /// <summary>
    /// Counts the slots exactly equal to nLevel; passing -1 counts the empty slots.
    /// </summary>
    public static int EmbleNacklaceLevelCount(HONOR_EMBLE nSort, int nLevel)
    {
        int nCount = 0;

        for (int i = 0; i < gEmbleNackace[(int)nSort].Length; ++i)
        {
            if (gEmbleNackace[(int)nSort][i] == nLevel)
            {
                ++nCount;
            }
        }

        return nCount;
    }

    /// <summary>
    /// Builds a sprite name from a prefix for each kind and a tier of level / 10 + 1, capped at 6.
    /// </summary>
    public static string getSpriteEmble(HONOR_EMBLE nSort, int nLevel)
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        switch (nSort)
        {
            case HONOR_EMBLE.PET_ATT:
                m_TempStr.Append("emble_p_att_");
                break;
            case HONOR_EMBLE.PET_CRT:
                m_TempStr.Append("emble_p_crt_");
                break;
            case HONOR_EMBLE.ATT:
                m_TempStr.Append("emble_att_");
                break;
            case HONOR_EMBLE.CRT:
                m_TempStr.Append("emble_crt_");
                break;
            case HONOR_EMBLE.GOLD:
                m_TempStr.Append("emble_shop_gold_");
                break;
            case HONOR_EMBLE.EMBLE:
                m_TempStr.Append("emble_honor_");
                break;
            case HONOR_EMBLE.JEWEL:
                m_TempStr.Append("emble_material_");
                break;
            case HONOR_EMBLE.MONGOLD:
                m_TempStr.Append("emble_mon_gold_");
                break;
            case HONOR_EMBLE.KNIGHTSOUL_COUNT:
                m_TempStr.Append("emble_knight_max_");
                break;
            case HONOR_EMBLE.KNIGHTSOUL_SPEED:
                m_TempStr.Append("emble_knight_speed_");
                break;
            default:
                m_TempStr.Append(string.Empty);
                break;
        }

        // Levels 0 to 9 give tier 1 and 10 to 19 give tier 2, while every level of 50 or more
        // gives tier 6; level 37 gives 37 / 10 + 1 = 4.
        int nSpriteValue = nLevel / 10 + 1;
        nSpriteValue = nSpriteValue > 6 ? 6 : nSpriteValue;

        m_TempStr.Append(nSpriteValue.ToString());

        return m_TempStr.ToString();
    }

    /// <summary>
    /// The cost rises by 100 every 10 levels: levels 0 to 9 cost 100, and level 25 costs (2 + 1) *
    /// 100 = 300.
    /// </summary>
    public static int getHonorEmbleLevelUPCash(int nLevel)
    {
        return (nLevel / 10 + 1) * 100;
    }

    public static int getHonorEmbleLevel(int nStage)
    {
        // Gives one level per 100 stages past 600: stage 850 gives 350 / 100 - 1 = 2, stage 700
        // gives 1, and stage 699 gives 0.
        int nLevel = (nStage - 500) / 100 - 1;
        // Stages that would give a negative level are clamped to 0. At stage 450, for example, -50
        // / 100 truncates to 0, and subtracting 1 gives -1.
        nLevel = nLevel < 0 ? 0 : nLevel;
        return nLevel;
    }

    public static int getHonorEmbleRandomSort()
    {
        // Range with int arguments excludes the upper bound, so values run from 0 to 999. Each
        // band of 100 maps to one of the ten results, giving each an equal 10% chance.
        int nSort = UnityEngine.Random.Range(0, 1000);
        if( nSort < 100 )
        {
            return 0;
        }
        else if( nSort < 200 )
        {
            return 1;
        }
        else if (nSort < 300)
        {
            return 2;
        }
        else if (nSort < 400)
        {
            return 3;
        }
        else if (nSort < 500)
        {
            return 4;
        }
        else if (nSort < 600)
        {
            return 5;
        }
        else if (nSort < 700)
        {
            return 6;
        }
        else if (nSort < 800)
        {
            return 7;
        }
        else if (nSort < 900)
        {
            return 8;
        }

        // Values 900 to 999 land here, so 9 is as likely as any other result.
        return 9;
    }

    public static BigInteger SetHonorEmbleEffect(BigInteger nValue, HONOR_EMBLE nSort)
    {
        // Multiplying before dividing means integer division loses only the final fraction. For
        // example, 1234 with a 25% bonus gives 1234 * 125 / 100 = 1542, and a bonus of 0 returns
        // the value unchanged.
        return nValue * (100 + getHonorEmbleNowValue(nSort)) / 100;
    }

    /// <summary>
    /// The bonus percent for a kind comes from slot 0 of its row, which EmbleNacklaceADD keeps as
    /// the highest stored level.
    /// </summary>
    public static int getHonorEmbleNowValue(HONOR_EMBLE nSort)
    {
        // Both conditions must hold: the gEmbleBag entry for this kind is above 0, and slot 0 is
        // not empty. Otherwise the bonus is 0.
        if (DEF.gEmbleBag[(int)nSort] > 0 && EmbleNacklace(nSort)[0] >= 0 )
        {
            return getHonorEmbleValue(nSort, EmbleNacklace(nSort)[0]);
        }

        return 0;
    }

    /// <summary>
    /// EMBLE, KNIGHTSOUL_COUNT and KNIGHTSOUL_SPEED use the smaller getHonorEmbleBaseEmble table,
    /// and the other seven kinds use getHonorEmbleBase. A value matching no case returns 0.
    /// </summary>
    public static int getHonorEmbleValue(HONOR_EMBLE nSort, int nLevel)
    {
        switch (nSort)
        {
            case HONOR_EMBLE.PET_ATT:
                return getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.PET_CRT:
                return getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.ATT:
                return getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.CRT:
                return getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.EMBLE:
                return getHonorEmbleBaseEmble(nLevel);
            case HONOR_EMBLE.GOLD:
                return getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.JEWEL:
                return getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.MONGOLD:
                return getHonorEmbleBase(nLevel);
            case HONOR_EMBLE.KNIGHTSOUL_COUNT:
                return getHonorEmbleBaseEmble(nLevel);
            case HONOR_EMBLE.KNIGHTSOUL_SPEED:
                return getHonorEmbleBaseEmble(nLevel);
        }
        return 0;
    }

    /// <summary>
    /// Percent table for levels 0 to 60. It gives 1 at level 0, then twice the level up to 20 at
    /// level 10, then steps of 5 up to 40 at level 14. After that it steps by 10 up to 100 at level
    /// 20, then by 20, 30, 40 and 50 per level in each later band of ten, ending at 1500 at level
    /// 60.
    /// </summary>
    public static int getHonorEmbleBase(int nLevel)
    {
        if (nLevel == 0)
        {
            return 1;
        }
        else if (nLevel == 1)
        {
            return 2;
        }
        else if (nLevel == 2)
        {
            return 4;
        }
        else if (nLevel == 3)
        {
            return 6;
        }
        else if (nLevel == 4)
        {
            return 8;
        }
        else if (nLevel == 5)
        {
            return 10;
        }
        else if (nLevel == 6)
        {
            return 12;
        }
        else if (nLevel == 7)
        {
            return 14;
        }
        else if (nLevel == 8)
        {
            return 16;
        }
        else if (nLevel == 9)
        {
            return 18;
        }
        else if (nLevel == 10)
        {
            return 20;
        }
        else if (nLevel == 11)
        {
            return 25;
        }
        else if (nLevel == 12)
        {
            return 30;
        }
        else if (nLevel == 13)
        {
            return 35;
        }
        else if (nLevel == 14)
        {
            return 40;
        }
        else if (nLevel == 15)
        {
            return 50;
        }
        else if (nLevel == 16)
        {
            return 60;
        }
        else if (nLevel == 17)
        {
            return 70;
        }
        else if (nLevel == 18)
        {
            return 80;
        }
        else if (nLevel == 19)
        {
            return 90;
        }
        else if (nLevel == 20)
        {
            return 100;
        }
        else if (nLevel == 21)
        {
            return 120;
        }
        else if (nLevel == 22)
        {
            return 140;
        }
        else if (nLevel == 23)
        {
            return 160;
        }
        else if (nLevel == 24)
        {
            return 180;
        }
        else if (nLevel == 25)
        {
            return 200;
        }
        else if (nLevel == 26)
        {
            return 220;
        }
        else if (nLevel == 27)
        {
            return 240;
        }
        else if (nLevel == 28)
        {
            return 260;
        }
        else if (nLevel == 29)
        {
            return 280;
        }
        else if (nLevel == 30)
        {
            return 300;
        }
        else if (nLevel == 31)
        {
            return 330;
        }
        else if (nLevel == 32)
        {
            return 360;
        }
        else if (nLevel == 33)
        {
            return 390;
        }
        else if (nLevel == 34)
        {
            return 420;
        }
        else if (nLevel == 35)
        {
            return 450;
        }
        else if (nLevel == 36)
        {
            return 480;
        }
        else if (nLevel == 37)
        {
            return 510;
        }
        else if (nLevel == 38)
        {
            return 540;
        }
        else if (nLevel == 39)
        {
            return 570;
        }
        else if (nLevel == 40)
        {
            return 600;
        }
        else if (nLevel == 41)
        {
            return 640;
        }
        else if (nLevel == 42)
        {
            return 680;
        }
        else if (nLevel == 43)
        {
            return 720;
        }
        else if (nLevel == 44)
        {
            return 760;
        }
        else if (nLevel == 45)
        {
            return 800;
        }
        else if (nLevel == 46)
        {
            return 840;
        }
        else if (nLevel == 47)
        {
            return 880;
        }
        else if (nLevel == 48)
        {
            return 920;
        }
        else if (nLevel == 49)
        {
            return 960;
        }
        else if (nLevel == 50)
        {
            return 1000;
        }
        else if (nLevel == 51)
        {
            return 1050;
        }
        else if (nLevel == 52)
        {
            return 1100;
        }
        else if (nLevel == 53)
        {
            return 1150;
        }
        else if (nLevel == 54)
        {
            return 1200;
        }
        else if (nLevel == 55)
        {
            return 1250;
        }
        else if (nLevel == 56)
        {
            return 1300;
        }
        else if (nLevel == 57)
        {
            return 1350;
        }
        else if (nLevel == 58)
        {
            return 1400;
        }
        else if (nLevel == 59)
        {
            return 1450;
        }
        else if (nLevel == 60)
        {
            return 1500;
        }
        // Levels outside 0 to 60, including negative ones, give 0.
        return 0;
    }

    /// <summary>
    /// Slower table for levels 0 to 60. It gives 1 at level 0 and twice the level up to 20 at level
    /// 10, then steps of 4, 6, 8, 10 and 20 per level in each later band of ten, ending at 500 at
    /// level 60.
    /// </summary>
    public static int getHonorEmbleBaseEmble(int nLevel)
    {
        if (nLevel == 0)
        {
            return 1;
        }
        else if (nLevel == 1)
        {
            return 2;
        }
        else if (nLevel == 2)
        {
            return 4;
        }
        else if (nLevel == 3)
        {
            return 6;
        }
        else if (nLevel == 4)
        {
            return 8;
        }
        else if (nLevel == 5)
        {
            return 10;
        }
        else if (nLevel == 6)
        {
            return 12;
        }
        else if (nLevel == 7)
        {
            return 14;
        }
        else if (nLevel == 8)
        {
            return 16;
        }
        else if (nLevel == 9)
        {
            return 18;
        }
        else if (nLevel == 10)
        {
            return 20;
        }
        else if (nLevel == 11)
        {
            return 24;
        }
        else if (nLevel == 12)
        {
            return 28;
        }
        else if (nLevel == 13)
        {
            return 32;
        }
        else if (nLevel == 14)
        {
            return 36;
        }
        else if (nLevel == 15)
        {
            return 40;
        }
        else if (nLevel == 16)
        {
            return 44;
        }
        else if (nLevel == 17)
        {
            return 48;
        }
        else if (nLevel == 18)
        {
            return 52;
        }
        else if (nLevel == 19)
        {
            return 56;
        }
        else if (nLevel == 20)
        {
            return 60;
        }
        else if (nLevel == 21)
        {
            return 66;
        }
        else if (nLevel == 22)
        {
            return 72;
        }
        else if (nLevel == 23)
        {
            return 78;
        }
        else if (nLevel == 24)
        {
            return 84;
        }
        else if (nLevel == 25)
        {
            return 90;
        }
        else if (nLevel == 26)
        {
            return 96;
        }
        else if (nLevel == 27)
        {
            return 102;
        }
        else if (nLevel == 28)
        {
            return 108;
        }
        else if (nLevel == 29)
        {
            return 114;
        }
        else if (nLevel == 30)
        {
            return 120;
        }
        else if (nLevel == 31)
        {
            return 128;
        }
        else if (nLevel == 32)
        {
            return 136;
        }
        else if (nLevel == 33)
        {
            return 144;
        }
        else if (nLevel == 34)
        {
            return 152;
        }
        else if (nLevel == 35)
        {
            return 160;
        }
        else if (nLevel == 36)
        {
            return 168;
        }
        else if (nLevel == 37)
        {
            return 176;
        }
        else if (nLevel == 38)
        {
            return 184;
        }
        else if (nLevel == 39)
        {
            return 192;
        }
        else if (nLevel == 40)
        {
            return 200;
        }
        else if (nLevel == 41)
        {
            return 210;
        }
        else if (nLevel == 42)
        {
            return 220;
        }
        else if (nLevel == 43)
        {
            return 230;
        }
        else if (nLevel == 44)
        {
            return 240;
        }
        else if (nLevel == 45)
        {
            return 250;
        }
        else if (nLevel == 46)
        {
            return 260;
        }
        else if (nLevel == 47)
        {
            return 270;
        }
        else if (nLevel == 48)
        {
            return 280;
        }
        else if (nLevel == 49)
        {
            return 290;
        }
        else if (nLevel == 50)
        {
            return 300;
        }
        else if (nLevel == 51)
        {
            return 320;
        }
        else if (nLevel == 52)
        {
            return 340;
        }
        else if (nLevel == 53)
        {
            return 360;
        }
        else if (nLevel == 54)
        {
            return 380;
        }
        else if (nLevel == 55)
        {
            return 400;
        }
        else if (nLevel == 56)
        {
            return 420;
        }
        else if (nLevel == 57)
        {
            return 440;
        }
        else if (nLevel == 58)
        {
            return 460;
        }
        else if (nLevel == 59)
        {
            return 480;
        }
        else if (nLevel == 60)
        {
            return 500;
        }
        // Levels outside 0 to 60 give 0, as in getHonorEmbleBase.
        return 0;
    }
}

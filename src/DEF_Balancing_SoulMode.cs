/*
 * Holds the soul-mode balance tables, along with the formulas and display strings built from them,
 * all as static members. Init fills the grade, weapon and monster tables, then the localized text.
 * It must run before anything reads them, because the arrays stay zero and the text arrays stay
 * null until then. The player stat properties read the piece in each slot through
 * DEF.GetFocusSoulWeapon. They turn its weapon row, grade, plus and level into a value with
 * MainValue_Get and a six-piece set bonus, then add option values. Most string helpers share one
 * StringBuilder and clear it before each build.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class DEF_Balancing_SoulMode : MonoBehaviour {
  /// <summary>
  /// Scratch buffer shared by most string helpers here. Each one clears it, appends, and returns
  /// ToString, so a helper called in the middle of a build must not use this buffer or it would
  /// wipe the partial text.
  /// </summary>
  public static StringBuilder m_TempStr = new StringBuilder();
  /// <summary>
  /// Weapon names indexed [set, part]. InitText fills sets 0 and 1, parts 0 to 4, and WeaponName
  /// reads it with set = weapon index / 6 and part = weapon index % 6.
  /// </summary>
  public static string[,] m_NameWeapon = new string[5,8];

  /// <summary>
  /// Per-grade tables indexed by the grade's integer value, filled by SetGradeInfo: base card
  /// experience, experience per level and level cap.
  /// </summary>
  public static int[] GRADE_EXP = new int[6];
  public static int[] GRADE_LEVEL_EXP = new int[6];
  public static int[] GRADE_LEVEL_MAX = new int[6];
  /// <summary>
  /// One row per weapon index, with room for four sets of six parts. Columns are 0 ATT, 1 CRT, 2
  /// DEF, 3 HP. This order differs from the OPTION enum, so OPTION values must not be used to index
  /// these columns.
  /// </summary>
  public static int[,] WEAPON_INFO = new int[4*6,4];
  /// <summary>
  /// Thirty monster rows with the same column order as WEAPON_INFO, filled by SetSoulMonsterInfo
  /// and read by the nowMonster methods.
  /// </summary>
  public static int[,] MONSTER = new int[30,4];

  /// <summary>
  /// Grade display names indexed by grade. This is null until InitText runs, so GradeName throws
  /// before then.
  /// </summary>
  public static string[] m_TextGrade;

  public const int PART_COUNT = 6;
  public const int WEAPON_COUNT = 18;
  public const int GRADE_MAX = 6;
  public const int WEAPON_SET = 4;

  /// <summary>
  /// Option stat kinds passed to DEF.OPTION_VALUE by the stat properties. By declaration order ATT
  /// is 0, DEF 1, HP 2, CRT 3, LUK 4 and SPD 5.
  /// </summary>
  public enum OPTION : int {
    ATT,
    DEF,
    HP,
    CRT,
    LUK,
    SPD
  }
    public const int MONSTER_MAX = 30;

  /// <summary>
  /// Fills every table in a fixed order and ends with InitText. Calling it again overwrites the
  /// same cells with the same values.
  /// </summary>
  public static void Init() {
    //GRADE
    DEF_Balancing_SoulMode.SetGradeInfo((int)DEF_Type.WEAPON_GRADE.NORMAL, 22, 10, 10);
    // Each call stores base experience, experience per level and level cap for one grade. For
    // example RARE gets 105, 40 and 15, so CardExp starts a rare card at 105 and CardLevelMax caps
    // it at level 15.
    DEF_Balancing_SoulMode.SetGradeInfo((int)DEF_Type.WEAPON_GRADE.RARE, 105, 40, 15);
    DEF_Balancing_SoulMode.SetGradeInfo((int)DEF_Type.WEAPON_GRADE.SUPER, 280, 150, 20);
    DEF_Balancing_SoulMode.SetGradeInfo((int)DEF_Type.WEAPON_GRADE.UNIQUE, 800, 420, 25);
    DEF_Balancing_SoulMode.SetGradeInfo((int)DEF_Type.WEAPON_GRADE.EPIC, 1800, 1050, 30);
    DEF_Balancing_SoulMode.SetGradeInfo((int)DEF_Type.WEAPON_GRADE.LEGENDARY, 3500, 2200, 40);

    //Weapon
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(0, 120, 0, 0, 0);
    // Rows come in blocks of six per set, so index 6 starts the second set and 12 the third.
    // MainValue_Get skips zero columns when counting stats. Row 3 (DEF 20, HP 8000) therefore
    // yields DEF at offset 1 and HP at offset 2, and the all-zero rows 5, 11 and 17 yield 0 at any
    // offset.
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(1, 0, 0, 10, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(2, 0, 0, 0, 4000);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(3, 0, 0, 20, 8000);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(4, 0, 60, 0, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(5, 0, 0, 0, 0);

    DEF_Balancing_SoulMode.SetSoulWeaponInfo(6, 80, 0, 0, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(7, 0, 0, 20, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(8, 0, 0, 0, 8000);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(9, 0, 0, 40, 15000);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(10, 0, 40, 0, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(11, 0, 0, 0, 0);
    
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(12, 100, 0, 0, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(13, 0, 0, 20, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(14, 0, 0, 0, 5000);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(15, 0, 0, 30, 10000);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(16, 0, 200, 0, 0);
    DEF_Balancing_SoulMode.SetSoulWeaponInfo(17, 0, 0, 0, 0);

    //Monster
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(0, 3000, 30, 50, 300);
    // Monster rows take ATT, CRT, DEF, HP in that order. Valid indices are 0 to 29; a larger index
    // throws in the nowMonster lookups.
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(1, 10800, 108, 60, 1080);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(2, 13500, 135, 72, 1404);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(3, 16875, 169, 86, 1825);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(4, 21094, 211, 104, 2373);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(5, 26367, 264, 124, 3085);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(6, 32959, 330, 149, 4010);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(7, 41199, 412, 179, 5213);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(8, 51498, 515, 215, 6777);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(9, 64373, 644, 258, 8810);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(10, 80466, 805, 310, 11453);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(11, 100583, 1006, 372, 14889);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(12, 125729, 1257, 446, 19355);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(13, 157161, 1572, 535, 25162);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(14, 196451, 1965, 642, 32711);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(15, 245564, 2456, 770, 42524);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(16, 306954, 3070, 924, 55281);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(17, 383693, 3837, 1109, 71865);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(18, 479616, 4796, 1331, 93424);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(19, 599520, 5995, 1597, 121452);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(20, 749401, 7494, 1917, 157887);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(21, 936751, 9368, 2300, 205254);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(22, 1170938, 11709, 2760, 266830);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(23, 1463673, 14637, 3312, 346879);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(24, 1829591, 18296, 3975, 450942);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(25, 2286989, 22870, 4770, 586225);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(26, 2858736, 28587, 5724, 762092);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(27, 3573420, 35734, 6869, 990720);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(28, 4466775, 44668, 8242, 1287936);
    DEF_Balancing_SoulMode.SetSoulMonsterInfo(29, 5583469, 55835, 9891, 1674317);

    // Runs last, so the grade names exist once the tables are ready.
    DEF_Balancing_SoulMode.InitText();
  }

  /// <summary>
  /// Copies localized words from GLOBAL into the grade and weapon name tables. It touches no
  /// numeric table, so calling it alone only refreshes the text.
  /// </summary>
  public static void InitText() {
    m_TextGrade = new string[6];
    m_TextGrade[(int)DEF_Type.WEAPON_GRADE.NORMAL] = GLOBAL.WORD_GRADE_1;
    m_TextGrade[(int)DEF_Type.WEAPON_GRADE.RARE] = GLOBAL.WORD_GRADE_2;
    m_TextGrade[(int)DEF_Type.WEAPON_GRADE.SUPER] = GLOBAL.WORD_GRADE_3;
    m_TextGrade[(int)DEF_Type.WEAPON_GRADE.UNIQUE] = GLOBAL.WORD_GRADE_4;
    m_TextGrade[(int)DEF_Type.WEAPON_GRADE.EPIC] = GLOBAL.WORD_GRADE_5;
    m_TextGrade[(int)DEF_Type.WEAPON_GRADE.LEGENDARY] = GLOBAL.WORD_GRADE_6;

    // Columns run sword, shield, helmet, armor, wing. Column 5 and sets 2 to 4 stay null, and
    // WeaponName's Append of a null string adds nothing.
    m_NameWeapon[0, 0] = GLOBAL.WORD_SOUL_SET1_NAME_SWORD;
    m_NameWeapon[0, 1] = GLOBAL.WORD_SOUL_SET1_NAME_SHIELD;
    m_NameWeapon[0, 2] = GLOBAL.WORD_SOUL_SET1_NAME_HELMET;
    m_NameWeapon[0, 3] = GLOBAL.WORD_SOUL_SET1_NAME_ARMOR;
    m_NameWeapon[0, 4] = GLOBAL.WORD_SOUL_SET1_NAME_WING;

    m_NameWeapon[1, 0] = GLOBAL.WORD_SOUL_SET2_NAME_SWORD;
    m_NameWeapon[1, 1] = GLOBAL.WORD_SOUL_SET2_NAME_SHIELD;
    m_NameWeapon[1, 2] = GLOBAL.WORD_SOUL_SET2_NAME_HELMET;
    m_NameWeapon[1, 3] = GLOBAL.WORD_SOUL_SET2_NAME_ARMOR;
    m_NameWeapon[1, 4] = GLOBAL.WORD_SOUL_SET2_NAME_WING;
  }

  /// <summary>
  /// nIndex must be 0 to 5, the length of the three grade arrays, or the write throws
  /// IndexOutOfRangeException.
  /// </summary>
  public static void SetGradeInfo(int nIndex, int nGradeExp, int nGradeLevelExp, int nGradeMaxLevel) {
    GRADE_EXP[nIndex] = nGradeExp;
    GRADE_LEVEL_EXP[nIndex] = nGradeLevelExp;
    GRADE_LEVEL_MAX[nIndex] = nGradeMaxLevel;
  }

  /// <summary>
  /// Any grade other than the five named ones, including LEGENDARY, falls through to 500.
  /// </summary>
  public static int CardBase(struct_soulmode_weapon nWeapon) {
    if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.NORMAL) return 20;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.RARE) return 50;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.SUPER) return 100;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.UNIQUE) return 200;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.EPIC) return 300;
    else return 500;
  }

  /// <summary>
  /// Same fall-through as CardBase: every grade past EPIC costs 5000.
  /// </summary>
  public static int CardGradeUPCash(struct_soulmode_weapon nWeapon) {
    if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.NORMAL) return 300;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.RARE) return 500;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.SUPER) return 1000;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.UNIQUE) return 1500;
    else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.EPIC) return 2000;
    else return 5000;
  }

  /// <summary>
  /// Experience a card is worth: the grade's base experience, plus a sixth of it per level and a
  /// third of it per plus. Each share is floored at 1, so a tiny base still rewards level and plus.
  /// Example, RARE at level 3 and plus 2: 105/6 truncates to 17 and 105/3 is 35, giving 105 + 17*3
  /// + 35*2 = 226.
  /// </summary>
  public static int CardExp(struct_soulmode_weapon nWeapon) {
    int nPlusing = GRADE_EXP[nWeapon.Grade]/6;
    nPlusing = nPlusing < 1 ? 1 : nPlusing;
    int nPluss = GRADE_EXP[nWeapon.Grade]/3;
    nPluss = nPluss < 1 ? 1 : nPluss;
    return GRADE_EXP[nWeapon.Grade] + nPlusing*nWeapon.Level + nPluss*nWeapon.Plus;
  }

  /// <summary>
  /// Experience per level for the card's grade, read straight from GRADE_LEVEL_EXP.
  /// </summary>
  public static int CardLevelExpBounce(struct_soulmode_weapon nWeapon) {
    return GRADE_LEVEL_EXP[nWeapon.Grade];
  }

  /// <summary>
  /// Level cap for the card's grade; LevelString compares the card's level against it.
  /// </summary>
  public static int CardLevelMax(struct_soulmode_weapon nWeapon) {
    return GRADE_LEVEL_MAX[nWeapon.Grade];
  }

  /// <summary>
  /// Depends only on grade: grade value 3 gives 10 + 6 = 16.
  /// </summary>
  public static int GetNeedCountToPlus(int nGrade, int nPlus) {
      return 10+nGrade*2;
  }

  /// <summary>
  /// Returns the listed value times 100, so the first NORMAL case returns 9000. Each grade's table
  /// starts 10 lower than the one before and falls as plus rises. Every table returns 200 for any
  /// plus past its last case, including a negative plus. Any grade outside the five named branches
  /// uses the last table.
  /// </summary>
  public static int GetNeedPercentToPlus(int nGrade, int nPlus) {
    if (nGrade == (int)DEF_Type.WEAPON_GRADE.NORMAL) {
      switch(nPlus) {
        case 0: return 90 * 100;
        case 1: return 80 * 100;
        case 2: return 70 * 100;
        case 3: return 60 * 100;
        case 4: return 50 * 100;
        case 5: return 40 * 100;
        case 6: return 30 * 100;
        case 7: return 20 * 100;
        case 8: return 10 * 100;
        case 9: return 5 * 100;
        default: return 2 * 100;
      }
    }
    else if (nGrade == (int)DEF_Type.WEAPON_GRADE.RARE) {
      switch(nPlus) {
        case 0: return 80 * 100;
        case 1: return 70 * 100;
        case 2: return 60 * 100;
        case 3: return 50 * 100;
        case 4: return 40 * 100;
        case 5: return 30 * 100;
        case 6: return 20 * 100;
        case 7: return 10 * 100;
        case 8: return 5 * 100;
        default: return 2 * 100;
      }
    }
    else if (nGrade == (int)DEF_Type.WEAPON_GRADE.SUPER) {
      switch(nPlus) {
        case 0: return 70 * 100;
        case 1: return 60 * 100;
        case 2: return 50 * 100;
        case 3: return 40 * 100;
        case 4: return 30 * 100;
        case 5: return 20 * 100;
        case 6: return 10 * 100;
        case 7: return 5 * 100;
        default: return 2 * 100;
      }
    }
    else if (nGrade == (int)DEF_Type.WEAPON_GRADE.UNIQUE) {
      switch(nPlus) {
        case 0: return 60*100;
        case 1: return 50*100;
        case 2: return 40*100;
        case 3: return 30*100;
        case 4: return 20*100;
        case 5: return 10*100;
        case 6: return 5*100;
        default: return 2 * 100;
      }
    }
    else if (nGrade == (int)DEF_Type.WEAPON_GRADE.EPIC) {
      switch(nPlus) {
        case 0: return 50 * 100;
        case 1: return 40 * 100;
        case 2: return 30 * 100;
        case 3: return 20 * 100;
        case 4: return 10 * 100;
        case 5: return 5 * 100;
        default: return 2 * 100;
      }
    }
    else {
      // Fallback table for LEGENDARY and any unmatched grade: plus 2 gives 2000, and plus 5 or
      // more gives 200.
      switch(nPlus) {
        case 0: return 40 * 100;
        case 1: return 30 * 100;
        case 2: return 20 * 100;
        case 3: return 10 * 100;
        case 4: return 5 * 100;
        default: return 2 * 100;
      }
    }
  }

  /// <summary>
  /// Columns are stored as ATT, CRT, DEF, HP. nIndex must be below 24, the row count of
  /// WEAPON_INFO.
  /// </summary>
  public static void SetSoulWeaponInfo(int nIndex, int nATT, int nCRT, int nDEF, int nHP) {
    WEAPON_INFO[nIndex, 0] = nATT;
    WEAPON_INFO[nIndex, 1] = nCRT;
    WEAPON_INFO[nIndex, 2] = nDEF;
    WEAPON_INFO[nIndex, 3] = nHP;
  }

  /// <summary>
  /// Counts how many of the six slots hold an equipped piece whose Set equals nSet. Slots are read
  /// by casting 0 to 5 to DEF.SoulWeapon. An empty slot is marked -1, which no set index of 0 or
  /// more matches. Example: four pieces of set 1 and two empty slots give 4.
  /// </summary>
  public static int GetSetCount(int nSet) {
    int[] nSetArray = new int[6];

    for (int i = 0 ; i < nSetArray.Length; ++i) {
        if (DEF.GetFocusSoulWeapon((DEF.SoulWeapon)i) != null) {
            nSetArray[i] = DEF.GetFocusSoulWeapon((DEF.SoulWeapon)i).Set;
        } else {
            nSetArray[i] = -1;
        }
    }

    // A result of 6 means every slot is filled from the same set.
    int nCount = 0;
    for (int i = 0 ; i < nSetArray.Length; ++i) {
      if (nSetArray[i] == nSet) {
          ++nCount;
      }
    }
    return nCount;
  }

  /// <summary>
  /// Gives a bonus only with a full six-piece set: SET1 adds to the sword only, and SET2 adds to
  /// the helmet and armor only. Every other slot, set or partial set returns 0. MainValue_Get
  /// applies the result as a percentage increase.
  /// </summary>
  public static int GetSetValue(DEF.SoulWeapon nSort, int nSet, int nGrade) {
      if (GetSetCount(nSet) >= 6)
      {
          if (nSet == (int)DEF_Type.WEAPON_SET.SET1)
          {
              if (nSort == DEF.SoulWeapon.SWORD)
            {
                return GetSetValueData(nSet, nGrade);
            }
          }
          else if (nSet == (int)DEF_Type.WEAPON_SET.SET2)
          {
            if (nSort == DEF.SoulWeapon.HELMET ||
                  nSort == DEF.SoulWeapon.ARMOR)
            {
                return GetSetValueData(nSet, nGrade);
            }
          }
      }
    return 0;
  }

  /// <summary>
  /// Gives 10 per grade step, counted from 1: grade value 0 gives 10 and grade value 2 gives 30.
  /// SetTextString's {P} uses the same formula.
  /// </summary>
  public static int GetSetValueData(int nSet, int nGrade) {
    if (nSet == (int)DEF_Type.WEAPON_SET.SET1) {
      return 10*(nGrade+1);
    }
    else {
      return 10*(nGrade+1);
    }
  }

  /// <summary>
  /// Finds the column of the nValueSortOffset-th non-zero stat in the weapon's row, counting from
  /// 1, and writes the matching title to the label. Example: row 3 (DEF 20, HP 8000) with offset 2
  /// lands on column 3, the HP title.
  /// </summary>
  public static void MainValue_Title(UILabel nUIText, int nValueSortOffset, int nWeapon) {
    int nValueSort = 0;
    int nCount = 0;
    for (int i = 0; i < 4; ++i) {
      if (WEAPON_INFO[nWeapon, i] > 0) {
        ++nCount;
        if (nCount == nValueSortOffset) {
          nValueSort = i;
          break;
        }
      }
    }

    // If the offset is 0 or exceeds the number of non-zero stats, nValueSort stays 0 and the ATT
    // title is shown.
    if (nValueSort == 0) {
      nUIText.text = GLOBAL.WORD_SOUL_TITLE_ATT;
    }else if (nValueSort == 1) {
      nUIText.text = GLOBAL.WORD_SOUL_TITLE_CRT;
    }else if (nValueSort == 2) {
      nUIText.text = GLOBAL.WORD_SOUL_TITLE_DEF;
    }else if (nValueSort == 3) {
      nUIText.text = GLOBAL.WORD_SOUL_TITLE_HP;
    }
  }

  /// <summary>
  /// Computes one stat of a piece. It picks the base value the same way MainValue_Title picks a
  /// title, so the two agree for a given offset. An offset with no match gives base 0 and so a
  /// result of 0.
  /// </summary>
  public static long MainValue_Get(int nValueSortOffset, int nWeapon, 
          int nGrade, int nPlus, int nLevel, int nSetValue) {
    int nBaseValue = 0;
    int nCount = 0;
    for (int i = 0; i < 4; ++i) {
        if (WEAPON_INFO[nWeapon, i] > 0) {
            ++nCount;
            if (nCount == nValueSortOffset) {
                nBaseValue = WEAPON_INFO[nWeapon, i];
                break;
            }
        }
    }

    // The base doubles per grade step and grows 20 percent per plus and 10 percent per level. The
    // math is done in float and truncated toward zero by the long cast. Example: base 120, grade
    // value 2, plus 5, level 0 gives 120 * 4 * 2.0 = 960.
    long nValue = (long)(nBaseValue * Mathf.Pow(2, (float)nGrade)
                        * (1.0f+0.2f*nPlus+0.1f*nLevel));

    // Applies the set bonus as a percentage in long arithmetic, multiplying before dividing to
    // keep precision. Continuing the example with bonus 20: 960 * 120 / 100 = 1152. A zero or
    // negative bonus leaves the value unchanged.
    if (nSetValue > 0) {
      nValue = nValue * (100+nSetValue);
      nValue /= 100;
    }

    return nValue;
  }

  /// <summary>
  /// Rolls random options for a card; the number of rolls equals the grade's integer value.
  /// ReSetOption is called before the first roll.
  /// </summary>
  public static void SetOption(struct_soulmode_weapon nWeapon) {
    int nOptionCount = nWeapon.Grade;
    int nValue = 0;

    nWeapon.ReSetOption();

    for (int i = 0; i < nOptionCount; ++i) {
        // Unity's int Random.Range excludes the upper bound, so this gives 0 to 99999, and the
        // modulo brings it to 0 to 999. The same number picks both the option size and the stat.
        int nRand = Random.Range(0,100000) % 1000;
        // The size range widens with grade: RARE gives 1 to 3 and LEGENDARY 9 to 20. For a grade
        // matching none of these branches, nValue stays 0 for every roll, since the grade does not
        // change inside the loop.
        if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.RARE)
        {
            nValue = 1 + nRand % 3;
        }else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.SUPER)
        {
            nValue = 2 + nRand % 4;
        }else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.UNIQUE)
        {
            nValue = 4 + nRand % 4;
        }else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.EPIC)
        {
            nValue = 6 + nRand % 5;
        }else if (nWeapon.Grade == (int)DEF_Type.WEAPON_GRADE.LEGENDARY)
        {
            nValue = 9 + nRand % 12;
        }

        // The 0 to 999 roll splits as 22 percent each for ATT, CRT, DEF and HP, 7 percent for LUK
        // and 5 percent for SPD. Example: a RARE roll of 437 gives size 1 + 437 % 3 = 3 and lands
        // on CRT, because 437 is at least 220 and below 440.
        if (nRand < 220) {
            nWeapon.SetOption((int)DEF_Type.STATUS.ATT, nValue);
        } else if (nRand < 440) {
            nWeapon.SetOption((int)DEF_Type.STATUS.CRT, nValue);
        } else if (nRand < 660) {
            nWeapon.SetOption((int)DEF_Type.STATUS.DEF, nValue);
        } else if (nRand < 880) {
            nWeapon.SetOption((int)DEF_Type.STATUS.HP, nValue);
        } else if (nRand < 950) {
            // LUK and SPD ignore the rolled size and use the grade value and twice the grade
            // value.
            nWeapon.SetOption((int)DEF_Type.STATUS.LUK, nWeapon.Grade);
        } else {
            nWeapon.SetOption((int)DEF_Type.STATUS.SPD, nWeapon.Grade*2);
        }
    }
  }

  /// <summary>
  /// Attack starts at 5. With a sword equipped, it adds the sword row's first non-zero stat,
  /// boosted by its set bonus. Each field re-reads DEF.GetFocusSoulWeapon for the same slot.
  /// </summary>
  public static long nowATT {
    get {
      long ATT = 5;

      if (DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD) != null) {
        int Weapon = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD).Weapon;
        int Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD).Grade;
        int Plus = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD).Plus;
        int Level = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD).Level;

        int nSetValue = GetSetValue(DEF.SoulWeapon.SWORD, 
            DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD).Set, Grade);

        ATT += MainValue_Get(1, Weapon, Grade, Plus, Level, nSetValue);

        // DEF.OPTION_VALUE receives the running total, which already includes the sword value.
        // Here and in nowCRT, option values are added only when the slot holds a piece, while
        // nowDEF and nowHP add them even with empty slots.
        ATT += DEF.OPTION_VALUE(ATT, OPTION.ATT);
      }

      return ATT;
    }
  }

  /// <summary>
  /// Critical starts at 10 and adds the first non-zero stat of the wing slot's row, with that
  /// piece's set bonus.
  /// </summary>
  public static long nowCRT {
    get {
      long CRT = 10;

      if (DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING) != null) {
        int Weapon = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Weapon;
        int Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Grade;
        int Plus = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Plus;
        int Level = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Level;

        int nSetValue = GetSetValue(DEF.SoulWeapon.WING, 
            DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Set, Grade);

        CRT += MainValue_Get(1, Weapon, Grade, Plus, Level, nSetValue);

        CRT += DEF.OPTION_VALUE(CRT, OPTION.CRT);
      }

      return CRT;
    }
  }

  /// <summary>
  /// Defence starts at 5 and adds the first non-zero stat of both the shield and the armor. Option
  /// values are applied once to the combined total.
  /// </summary>
  public static long nowDEF {
    get {
      long nDEF = 5;

      if (DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD) != null) {
        int Weapon = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD).Weapon;
        int Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD).Grade;
        int Plus = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD).Plus;
        int Level = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD).Level;

        int nSetValue = GetSetValue(DEF.SoulWeapon.SHIELD, 
            DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD).Set, Grade);

        nDEF += MainValue_Get(1, Weapon, Grade, Plus, Level, nSetValue);
      }
      if (DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR) != null) {
        int Weapon = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Weapon;
        int Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Grade;
        int Plus = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Plus;
        int Level = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Level;

        int nSetValue = GetSetValue(DEF.SoulWeapon.ARMOR, 
            DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Set, Grade);

        // Armour's row holds DEF then HP: its first non-zero stat is its DEF, the second its HP.
        nDEF += MainValue_Get(1, Weapon, Grade, Plus, Level, nSetValue);
      }

      nDEF += DEF.OPTION_VALUE(nDEF, 
              DEF_Balancing_SoulMode.OPTION.DEF);

      return nDEF;
    }
  }

  /// <summary>
  /// Health starts at 16000 and adds the helmet's first non-zero stat and the armor's second.
  /// </summary>
  public static long nowHP {
    get {
      long HP = 16000;
      if (DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET) != null) {
        int Weapon = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET).Weapon;
        int Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET).Grade;
        int Plus = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET).Plus;
        int Level = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET).Level;

        int nSetValue = GetSetValue(DEF.SoulWeapon.HELMET, 
            DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET).Set, Grade);

        HP += MainValue_Get(1, Weapon, Grade, Plus, Level, nSetValue);
      }
      if (DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR) != null) {
        int Weapon = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Weapon;
        int Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Grade;
        int Plus = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Plus;
        int Level = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Level;

        int nSetValue = GetSetValue(DEF.SoulWeapon.ARMOR, 
            DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Set, Grade);

        // Offset 2 skips the armor's first non-zero stat, which nowDEF already counts. A row with
        // fewer than two non-zero stats contributes 0 here.
        HP += MainValue_Get(2, Weapon, Grade, Plus, Level, nSetValue);
      }

      // Options see the total after helmet and armor, even when both slots are empty.
      HP += DEF.OPTION_VALUE(HP, 
              DEF_Balancing_SoulMode.OPTION.HP);

      return HP;
    }
  }

  /// <summary>
  /// A fixed rate of 10, whatever the equipment.
  /// </summary>
  public static int nowCRTRate {
    get {
      return 10;
    }
  }

  /// <summary>
  /// Same column order as SetSoulWeaponInfo; nIndex must be 0 to 29.
  /// </summary>
  public static void SetSoulMonsterInfo(int nIndex, int nATT, int nCRT, int nDEF, int nHP) {
    MONSTER[nIndex, 0] = nATT;
    MONSTER[nIndex, 1] = nCRT;
    MONSTER[nIndex, 2] = nDEF;
    MONSTER[nIndex, 3] = nHP;
  }

  /// <summary>
  /// Each nowMonster lookup returns one column of the row set by Init; the index must be 0 to 29.
  /// </summary>
  public static long nowMonsterATT (int nMonster) {
    return MONSTER[nMonster, 0]; 
  }

  public static long nowMonsterCRT(int nMonster) {
    return MONSTER[nMonster, 1]; 
  }

  public static long nowMonsterDEF(int nMonster) {
    return MONSTER[nMonster, 2]; 
  }

  public static long nowMonsterHP(int nMonster) {
    return MONSTER[nMonster, 3]; 
  }

  /// <summary>
  /// Grows by 2 per monster index: index 0 gives 10 and index 29 gives 68. It does not read the
  /// MONSTER table, so any index works.
  /// </summary>
  public static long nowMonsterCRTRate(int nMonster) {
    long nvalue = 0;
    nvalue = 10 + nMonster * 2;
      
    return nvalue;
  }

  /// <summary>
  /// Returns a bracketed color tag to put in front of label text. Any grade past EPIC gets the last
  /// tag.
  /// </summary>
  public static string GradeColor(int nGrade) {
    if (nGrade == (int)DEF_Type.WEAPON_GRADE.NORMAL) {
      return "[FFFFFF]";
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.RARE) {
      return "[FFDD00]";
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.SUPER) {
      return "[0080FF]";
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.UNIQUE) {
      return "[5DFF00]";
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.EPIC) {
      return "[F100FF]";
    } else {
      return "[FF0000]";
    }
  }

  /// <summary>
  /// Same grade branching as GradeColor, but returns a Color through UG.COLOR. Any grade past EPIC
  /// takes the last branch.
  /// </summary>
  public static Color UGGradeColor(int nGrade) {
    if (nGrade == (int)DEF_Type.WEAPON_GRADE.NORMAL) {
      return UG.COLOR(255, 255, 255);
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.RARE) {
      return UG.COLOR(255, 221, 000);
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.SUPER) {
      return UG.COLOR(0, 128, 255);
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.UNIQUE) {
      return UG.COLOR(93, 255, 000);
    } else if (nGrade == (int)DEF_Type.WEAPON_GRADE.EPIC) {
      return UG.COLOR(241, 000, 255);
    } else {
      return UG.COLOR(255, 000, 000);
    }
  }

  /// <summary>
  /// Builds in a fresh local StringBuilder rather than m_TempStr, so WeaponName and PieceName can
  /// call it mid-build without clearing their shared buffer.
  /// </summary>
  public static string GradeName(int nGrade, bool nColor) {
    StringBuilder nTempStr = new StringBuilder();
    nTempStr.Remove(0, nTempStr.Length);
    if (nColor) {
      nTempStr.Append(GradeColor(nGrade));
    }
    // Throws if InitText has not run or the grade is outside 0 to 5.
    nTempStr.Append(m_TextGrade[nGrade]);
    return nTempStr.ToString();
  }

  /// <summary>
  /// Derives part and set from the weapon index. Weapon 8 with grade value 2 gives part 8 % 6 = 2
  /// and set 8 / 6 + 1 = 2, so the name ends in "_2-3". Set and grade are shown counted from 1.
  /// </summary>
  public static string SpriteNameWeapon(int nWeapon, int nGrade) {
    m_TempStr.Remove(0, m_TempStr.Length);

    // Any part value not matched below takes the wing prefix.
    DEF.SoulWeapon nWeaponOrder = (DEF.SoulWeapon) (nWeapon%6);
      int nWeaponSet = nWeapon/6 + 1;

    if (nWeaponOrder == DEF.SoulWeapon.SWORD) {
      m_TempStr.Append("sword_");
    } else if (nWeaponOrder == DEF.SoulWeapon.SHIELD) {
      m_TempStr.Append("shield_");
    } else if (nWeaponOrder == DEF.SoulWeapon.HELMET) {
      m_TempStr.Append("helmet_");
    } else if (nWeaponOrder == DEF.SoulWeapon.ARMOR) {
      m_TempStr.Append("armor_");
    } else {
      m_TempStr.Append("wing_");
    }

      m_TempStr.Append(nWeaponSet.ToString());
      m_TempStr.Append("-");
      m_TempStr.Append((nGrade+1).ToString());

      return m_TempStr.ToString();
  }

  /// <summary>
  /// Produces the grade color, the grade name in square brackets, and the weapon name. Unlike
  /// SpriteNameWeapon, the set index here counts from 0, matching m_NameWeapon.
  /// </summary>
  public static string WeaponName(int nWeapon, int nGrade) {
      string nNameGrade = GradeName(nGrade, false);
      int nWeaponOrder = nWeapon%6;
      int nWeaponSet = nWeapon/6;

      m_TempStr.Remove(0, m_TempStr.Length);

      m_TempStr.Append(GradeColor(nGrade));
      m_TempStr.Append("[");
      m_TempStr.Append(nNameGrade);
      m_TempStr.Append("] ");
      // GradeName ran before the buffer was cleared and uses its own builder, so the shared buffer
      // holds only this name.
      m_TempStr.Append(m_NameWeapon[nWeaponSet, nWeaponOrder]);

      return m_TempStr.ToString();
  }

  /// <summary>
  /// Clears and refills the shared buffer to format the number.
  /// </summary>
  public static string PlusString(int nPlus) {
    m_TempStr.Remove(0, m_TempStr.Length);

    m_TempStr.Append(nPlus.ToString());

    return m_TempStr.ToString();
  }

  public static string LevelStringText(int nLevel) {
      return nLevel.ToString();
  }

  /// <summary>
  /// Shows "M" once the level reaches or passes the grade's cap. A NORMAL card (cap 10) shows "M"
  /// at level 10 and "9" at level 9.
  /// </summary>
  public static string LevelString(struct_soulmode_weapon nWeapon) {
      if (CardLevelMax(nWeapon) > nWeapon.Level) {
          return nWeapon.Level.ToString();
      } else {
          return "M";
      }
  }

    /// <summary>
    /// A full set shows the bonus: count 6 with grade value 1 gives "SET [ffdd00]+20%". Otherwise
    /// it shows progress, such as "SET [ffdd00]3[-]/6".
    /// </summary>
    public static string SetCountString (int nCount, int nSet, int nGrade) {
    m_TempStr.Remove(0, m_TempStr.Length);

    m_TempStr.Append("SET ");
    m_TempStr.Append("[ffdd00]");
      if (nCount >= 6) {
      m_TempStr.Append("+");
      m_TempStr.Append(GetSetValueData(nSet, nGrade).ToString());
      m_TempStr.Append("%");
    } else {
      m_TempStr.Append(nCount.ToString());
      m_TempStr.Append("[-]/6");
    }

    return m_TempStr.ToString();
  }

  /// <summary>
  /// Set 1 picks the second template and every other set value uses the first. {G} becomes the
  /// colored grade name, and {P} becomes the bonus (grade + 1) * 10, the same number
  /// GetSetValueData returns.
  /// </summary>
  public static string SetTextString(int nSet, int nGrade) {
     
      string nString = GLOBAL.WORD_SOUL_SET_TEXT_1;
    if (nSet == 1) {
      nString = GLOBAL.WORD_SOUL_SET_TEXT_2;
    }

    nString = nString.Replace("{G}",GradeName(nGrade, true));
    nString = nString.Replace("{P}",((nGrade+1)*10).ToString());
      
    return nString;
  }

  /// <summary>
  /// Maps each ring kind to a sprite name; any other value returns an empty string.
  /// </summary>
  public static string SpriteNameRing(int nSort) {
      if (nSort == (int)DEF.SoulRing.SECOND01) {
          return "necklace_1";
      } else if (nSort == (int)DEF.SoulRing.SECOND02) {
          return "necklace_2";
      } else if (nSort == (int)DEF.SoulRing.SECOND03) {
          return "necklace_3";
      } else if (nSort == (int)DEF.SoulRing.SECOND04) {
          return "necklace_4";
      } else if (nSort == (int)DEF.SoulRing.SECOND05) {
          return "necklace_5";
      } else if (nSort == (int)DEF.SoulRing.SECOND06) {
          return "necklace_6";
      } else if (nSort == (int)DEF.SoulRing.SECOND07) {
          return "necklace_7";
      } else if (nSort == (int)DEF.SoulRing.SECOND08) {
          return "necklace_8";
      } else if (nSort == (int)DEF.SoulRing.SECOND09) {
          return "necklace_9";
      }

      return string.Empty;
  }

  /// <summary>
  /// Maps each stone kind to a sprite name; any unmatched value returns an empty string.
  /// </summary>
  public static string SpriteNameStone(int nSort) {
      if (nSort == (int)DEF.SoulStone.SUPERCRT) {
          return "piece_1";
      } else if (nSort == (int)DEF.SoulStone.EMBLE) {
          return "piece_2";
      } else if (nSort == (int)DEF.SoulStone.WARNING) {
          return "piece_3";
      } else if (nSort == (int)DEF.SoulStone.BOSSATTACK) {
          return "piece_4";
      } else if (nSort == (int)DEF.SoulStone.HELLHOWLING) {
          return "piece_5";
      } else if (nSort == (int)DEF.SoulStone.ENERGYOFHEAVY) {
          return "piece_6";
      } else if (nSort == (int)DEF.SoulStone.HOLYBEAR) {
          return "piece_7";
      } else if (nSort == (int)DEF.SoulStone.BRUTALSWORD) {
          return "piece_8";
      } else if (nSort == (int)DEF.SoulStone.HURTORVAMPIRE) {
          return "piece_9";
      }

      return string.Empty;
  }

  /// <summary>
  /// Background sprite per grade; any grade past EPIC uses the sixth box.
  /// </summary>
  public static string SpriteNameStoneBack(int nGrade) {
    m_TempStr.Remove(0, m_TempStr.Length);

    if (nGrade == (int)DEF_Type.WEAPON_GRADE.NORMAL) {
        m_TempStr.Append("stone_box_1");
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.RARE) {
        m_TempStr.Append("stone_box_2");
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.SUPER) {
        m_TempStr.Append("stone_box_3");
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.UNIQUE) {
        m_TempStr.Append("stone_box_4");
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.EPIC) {
        m_TempStr.Append("stone_box_5");
    }else {
        m_TempStr.Append("stone_box_6");
    }

      return m_TempStr.ToString();
  }

  /// <summary>
  /// Direct lookup into a GLOBAL array; nSort must be a valid index into it.
  /// </summary>
  public static string NecklaceName(int nSort) {
     return GLOBAL.NAME_SOUL_NECKLACE[nSort];
  }

  public static string NecklaceText(int nSort) {
      return GLOBAL.TEXT_SOUL_NECKLACE[nSort];
  }

  /// <summary>
  /// A grade of 0 or more replaces {G} with the colored, bracketed grade name. A negative grade
  /// removes "{G} " together with its trailing space, so the name reads without a gap.
  /// </summary>
  public static string PieceName(int nSort, int nGrade) {
     if (nGrade >= 0) {
      m_TempStr.Remove(0, m_TempStr.Length);
      m_TempStr.Append(GradeColor(nGrade));
      m_TempStr.Append("[");
      m_TempStr.Append(GradeName(nGrade, false));
      m_TempStr.Append("]");
      return GLOBAL.NAME_SOUL_STONE[nSort].Replace("{G}", m_TempStr.ToString());
    } else {
      return GLOBAL.NAME_SOUL_STONE[nSort].Replace("{G} ", string.Empty);
    }
  }

  /// <summary>
  /// {C} is replaced with a fixed bracketed color tag, and {P} with the stone's value at this level
  /// from getStoneValue, without the suffix getStoneValueString adds.
  /// </summary>
  public static string PieceText(int nSort, int nLevel) {
      return GLOBAL.TEXT_SOUL_STONE[nSort].
            Replace("{C}", "[FFFFFF]").
            Replace("{P}", getStoneValue((DEF.SoulStone) nSort, nLevel).ToString());
  }

  /// <summary>
  /// Shows the level counted from 1 after the grade color, so level 0 reads "LV.1".
  /// </summary>
  public static string RingLevelName(int nGrade, int nLevel) {
      m_TempStr.Remove(0, m_TempStr.Length);

      m_TempStr.Append(GradeColor(nGrade));
      m_TempStr.Append("LV.");
      m_TempStr.Append((nLevel+1).ToString());

      return m_TempStr.ToString();
  }

  /// <summary>
  /// Returns 0 for every grade.
  /// </summary>
  public static int getNeedBaseUpgradeRing(int nGrade) {
    return 0;
  }

  /// <summary>
  /// Covers grades beyond the six in the balance tables. EPIC and LEGENDARY both cost 5000, and any
  /// grade matched by none of these branches costs 50000.
  /// </summary>
  public static int getNeedCashUpgradeRing(int nGrade) {
    if (nGrade == (int)DEF_Type.WEAPON_GRADE.NORMAL) {
      return 500;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.RARE) {
      return 1000;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.SUPER) {
      return 2000;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.UNIQUE) {
      return 3000;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.EPIC) {
      return 5000;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.LEGENDARY) {
      return 5000;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.MYTH) {
      return 10000;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.STAR) {
      return 20000;
    }else if (nGrade == (int)DEF_Type.WEAPON_GRADE.RUNE) {
      return 30000;
    }

    return 50000;
  }

  /// <summary>
  /// Appends a percent sign for every stone kind except SUPERCRT.
  /// </summary>
  public static string getStoneValueString(DEF.SoulStone nSort, long nValue) {
      m_TempStr.Remove(0, m_TempStr.Length);

      m_TempStr.Append(nValue.ToString());

      if (nSort != DEF.SoulStone.SUPERCRT) {
          m_TempStr.Append("%");
      }

      return m_TempStr.ToString();
  }

  /// <summary>
  /// The value rises in tiers of three levels. SUPERCRT and EMBLE share one table, and other kinds
  /// use a larger one. Example: level 7 falls in the tier below 9, giving 10 for SUPERCRT and 100
  /// for others. Negative levels take the first tier.
  /// </summary>
  public static int getStoneValue(DEF.SoulStone nSort, int nLevel) {
      if (nSort == DEF.SoulStone.SUPERCRT) {
      if (nLevel < 3) {
        return 1;
      }else if (nLevel < 6) {
        return 5;
      }else if (nLevel < 9) {
        return 10;
      }else if (nLevel < 12) {
        return 20;
      }else if (nLevel < 15) {
        return 40;
      }else if (nLevel < 18) {
        return 50;
      }
    } else if (nSort == DEF.SoulStone.EMBLE) {
      if (nLevel < 3) {
        return 1;
      }else if (nLevel < 6) {
        return 5;
      }else if (nLevel < 9) {
        return 10;
      }else if (nLevel < 12) {
        return 20;
      }else if (nLevel < 15) {
        return 40;
      }else if (nLevel < 18) {
        return 50;
      }
    }else {
      if (nLevel < 3) {
        return 3;
      }else if (nLevel < 6) {
        return 20;
      }else if (nLevel < 9) {
        return 100;
      }else if (nLevel < 12) {
        return 200;
      }else if (nLevel < 15) {
        return 400;
      }else if (nLevel < 18) {
        return 500;
      }
    }
    // Reached only at level 18 or above, which returns 0 for every kind.
    return 0;
  }

}

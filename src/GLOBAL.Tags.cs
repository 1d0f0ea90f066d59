/*
 * Defines the TAG keys for the game's localized UI strings, a set of fixed-size string tables, and
 * small helpers that turn tags into text. Tags are grouped into numeric blocks by explicit
 * starting values, and each entry after a start takes the previous value plus one. GetStringCombo
 * and GetStringComboEN fetch a template and an argument in the same language and put the argument
 * into every "[%]" marker. GetStringGlobal chooses between GetString and GetStringEN from
 * RootInit.LANGUAGE. ALREADY_WORD returns text for a handful of tags straight from other static
 * string members of GLOBAL, and an empty string for every other tag.
 */
using UnityEngine;

public partial class GLOBAL
{
    /// <summary>
    /// An entry without an explicit value takes the previous entry's value plus one, so inserting
    /// or removing a line shifts every later value up to the next explicit assignment. C# accepts
    /// duplicate values, so a run that grows into the next explicit number creates aliased tags
    /// without any compile error.
    /// </summary>
    public enum TAG
    {
        /// <summary>
        /// Sentinel meaning no single tag. GLOBAL_GET compares against it to choose between a plain
        /// lookup and a combo lookup, and uses it as the default for all three of its tag fields.
        /// </summary>
        NOTAG = -1,
        // TITLE
        TITLE_JEWEL_BAG = 0,
        /// <summary>
        /// Implicit numbering starts from TITLE_JEWEL_BAG = 0, so the title block runs 0 to 11,
        /// with TITLE_GIFT_BOX at 11.
        /// </summary>
        TITLE_JEWEL_BAG_UPGRADE,
        TITLE_AUTO_TARGET,
        TITLE_PET_INFO,
        TITLE_PET_SELL,
        TITLE_RESULT,
        TITLE_SETTING,
        TITLE_MISSION,
        TITLE_MANAGER,
        TITLE_FATHER,
        TITLE_PRESS,
        TITLE_GIFT_BOX,


        // WORD
        WORD_BUY_FINISH = 98,
        WORD_BUY_NOW = 99,
        /// <summary>
        /// From WORD_TAGET = 100 the run counts up to WORD_EMBLE_POINT at 129; for example,
        /// WORD_AUTO_JEWL is 101 and WORD_CHANGE is 102.
        /// </summary>
        WORD_TAGET = 100,
        WORD_AUTO_JEWL,
        WORD_AUTO_JEWL_STOP,
        WORD_CHANGE,
        WORD_BUY,
        WORD_SEARCH,
        WORD_OK,
        WORD_YES,
        WORD_NO,
        WORD_BAG,
        WORD_STONE,
        WORD_INFO,
        WORD_NEXT_TIME,
        WORD_WAIT,
        WORD_SELL,
        WORD_ENTER,
        WORD_REINFORCE,
        WORD_SUPER_REINFORCE,
        WORD_SUPER_ENTER,
        WORD_SAVE,
        WORD_LEVELUP,
        WORD_SUPERUP,
        WORD_COUNT,
        WORD_EXP_COUNT,
        WORD_AUTO_LEVELUP,
        WORD_AUTOSELL,
        WORD_SHOPBUILD,
        WORD_REBIRTH,
        WORD_SET,
        WORD_EMBLE_POINT,
        /// <summary>
        /// Pinned to 131, so 130 has no name after WORD_EMBLE_POINT at 129. The implicit run that
        /// follows reaches WORD_MISSION_NEW_2 at 234, below the relic block at 300.
        /// </summary>
        WORD_SET_OFF = 131,
        WORD_EMBLERING,
        WORD_SLOT_ENCHANT,
        WORD_MAKE_RING,
        WORD_GET_RING,
        WORD_EXCHANGE,
        WORD_TAP_SHOP_CASH,
        WORD_TAP_SHOP_COIN,
        WORD_TAP_SHOP_FREE,
        WORD_SHOP_POINT,
        WORD_GET_GIFT,
        WORD_PACKAGE_29900,
        WORD_PACKAGE_109900_SOUL,
        WORD_PACKAGE_109900_RUBY,
        WORD_PACKAGE_DAY_TITLE,
        WORD_PACKAGE_DAY_TEXT,
        WORD_SHOP_1000,
        WORD_SHOP_5000,
        WORD_SHOP_10000,
        WORD_SHOP_29900,
        WORD_SHOP_109000,
        WORD_SHOP_29900_SOUL,
        WORD_SHOP_109900_SOUL1,
        WORD_SHOP_109900_SOUL2,
        WORD_SHOP_29900_RUBY,
        WORD_SHOP_109900_RUBY,
        WORD_SHOP_COIN_1,
        WORD_SHOP_COIN_2,
        WORD_SHOP_KEY_1,
        WORD_SHOP_KEY_2,
        WORD_SHOP_FREE_CASH,
        WORD_SHOP_CHECK_FREE,
        WORD_SHOP_FREE_JEWEL,
        WORD_SHOP_FREE_COIN,
        WORD_SHOP_FREE_KEY,
        WORD_SHOP_SHOW_VIDEO,
        WORD_2TIMES,
        WORD_10TIMES,
        WORD_DIMENTION,
        WORD_DIMENTION_RESET,
        WORD_DUNGEON_1, // EASY
        WORD_DUNGEON_2, // NORMAL
        WORD_DUNGEON_3, // HARD
        WORD_DUNGEON_4, // EXPERT
        WORD_NACKLACE,
        WORD_STAGE,
        WORD_PET,
        WORD_COSTUME,
        WORD_RANKING_BONUS,
        WORD_TOTAL,
        WORD_WEAPON,
        WORD_SHIELD,
        WORD_SOUL_EMBLE_NACKACE,
        WORD_SKILL_EMBLE,
        WORD_EMBLE_UP,
        WORD_ANCIENT_EMBLE,
        WORD_DUNGEON_REFRESH,
        WORD_AUTO_DUNGEON,
        WORD_REWARD,
        WORD_DUNGEON_NORMAL,
        WORD_DUNGEON_PVP,
        WORD_LOCK_DUNGEON2,
        WORD_LOCK_DUNGEON3,
        WORD_COSTUME_MOUNT,
        WORD_COSTUME_UNMOUNT,
        WORD_SUPERCRT,
        WORD_SHOP_MONTH_CASH,
        WORD_SHOP_MONTH_SOUL,
        WORD_SHOP_MONTH_RUBY,
        WORD_PET_SKILL_OPEN,
        WORD_EMPTY,
        WORD_MAKE,
        WORD_NEED,
        WORD_6HOURS,
        WORD_BLESS,
        WORD_PACKAGE_DAY_SOUL,
        WORD_PACKAGE_DAY_RUBY,
        WORD_GET,
        WORD_PRICE_REFRESH,
        WORD_PRICE_SALE_29900,
        WORD_PRICE_SALE_109900,
        WORD_PRICE_1000,    // 1,000
        WORD_PRICE_4900,    // 4,900
        WORD_PRICE_9900,    // 9,900
        WORD_PRICE_29900,    // 29,900
        WORD_PRICE_109900,    // 109,900
        WORD_GET_JEWEL,
        WORD_START,
        WORD_AGREE,
        WORD_PRICE_3000,  // 3,000
        WORD_TALK_ME,
        WORD_SKILL,
        WORD_FREE_10MIN,
        WORD_BANK_BEFORE,
        WORD_BANK_ING,
        WORD_BANK_NOW,
        WORD_DUNGEON_REWARD_GET,
        WORD_NECKLESS_UP,
        WORD_RING_MAKE,
        WORD_FREE_1,
        WORD_FREE_2,
        WORD_FREE_3,
        WORD_MISSION_NEW_1,
        WORD_MISSION_NEW_2,

        // RELICE
        WORD_RELICE_TITLE = 300,
        /// <summary>
        /// Grades run 301 to 303 after WORD_RELICE_TITLE at 300. WORD_RELICE_TIP is pinned to 310,
        /// which leaves 304 to 309 unnamed.
        /// </summary>
        WORD_RELICE_GRADE1,
        WORD_RELICE_GRADE2,
        WORD_RELICE_GRADE3,
        WORD_RELICE_TIP = 310,

        // MANAGER SOUL
        WORD_UPGRADE = 311, // Upgrade
        /// <summary>
        /// The run from WORD_UPGRADE at 311 continues through WORD_TAP_SHOP_EVENT at 330, so
        /// WORD_NOW = 331 follows it with no gap. An entry added anywhere in this run would push
        /// WORD_TAP_SHOP_EVENT to 331 and alias WORD_NOW.
        /// </summary>
        WORD_SUCCESS_RATE, // SUCCESS
        WORD_SHOP, // SHOP
        WORD_SOUL_WEAPON_INVEN, // SWORD / SHIELD
        WORD_SOUL_FIGHT, // BATTLE !
        WORD_RETRY,
        WORD_SOUL_SHOP_DEFENSE,
        WORD_SOUL_SHOP_SWORD,
        WORD_SOUL_SHOP_MIN,
        WORD_SOUL_SHOP_MAX,

        WORD_REWARD_CHANGE,
        WORD_ROBIN,
        WORD_VELMEBEX_NEWGAME,
        WORD_DOWNLOAD,
        WORD_PRICE_SALE_33000,
        WORD_VIDEO_VIP,
        WORD_HONOR_EMBLE,
        WORD_AUTO,// AUTO
        WORD_SAFEMODE,
        WORD_TAP_SHOP_EVENT,

        // TEXT
        // ADS
        WORD_NOW = 331,
        WORD_LATER,
        /// <summary>
        /// TEXT_AUTO_STOP restarts numbering at 500, right after WORD_LATER at 332; this run ends
        /// at TEXT_UPDATE_POP_5 = 564.
        /// </summary>
        TEXT_AUTO_STOP = 500,
        TEXT_AUTO_TIP,
        TEXT_BAG_UPGRADE,
        TEXT_BAG_CONFIRM,
        TEXT_AUTO_TARGET,
        TEXT_SLOT_OPEN,
        TEXT_PET_SELL,
        TEXT_PET_SAVE,
        TEXT_PET_SUPER_ENTER,
        TEXT_PET_SUPER_ENTER_TIP,
        TEXT_PET_SUPER_LEVELUP,
        TEXT_PET_SUPER_EXP,
        TEXT_PET_SUPER_CHANGE,
        TEXT_BUY, // buy
        TEXT_CASH_SEARCH,
        TEXT_PET_SAVE_5STAR,
        TEXT_PET_INFO_TIP,
        TEXT_NEED_DUNGEON,
        TEXT_NEED_RANKING_POTION,
        TEXT_WEAPON_AUTO,
        TEXT_TOUCHSCREEN,
        TEXT_SHOP_TIP1,
        TEXT_SHOP_TIP2,
        TEXT_EMBLE_LIST1,
        TEXT_EMBLE_LIST2,
        TEXT_EXCHANGE_RING,
        TEXT_RING_OFF,
        TEXT_RING_DOUBLE,
        TEXT_RING_BAG,
        TEXT_RING_ALL_SET,
        TEXT_6STAR_TIP,
        TEXT_RING_MAKE_TIP,
        TEXT_RING_BAG_TIP,
        TEXT_IAP_VIP,
        TEXT_IAP_FREE,
        TEXT_RESET_DIMENTION,
        TEXT_RESET_TEXT1,
        TEXT_RESET_TEXT2,
        TEXT_RESET_TEXT3,
        TEXT_FINAL_CONFIRM,
        TEXT_DUNGEON_AUTO,
        TEXT_SOUL_LOCK_LEVEL,
        TEXT_WAIT,
        TEXT_GIFT_EMPTY,
        TEXT_BUY_DUNGEON_TICKET,
        TEXT_NEEDID_DUNGEON,
        TEXT_SHOP_AUTO,
        TEXT_DIMENTION_ITEM_EMPTY,
        TEXT_DIMENTION_ITEM_MAX,
        TEXT_SKILL_PACKAGE_1,
        TEXT_SKILL_PACKAGE_2,
        TEXT_MANAGER_PACKAGE_TITLE,
        TEXT_MANAGER_PACKAGE_TEXT,
        TEXT_MANAGER_PACKAGE_ALERT,
        TEXT_INPUT_RAININGID,
        TEXT_INPUT_COUPON,
        TEXT_RECOVERY_IOS_FINISH,
        TEXT_RECOVERY_IOS_EMPTY,
        TEXT_FIRST_LOADDATA,
        TEXT_FIRST_TERM,
        TEXT_UPDATE_POP_1,
        TEXT_UPDATE_POP_2,
        TEXT_UPDATE_POP_3,
        TEXT_UPDATE_POP_4,
        TEXT_UPDATE_POP_5,
        /// <summary>
        /// Pinned to 570, which leaves 565 to 569 unnamed. The ending and tip entries that follow
        /// run up to TEXT_TIP_NOBAG_COSTUNE at 597.
        /// </summary>
        TEXT_ENDING_TITLE = 570,
        TEXT_ENDING_TEXT1,
        TEXT_ENDING_TEXT2,
        TEXT_ENDING_TEXT3,
        TEXT_ENDING_TEXT4,
        TEXT_ENDING_TEXT5,
        TEXT_ENDING_TEXT6,
        TEXT_ENDING_MANAGER,
        TEXT_SOUL_UPGRADE_TIP,
        TEXT_SOUL_POWERUP_TIP,
        TEXT_SOUL_PVP_TIP,
        TEXT_SETTING_EMBLE_STEP_TIP,
        TEXT_SOUL_DUNGEON_AUTO,
        TEXT_SOUL_DUNGEON_AUTO_POP,
        TEXT_VIDEO_VIP,
        TEXT_HONOR_GET_CONDITION,
        TEXT_GET,
        TEXT_PVP_FIRST_TEXT,
        TEXT_PVP_CASH_START,
        TEXT_PVP_REFRESH,
        TEXT_PVP_SEARCH,
        TEXT_GET_RESET_EMBLE_STAGE,
        TEXT_RING_CHANGE,
        TEXT_TITLE_EVENTPACKAGE_1,
        TEXT_TITLE_EVENTPACKAGE_2,
        TEXT_TIP_EVENTPACKAGE_1,
        TEXT_TIP_EVENTPACKAGE_2,
        TEXT_TIP_NOBAG_COSTUNE,

        // SETTING
        SETTING_WORD_COUPON_INPUT = 700,
        /// <summary>
        /// Setting entries count up from SETTING_WORD_COUPON_INPUT at 700 to SETTING_MENU_RESTORE
        /// at 721.
        /// </summary>
        SETTING_WORD_FACEBOOK,
        SETTING_WORD_CAFE,    // NAVER CAFE
        SETTING_WORD_MAIL,
        SETTING_WORD_DATA_MOVE,
        SETTING_WORD_DATA_GET,
        SETTING_WORD_RANKING,
        SETTING_WORD_MISSION,
        SETTING_WORD_RAW,
        SETTING_WORD_STAR,
        SETTING_WORD_BUGCHECK,
        SETTING_WORD_SOUND,
        SETTING_WORD_RECOVERY,
        SETTING_WORD_RECOVERY_ID,
        SETTING_WORD_GET_COUPON,
        SETTING_WORD_RECOVERY_NEEDID,
        SETTING_WORD_FIRST_LOGIN_ID,
        SETTING_WORD_RECOVERY_SEND,
        SETTING_WORD_RECOVERY_FINISH,
        SETTING_CLOUD_LOAD,
        SETTING_CLOUD_SAVE,
        SETTING_MENU_RESTORE,

        /// <summary>
        /// Bank entries run from 1000 to 1012, ending at BANK_LOCK.
        /// </summary>
        BANK_TITLE = 1000,
        BANK_MAX,
        BANK_OFFLINE_TEXT1,
        BANK_OFFLINE_TEXT2,
        BANK_OFFLINE_TEXT3,
        BANK_OFFLINE_TEXT4,
        BANK_LEVEL_UP,
        BANK_SPEED,
        BANK_OFFLINE_TITLE1,
        BANK_OFFLINE_TITLE2,
        BANK_OFFLINE_TITLE3,
        BANK_OFFLINE_TITLE4,
        BANK_LOCK,

        // MANAGER
        MANAGER_MISSION_TITLE = 1100,
        MANAGER_MISSION_1,
        MANAGER_MISSION_2,
        MANAGER_MISSION_3,
        /// <summary>
        /// The explicit 1104 equals what implicit numbering would give after MANAGER_MISSION_3 at
        /// 1103, so it only fixes the value in place.
        /// </summary>
        MANAGER_FATHER_TITLE = 1104,
        MANAGER_FATHER_TEXT,

        // NACKLACE
        NACKLACE_WORD_UP = 1150,
        NACKLACE_TIP,

        TREASURE_TITLE = 1201,
        TREASURE_REMOVE,
        TREASURE_ALERT,
        TREASURE_MAX,
        TREASURE_VIDEO,
        TREASURE_WORD_REMOVE,
        TREASURE_UPGRADE,
        TREASUER_EMPTY,

        /// <summary>
        /// NETWORK_ING has no explicit value, so it continues the treasure run: TREASUER_EMPTY is
        /// 1208 and the network entries are 1209 to 1211. Inserting a treasure entry renumbers all
        /// three.
        /// </summary>
        NETWORK_ING,
        NETWORK_FAIL,
        NETWORK_REFRESH,
        // MONTHLY
        MONTH_SMALL = 1300,
        MONTH_BIG,
        MONTH_TEXT1,
        MONTH_TEXT2,
        MONTH_BUY,
        MONTH_TIP1,
        MONTH_TIP2,
        MONTH_25DAY,
        MONTH_1DAY,
        MONTH_BONUS,
        MONTH_DAY,
        MONTH_7DAY,
        // SKILL PASSIVE
        SKILL_PASSIVE_GOLD = 1401,
        SKILL_PASSIVE_MONGOLD,
        SKILL_PASSIVE_JEWEL,
        SKILL_PASSIVE_EMBLE,

        /// <summary>
        /// RANKING_POINT_ROYAL sits at 1499, just before RANKING_POINT = 1500, whose run reaches
        /// RANKING_WAIT_RESULT_ALERT at 1531. RANKING_WORD at 1599 likewise comes just before the
        /// 1600 block.
        /// </summary>
        RANKING_POINT_ROYAL = 1499,
        RANKING_POINT = 1500,
        RANKING_POINT_SHOP,
        RANKING_ID,
        RANKING_STAGE,
        RANKING_REWARD,
        RANKING_TIME,
        RANKING_TITLE,
        RANKING_GRADE,
        RANKING_FINISH,
        RANKING_NEED_REBIRTH,
        RANKING_YET_BONUS,
        RANKING_NEED_MAXLEVEL,
        RANKING_BUFF_GOLD,
        RANKING_BUFF_EMBLE,
        RANKING_ALERT_CHEAT,
        RANKING_MAKE_ID,
        RANKING_INPUT_ID,
        RANKING_MAKE_ID_TIP,
        RANKING_ALREADY_ID_TIP,
        RANKING_ALREADY_ID,
        RANKING_EXIST_ID_TIP,
        RANKING_SERVER_CHECKTIME,
        RANKING_POINT_LESS,
        RANKING_STAGE_BOUNCE,
        RANKING_REWARD_EMPTY,
        RANKING_REWARD_TIP,
        RANKING_RING_COUNT_TEXT,
        RANKING_16LEVEL_TIP,
        RANKING_BEST_STAGE,
        RANKING_TODAY_STAGE,
        RANKING_WAIT_RESULT,
        RANKING_WAIT_RESULT_ALERT,
        RANKING_WORD = 1599,
        RANKING_WORD_READY = 1600,
        RANKING_WORD_FINISH,
        RANKING_WORD_WAIT,
        RANKING_WORD_REWARD,

        // SHARE
        SHARE_TEXT_1 = 1700,
        SHARE_TEXT_2,
        SHARE_TEXT_3,
        SHARE_TEXT_4,
        RATE_TEXT_1 = 1800,
        RATE_TEXT_2,
        RATE_TEXT_3,
        RATE_TEXT_4,

        // KNIGHT_SOUL
        KNIGHT_SOUL_TEXT_1 = 1900,
        /// <summary>
        /// Values follow line order, not the digit in the name: KNIGHT_SOUL_TEXT_1 is 1900,
        /// KNIGHT_SOUL_TEXT_0 is 1901 and KNIGHT_SOUL_TEXT_2 is 1902.
        /// </summary>
        KNIGHT_SOUL_TEXT_0,
        KNIGHT_SOUL_TEXT_2,
        KNIGHT_SOUL_TEXT_3,
        KNIGHT_SOUL_TIP,
        KNIGHT_SOUL_TIP_TEXT = 1095,

        // ALERT
        ALERT_NEED_IAP_LEVEL = 2000,
        ALERT_IOS_RESTORE,
        ALERT_BAG_FULL,
        ALERT_TREASURE_FULL,
        ALERT_GAME_OFF,
        ALERT_LOCK,
        ALERT_LOCK_TITLE,
        ALERT_START_DUNGEON,
        ALERT_RECOVERY_IOS,
        ALERT_CHEAT_1,
        /// <summary>
        /// Pinned to 2011. The preceding alerts run from 2000 to 2009, so 2010 is unnamed.
        /// </summary>
        ALERT_RANKING_CHEAT = 2011,
        ALERT_YET_DUNGEON,
        ALERT_GAME_OFF_BANK,
        ALERT_CANCEL_VIDEO,

        // STORY
        STORY_1 = 3000,
        STORY_2,
        STORY_HERO,
        STORY_MANAGER,
        STORY_TEXT_1,
        STORY_TEXT_2,
        STORY_TEXT_3,
        STORY_TEXT_4,
        STORY_TEXT_5,
        STORY_TEXT_6,
        STORY_TEXT_7,
        STORY_TEXT_8,
        STORY_TEXT_9,

        EVENT_WORD_1 = 5000,
        EVENT_WORD_2,
        EVENT_WORD_3,
        EVENT_WORD_4,
        EVENT_WORD_5,
        EVENT_WORD_6,
        EVENT_WORD_7,
        EVENT_WORD_8,
        EVENT_WORD_9,
        EVENT_WORD_10,
        EVENT_WORD_11,
        EVENT_WORD_12,
        EVENT_WORD_13,
        EVENT_WORD_14,
        EVENT_WORD_15,
        EVENT_WORD_16,
        EVENT_WORD_17,
        EVENT_WORD_18,
        EVENT_WORD_19,
        EVENT_WORD_20,
        EVENT_WORD_21,
        EVENT_WORD_22,
        /// <summary>
        /// The bonus entries continue the event run after EVENT_WORD_22 at 5021, so EVENT_COMPLETE
        /// is 5025.
        /// </summary>
        EVENT_BONUS_NORMAL_USER_SEND,
        EVENT_BONUS_VIDEO_TEST,
        EVENT_BONUS_VIDEO_MAX_TIP,
        EVENT_COMPLETE,
    }

    /// <summary>
    /// Fixed-size text tables whose elements start out null until assigned. Each array's length is
    /// the number of entries it can hold, and any index at or past that length throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static string[] SOUL_DUNGEON_MONSTER = new string[5];
    public static string[] MISSION = new string[20];
    public static string[] EVENT = new string[10];
    public static string[] HONOR_EMBLE = new string[10];
    public static string[] HONOR_EMBLE_TEXT = new string[10];
    public static string[] RANKING_ITEM_NAME = new string[20];
    public static string[] RANKING_ITEM_TEXT = new string[20];
    public static string[] RANKING_ITEM_NAME_VIP = new string[20];
    public static string[] RANKING_ITEM_TEXT_VIP = new string[20];
    public static string[] RANKING_LEVEL_NAME = new string[18];
    public static string[] EMBLE_UP_NAME = new string[26];
    public static string[] EMBLE_UP_TEXT = new string[26];
    public static string[] DIMENTION_NAME = new string[30];
    public static string[] DIMENTION_TEXT = new string[30];
    public static string[] VILLAGE_NAME = new string[30];
    public static string[] NAME_JEWEL = new string[10];
    public static string[] NAME_SOUL_NECKLACE = new string[10];
    public static string[] TEXT_SOUL_NECKLACE = new string[10];
    public static string[] NAME_SOUL_STONE = new string[10];
    public static string[] TEXT_SOUL_STONE = new string[10];
    public static string[] NAME_SWORD = new string[200];
    public static string[] NAME_NECKLACE = new string[20];
    public static string[] NAME_DEFENSE = new string[20];
    public static string[] ACCESSORY_GRADE = new string[6];//ACCESSORY GRADE
    public static string[] ACCESSORY_NAME = new string[8];//ACCESSORY NAME
    public static string[] SOUL_ITEM_ELSE = new string[7];
    public static string[] SET_BASE_NAME = new string[50];
    public static string[] ARMOR_TEXT = new string[50];
    public static string[] HELMET_TEXT = new string[50];
    public static string[] SHIRT_TEXT = new string[50];
    public static string[] PANT_TEXT = new string[50];
    public static string[] SOCK_TEXT = new string[50];
    public static string[] WING_TEXT = new string[50];
    public static string[] MANAGER_WEAPON_NAME = new string[50];
    public static string[] MANAGER_WEAPON_TEXT = new string[50];
    public static string[] COSTUME_BOX_NAME = new string[10];
    public static string[] COSTUME_BOX_TEXT = new string[10];
    public static string[] PET_NAME = new string[5];
    public static string[] PET_STONE_NAME = new string[4];
    public static string[] PET_STONE_TEXT = new string[4];

    /// <summary>
    /// Looks up both the template and the argument through GetString, then replaces every "[%]" in
    /// the template with the argument text. For example, a template "[%] bag" with the argument
    /// "Jewel" gives "Jewel bag". A template without the marker comes back unchanged, and a second
    /// marker gets the same argument.
    /// </summary>
    public static string GetStringCombo(TAG nComboBase, TAG nComboArg1)
    {
        return GetString(nComboBase).Replace("[%]", GetString(nComboArg1));
    }

    /// <summary>
    /// Works the same way as GetStringCombo, but both the template and the argument come from
    /// GetStringEN, so the two parts never mix languages.
    /// </summary>
    public static string GetStringComboEN(TAG nComboBase, TAG nComboArg1)
    {
        return GetStringEN(nComboBase).Replace("[%]", GetStringEN(nComboArg1));
    }

    /// <summary>
    /// Returns text for the listed tags directly from other static string members of GLOBAL instead
    /// of through the TAG lookups. WORD_SKILL_EMBLE and SKILL_PASSIVE_EMBLE both give
    /// SKILL_PASSIVE_NAME_EMBLE.
    /// </summary>
    public static string ALREADY_WORD(TAG nTag)
    {
        switch (nTag)
        {
            case TAG.WORD_WEAPON:                   return WORD_SOUL_SWORD;
            case TAG.WORD_SHIELD:                   return WORD_SOUL_SHIELD;
            // Reads fixed slots of the tables declared above: index 7 of the 10-slot
            // NAME_SOUL_NECKLACE and index 4 of the 26-slot EMBLE_UP_NAME, both in range. If those
            // slots have not been filled yet, the result is null rather than empty.
            case TAG.WORD_SOUL_EMBLE_NACKACE:       return NAME_SOUL_NECKLACE[7];
            case TAG.WORD_EMBLE_UP:                 return EMBLE_UP_NAME[4];
            case TAG.WORD_SKILL_EMBLE:              return SKILL_PASSIVE_NAME_EMBLE;
            case TAG.WORD_COSTUME_MOUNT:            return COSTUME_SET;
            case TAG.WORD_COSTUME_UNMOUNT:          return COSTUME_OFF;
            case TAG.TREASURE_UPGRADE:              return CONFIRM_TITLE_BANK;
            case TAG.NETWORK_ING:                   return RANKING_NETWORK_ING;
            case TAG.NETWORK_FAIL:                  return ALERT_NETWORK_RETRY;
            case TAG.SKILL_PASSIVE_GOLD:            return SKILL_PASSIVE_NAME_GOLD;
            case TAG.SKILL_PASSIVE_MONGOLD:         return SKILL_PASSIVE_NAME_MONGOLD;
            case TAG.SKILL_PASSIVE_JEWEL:           return SKILL_PASSIVE_NAME_JEWEL;
            case TAG.SKILL_PASSIVE_EMBLE:           return SKILL_PASSIVE_NAME_EMBLE;
            case TAG.WORD_SUPERCRT:                 return INFO_SUPERCRT;
            case TAG.BANK_SPEED:                    return WORD_ATTACK_SPD;
            case TAG.ALERT_START_DUNGEON:           return CONFIRM_TITLE_DUNGEON;

        }
        // Every tag not listed above, including NOTAG, gives string.Empty, so an empty result
        // marks a tag with no entry here.
        return string.Empty;
    }
    public static string GetStringGlobal(TAG nTag)
    {
        // Exact, case-sensitive comparison with "Korean"; any other value, including null, takes
        // the English lookup.
        if (RootInit.LANGUAGE == "Korean")
            return GetString(nTag);
        else
            return GetStringEN(nTag);
    }
}

/*
 * Fills the shared static text fields and arrays of the partial GLOBAL class with display strings,
 * one method per group of text and per language. InitBase_EN writes the English base labels.
 * SetRankingItem/SetRankingItem_EN and SetRankingLevelName/SetRankingLevelName_EN each write the
 * same ranking fields in Korean or in English, so whichever method of a pair runs last decides the
 * text that is shown. None of the methods creates an array; they only store into existing
 * elements, so every array must already be allocated and long enough before they are called.
 * Placeholder tokens such as [%], [1], {G} or {P} are stored unchanged, except in the four ring
 * texts of InitBase_EN, which splice in ACCESSORY_NAME entries at assignment time.
 */
using UnityEngine;

public partial class GLOBAL
{
    /// <summary>
    /// Assigns English text to every field it touches with plain stores, so calling it again
    /// overwrites the same values. ACCESSORY_NAME is the only shared state it reads, which makes it
    /// the one method here whose result depends on what ran before it.
    /// </summary>
    public static void InitBase_EN()
    {
        WORD_SET = "Set";
        WORD_ARMOR = "Armor";
        WORD_HELMET = "Helmet";
        WORD_SHIRTS = "Shirt";
        WORD_PANTS = "Pants";
        WORD_SOCKs = "Socks";

        WORD_WING = "Wing";

        // The [w] token is kept as literal text. Any replacement happens wherever WIN_COUNT is
        // read, not here.
        WIN_COUNT = "[w] Winning";
        PVP_RANKING_INFO = "[1EFF00FF]{G}th place";
        PVP_LOSE_TEXT = "Winning streak failed";
        // The four tokens [P1], [P2], [%1] and [%2] are never substrings of one another, so
        // replacing them one by one with String.Replace gives the same text in any order. For
        // example, with P1 = 10 and P2 = 5 the middle reads "by [67FF00FF]5%[-] with a 10%
        // chance".
        RELIC_TEXT_INFO = "Adds [%2] by [67FF00FF][P2]%[-] with a [P1]% chance at [%1].";

        CONFIRM_TITLE_1 = "Would you like to buy?";
        CONFIRM_TITLE_2 = "Would you like to power-up?";
        CONFIRM_TITLE_BANK = "Would you like to upgrade?";
        CONFIRM_TITLE_DUNGEON = "Would you like to get in the Dungeon?";

        SHOW_INFO = "Info";

        TEXT_GET = "Rewards";

        TEXT_COMPLETE = "Complete";

        INFO_ATT = "ATK";
        INFO_SUPERCRT = "Super CRT";
        INFO_CRT = "CRT";
        INFO_GOLD_SHOP = "Quest Gold";
        INFO_GOLD_MONSTER = "Monster Gold";

        INFO_TIP_ATT = "";
        INFO_TIP_CRT = "CRT DMG : Hero ATK + Hero CRT";
        INFO_TIP_SHOPGOLD = "The ability of the Seller's Armor is applied only on the Auto quests.";
        INFO_TIP_MONGOLD = "You can increase Monster Gold by increasing quest gold. ";
        INFO_TIP_COSTUME = "Each ability of the Armor and the Helmet is applied by multiple.";

        PS1_SORT = "Attack";
        PS2_SORT = "Support";
        PS3_SORT = "Gold";
        PS4_SORT = "Multi";
        PS5_SORT = "Ring";

        COSTUME_SET = "Equipped";
        COSTUME_OFF = "Equip";

        RANKING_NETWORK_ING = "Connecting...";
        RANKING_NETWORK_ERROR = "Network is not connected.";
        RANKING_WAIT_REFRESH = "It's ending the previous Rankings";

        // This label uses [S] as its token rather than the [%] used by most other labels, so the
        // code that fills it has to search for [S].
        RANK_REWARD_LOCK = "Reach [S] stages";

        PACKAGE_SALE = "Event";
        PACKAGE_READY = "Confirm";

        RELICE_READY = "Available to buy";

        SOULITEM_BASE = "Piece of Soul";
        SOULITEM_PLUS = "Power-up Stone";
        SOULITEM_PLUS2 = "Blessing Power-up Stone";


        RUBY = "Ruby";
        SOUL = "Soul Stone";
        CASH = "Gem";

        POP_TEXT_PET_SUPERLEVELUP = "[%] skill is transcended to the dimensional skills.";

        ALERT_NEED_5STAR = "only 5★ pets are available.";
        ALERT_RESET_AFTER_RANKING_FINISH = "You can't rebirth during ending the previous Rankings.";
        ALERT_NETWORK_RETRY = "Network is not connected.\n Please try again.";
        ALERT_FAULT_GIFT = "It's not available gifts.";

        ALERT_NEED_RESET10 = "Available after 10 times rebirth";

        MAP1 = "Deep Forest";
        MAP2 = "Dark Valley";
        MAP3 = "Hot Desert";
        MAP4 = "White Snow ";
        MAP5 = "Way to castle";
        MAP6 = "Misterious forest";


        ID_GOOGLE = "Google Account";
        ID_APPLE = "Game Center Account";

        COSTUME_LEVEL_GET = "Clear Stage [9BEE2A][%]";
        COSTUME_LEVEL_INFO = "[9BEE2A]Get when clearing [%] stages";

        // Each effect template carries its own sign and unit around [%], so the substituted value
        // should be a bare number. For example, 5 in COSTUME_EFFECT_UP_2 gives "-5Sec" and 5 in
        // COSTUME_EFFECT_2 gives "Decrease quest time 5 sec".
        COSTUME_EFFECT_1 = "[%]% probability";
        COSTUME_EFFECT_2 = "Decrease quest time [%] sec";
        COSTUME_EFFECT_3 = "Cumulative [%] times";
        COSTUME_EFFECT_4 = "-[%]%";

        COSTUME_EFFECT_UP_1 = "+[%]%";
        COSTUME_EFFECT_UP_2 = "-[%]Sec";
        COSTUME_EFFECT_UP_3 = "+[%]Count";

        WORD_MANAGER = "Manager";  // 관리자
        WORD_ATTACK_SPD = "Speed"; // 이동속도
        WORD_ATTACK_POWER = "ATK";      // "공격력
        WORD_GET_JEWEL_AMOUNT = "Monster Material"; // "금화량
        WORD_DUNGEON_TIME = "Dungeon time";

        WORD_ENCHANT_READY = "Ready to Power-up";
        WORD_ENCHANT = "Power-up";
        WORD_ENCHANT_END = "Power-up Complete";
        WORD_TITLE_PLUS = "Normal";
        WORD_TITLE_PLUSBLESS = "Bless";
        WORD_SORT_GRADEUP = "Order of a high grade";
        WORD_SORT_GRADEDOWN = "Order of a low grade";


        // WORD_SOUL_HELMET and WORD_SOUL_ARMOR hold the same text as WORD_HELMET and WORD_ARMOR
        // but are separate fields, so editing one label does not change the other.
        WORD_SOUL_SWORD = "Sword";
        WORD_SOUL_HELMET = "Helmet";
        WORD_SOUL_ARMOR = "Armor";
        WORD_SOUL_SHIELD = "Shield";
        WORD_SOUL_WING = "Wings";
        WORD_SOUL_TITLE_ATT = "S-ATK";
        WORD_SOUL_TITLE_CRT = "S-CRT"; // S-혹타
        WORD_SOUL_TITLE_DEF = "S-DEF";
        WORD_SOUL_TITLE_HP = "S-HP";
        WORD_SOUL_TITLE_CRT_RATE = "S-LUCK";
        WORD_SOUL_TITLE_SPD = "S-Speed";

        WORD_SOUL_SET_NAME_1 = "Dimensional Set";
        WORD_SOUL_SET_NAME_2 = "Set of the Light Knight";

        // Both set descriptions use the same {P} and {G} tokens, so the same pair of replacements
        // fills either one; only the bonus wording between them differs.
        WORD_SOUL_SET_TEXT_1 = "[ffdd00]Dimensional Set[-] : Increases the ATK by {P}% if the lowest level among the set is {G}[-].";
        WORD_SOUL_SET_TEXT_2 = "[ffdd00]Set of the Light Knight[-] : Increases the HP & DEF by {P}% if the lowest level among the set is {G}[-].";

        WORD_SOUL_SET1_NAME_SWORD = "Sword of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_HELMET = "Helmet of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_ARMOR = "Armor of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_SHIELD = "Shield of the Dimensional Knight";
        WORD_SOUL_SET1_NAME_WING = "Wings of the Dimensional Knight";

        WORD_SOUL_SET2_NAME_SWORD = "Sword of the Light Knight";
        WORD_SOUL_SET2_NAME_HELMET = "Helmet of the Light Knight";
        WORD_SOUL_SET2_NAME_ARMOR = "Armor of the Light Knight";
        WORD_SOUL_SET2_NAME_SHIELD = "Shield of the Light Knight";
        WORD_SOUL_SET2_NAME_WING = "Wings of the Light Knight";

        WORD_GRADE_1 = "Normal";			// 일반
        WORD_GRADE_2 = "Advanced";      // 상급
        WORD_GRADE_3 = "Magical";       // 고급
        WORD_GRADE_4 = "Hero";			// 영웅
        WORD_GRADE_5 = "Rare";			// 희귀
        WORD_GRADE_6 = "Legendary";     // 전설

        DUNGEON1_TIP = "DMG of the monster in the Memory Dungeon is accumulated.";
        DUNGEON2_TIP = "Reach [ffdd00]300 stages[-] first. Infinite Dungeon Lv. will be reset at rebirth.";
        DUNGEON3_TIP = "[FFFFFF]The maximum number of the battle times 10 ~ 100회[-]( Reset every 24 hours )[-]The maximum number of the battle times is increased by 1 per update of 20 stages from the highest stage 1500 or more.";

        // These are element stores, not an array creation. SOUL_DUNGEON_MONSTER must already exist
        // with at least five slots (indices 0 to 4), or these lines throw NullReferenceException
        // or IndexOutOfRangeException.
        SOUL_DUNGEON_MONSTER[0] = "Goblin";
        SOUL_DUNGEON_MONSTER[1] = "Golem";
        SOUL_DUNGEON_MONSTER[2] = "Efreet";
        SOUL_DUNGEON_MONSTER[3] = "Medusa";
        SOUL_DUNGEON_MONSTER[4] = "Succubus";

        SOUL_DUNGEON_REWARD = "The Best Rewards : {G}"; // 최고기록 보상 : {G}
        SOUL_DUNGEON_MISSION = "Mission : {M} Get 10 monsters";

        // MISSION needs at least twelve slots, because indices 0 through 11 are written in
        // sequence.
        MISSION[0] = "Use skills"; // 기술을 사용하라.
        MISSION[1] = "Buy pets"; // 펫을 구매하라.
        MISSION[2] = "Buy helmets"; // 투구를 구매하라.
        MISSION[3] = "Power-up pets"; // 펫을 강화하라.
        MISSION[4] = "Combine Rings";// 반지를 조합하라.
        MISSION[5] = "Upgrade honor item"; // 명예 아이템을 강화하라.
        MISSION[6] = "500 Stage Clear"; // 500 스테이지 클리어
        MISSION[7] = "1000 Stage Clear"; // 1000 스테이지 클리어
        MISSION[8] = "1500 Stage Clear"; // 1500 스테이지 클리어
        MISSION[9] = "2000 Stage Clear"; // 2000 스테이지 클리어
        MISSION[10] = "2500 Stage Clear"; // 2500 스테이지 클리어
        MISSION[11] = "3000 Stage Clear"; // 3000 스테이지 클리어

        // EVENT needs at least seven slots. Only EVENT[0], EVENT[4] and EVENT[6] carry the [%]
        // token; the others are fixed text.
        EVENT[0] = "[FFFFFF]Sell [%][EBBA28]";
        EVENT[1] = "[FFFFFF]Power-up a sword [EBBA28]";
        EVENT[2] = "[FFFFFF]Open skills at the pet lv. 50 [EBBA28]";
        EVENT[3] = "[FFFFFF]Clear the 50 stages [EBBA28]";
        EVENT[4] = "[FFFFFF]Clear [%][EBBA28]";
        EVENT[5] = "[FFFFFF]Clear the 100 stages [EBBA28]";
        EVENT[6] = "[FFFFFF][%] one time[EBBA28]";
        // EVENT_BASE holds the generic form of the stage-clear event, with {S} where EVENT[3] and
        // EVENT[5] have the fixed counts 50 and 100.
        EVENT_BASE = "[FFFFFF]Clear the {S} stages [EBBA28]";

        SKILL_NAME_DESC_ATT = "Powerful Punch";       // "강력한 펀치";
        SKILL_NAME_DESC_JEWEL = "Mind Control";   // "정신 조종";
        SKILL_NAME_DESC_SPEED = "Stormy Swing";     // 폭풍의 휘두르기
        SKILL_NAME_DESC_PET = "Strong Shouting"; // "강한 함성;

        SKILL_DESC_ATT = "Increases [A9F840] the ATK[-]."; // 기사님의 [A9F840]공격력이 증가[-]합니다.
        SKILL_DESC_JEWEL = "Increases [A9F840] the Monster Material[-]."; // 몬스터의 [A9F840]금화량이 증가[-]합니다.
        SKILL_DESC_SPEED = "Increases [A9F840] the Speed[-]."; // 기사님의 [A9F840]이동 속도가 상승[-]합니다.
        SKILL_DESC_PET = "Increases [A9F840] the ATK of all pets[-]."; // 펫들의 [A9F840]공격력이 증가[-]합니다.

        SKILL_PASSIVE_NAME_GOLD = "The Blessing of the Gold";	// 황금의 혜택
        SKILL_PASSIVE_NAME_MONGOLD = "The Blessing of Greed";      // 갈망의 혜택
        SKILL_PASSIVE_NAME_JEWEL = "The Blessing of the Ancients";	// 고대의 혜택
        SKILL_PASSIVE_NAME_EMBLE = "The Blessing of the Nobility";   // 명예의 혜택

        SKILL_PASSIVE_TEXT_GOLD = "Increases the Quest Gold by 1000%.";          // 퀘스트의 골드량이 1000% 증가합니다.
        SKILL_PASSIVE_TEXT_MONGOLD = "Increases the Monster Gold by 1000%. ";     // 몬스터의 골드량이 1000% 증가합니다.
        SKILL_PASSIVE_TEXT_JEWEL = "Increases the Monster Material by 1000%.";       // 몬스터의 금화량이 1000% 증가합니다.
        SKILL_PASSIVE_TEXT_EMBLE = "Increases the Honor Point by 100% at rebirth."; // 환생 시 얻는 명예의 포인트가 100% 증가합니다.

        PET_SKILL_NAME_PS3_EMBLE = "[F3D722FF]Respect : [-]";
        PET_SKILL_NAME_PS3_SHOP_SELL_GOLD = "[F3D722FF]Talent : [-]";
        PET_SKILL_NAME_PS3_MONSTER_JEWEL = "[F3D722FF]Collection : [-]";
        PET_SKILL_NAME_PS3_MONSTER_GOLD = "[F3D722FF]Endure : [-]";
        PET_SKILL_NAME_PS_ALL2 = "[F3D722FF]Awaken : [-]";
        PET_SKILL_NAME_PS_ALL4 = "[F3D722FF]Transcendence : [-]";
        PET_SKILL_NAME_PS2_HERO_ATT = "[CD5D9FFF]Grit : [-]  ";
        PET_SKILL_NAME_PS2_HERO_SPD = "[CD5D9FFF]Focus : [-]";
        PET_SKILL_NAME_PS2_HERO_CRT = "[CD5D9FFF]Swift : [-]   ";
        PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON = "[CD5D9FFF]Adventure : [-]";
        PET_SKILL_NAME_PS2_HERO_CRT_RATE = "[CD5D9FFF]Judgment : [-]";
        PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON = "[CD5D9FFF]Assassin : [-]";
        PET_SKILL_NAME_PS1_PET_ATT_ME = "[ADF224FF]Violent : [-]";
        PET_SKILL_NAME_PS1_PET_CRT_RATE_ME = "[ADF224FF]Strategy : [-]";
        PET_SKILL_NAME_PS1_PET_CRT_ME = "[ADF224FF]Breakthrough : [-]";
        PET_SKILL_NAME_PS1_PET_ATT_WE = "[ADF224FF]Cooperate : [-] ";
        PET_SKILL_NAME_PS1_PET_CRT_RATE_WE = "[ADF224FF]Tactics : [-]";
        PET_SKILL_NAME_PS1_PET_CRT_WE = "[ADF224FF]Friendship : [-]";
        PET_SKILL_NAME_PS5_3SHOP_RING = "[F12B25FF]Fortune : [-]";
        PET_SKILL_NAME_PS5_3JELWE_RING = "[F12B25FF]Obsess : [-]";
        PET_SKILL_NAME_PS5_3HEROATT_RING = "[F12B25FF]Meditation : [-]  ";
        PET_SKILL_NAME_PS5_4EMBLE_RING = "[F12B25FF]Glory : [-]";
        PET_SKILL_NAME_PS5_5ALL_RING = "[F12B25FF]Amazing : [-]";
        PET_SKILL_NAME_PS5_6ALL_RING = "[F12B25FF]Miracle : [-]";

        // Each pet skill text begins with a brace token that names the skill, such as
        // {PS1_PET_ATT_ME}. Most of them also carry a second token for the value, such as
        // {PET_ATT}. Both tokens are stored raw, so whatever displays these texts must replace
        // each one or the braces show up literally.
        PET_SKILL_TEXT_PS1_PET_ATT_ME = "{PS1_PET_ATT_ME}Adds the ATK by {PET_ATT}%";
        PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME = "{PS1_PET_CRT_RATE_ME}Increases the CRT Rate by {PET_RATE}%";
        PET_SKILL_TEXT_PS1_PET_CRT_ME = "{PS1_PET_CRT_ME}Adds the CRT by {PET_CRT}%";
        PET_SKILL_TEXT_PS1_PET_ATT_WE = "{PS1_PET_ATT_WE}Adds the ATK of all pets by {PET_ATT_ALL}%";
        PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE = "{PS1_PET_CRT_RATE_WE}Increases the CRT Rate of all pets by {PET_RATE_ALL}%";
        PET_SKILL_TEXT_PS1_PET_CRT_WE = "{PS1_PET_CRT_WE}Adds the CRT of all pets by {PET_CRT_ALL}%";
        PET_SKILL_TEXT_PS2_HERO_ATT = "{PS2_HERO_ATT}Adds the ATK of the Knight by {ATT}%";
        // Unlike its neighbours, this speed text and PET_SKILL_TEXT_PS3_SHOP_UP_GOLD have no value
        // token, so only the leading name token is left to fill.
        PET_SKILL_TEXT_PS2_HERO_SPD = "{PS2_HERO_SPD}Increases the Speed of the Knight";
        PET_SKILL_TEXT_PS2_HERO_CRT = "{PS2_HERO_CRT}Adds the CRT of the Knight by {CRT}% ";
        PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON = "{PS2_HERO_ATT_DUNGEON}Adds the ATK of the Knight at the Dungeon by {ATT_D}%";
        PET_SKILL_TEXT_PS2_HERO_CRT_RATE = "{PS2_HERO_CRT_RATE}Increases the CRT Rate of the Knight by {CRT_RATE}%";
        PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON = "{PS2_HERO_CRT_DUNGEON}Adds the CRT of the Knight at the Dungeon by {CRT_D}%";
        PET_SKILL_TEXT_PS3_EMBLE = "{PS3_EMBLE}Adds the Honor Point by {EMBLE}% at rebirth";
        PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD = "{PS3_SHOP_SELL_GOLD}Adds the Quest Gold by {SHOP_SELL}%";
        PET_SKILL_TEXT_PS3_SHOP_UP_GOLD = "{PS3_SHOP_UP_GOLD}Decreases the cost of upgrading Quest";
        PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD = "{PS3_SHOP_CHANGE_GOLD}상점 골드 교환 금액 {SHOP_CHANGE}% 상승";
        PET_SKILL_TEXT_PS3_MONSTER_JEWEL = "{PS3_MONSTER_JEWEL}Adds the Monster Material by {MONSTER_JEWEL}%";
        PET_SKILL_TEXT_PS3_MONSTER_GOLD = "{PS3_MONSTER_GOLD}Adds the Monster Gold by {MONSTER_GOLD}%";
        // Each ring text resolves [%] to a ring name at the moment of assignment. The value comes
        // from ACCESSORY_NAME[5], [6], [2] and [4] in turn, so those entries must be set first. If
        // ACCESSORY_NAME is null or shorter than six entries this throws. If an entry is null,
        // String.Replace removes [%] and leaves a gap. If ACCESSORY_NAME[5] is "X", the result is
        // "{PS5_3SHOP_RING}Increases the ability of the X of 3★+ by {3SHOP_RING}%", with the brace
        // tokens still unfilled.
        PET_SKILL_TEXT_PS5_3SHOP_RING = "{PS5_3SHOP_RING}Increases the ability of the [%] of 3★+ by {3SHOP_RING}%".Replace("[%]", ACCESSORY_NAME[5]);
        PET_SKILL_TEXT_PS5_3JELWE_RING = "{PS5_3JELWE_RING}Increases the ability of the [%] of 3★+ by {3JELWE_RING}%".Replace("[%]", ACCESSORY_NAME[6]);
        PET_SKILL_TEXT_PS5_3HEROATT_RING = "{PS5_3HEROATT_RING}Increases the ability of the [%] of 3★+ by {3HEROATT_RING}%".Replace("[%]", ACCESSORY_NAME[2]);
        PET_SKILL_TEXT_PS5_4EMBLE_RING = "{PS5_4EMBLE_RING}Increases the ability of the [%] of 4★+ by {4EMBLE_RING}%".Replace("[%]", ACCESSORY_NAME[4]);
        // The 5★ and 6★ texts refer to all rings, so they skip the ACCESSORY_NAME lookup and keep
        // only brace tokens.
        PET_SKILL_TEXT_PS5_5ALL_RING = "{PS5_5ALL_RING}Increases the ability of all rings of 5★+ by {5ALL_RING}%";
        PET_SKILL_TEXT_PS5_6ALL_RING = "{PS5_6ALL_RING}Increases the ability of all rings of 6★+ by {6ALL_RING}%";

        PET_SKILL_TEXT_PS_ALL_X2 = "{PS_ALL2}Increases all skills by {ALL_1} times";
        PET_SKILL_TEXT_PS_ALL_X4 = "{PS_ALL4}Increases all skills by {ALL_2} times";

        // Only the Attack Pet text has a {P} token; the Multi Pet text states 120% as fixed text
        // and needs no substitution.
        PET_BASE_ATT_WARRIOR = "The base ATK of the Attack Pet is effected by the ATK of the Knight. ( by {P}% of the Knight ATK )";
        PET_BASE_ATT_EVERY = "The base ATK of the Multi Pet is effected by the ATK of the Knight. ( by 120% of the Knight ATK )";

        // The before and after texts use different token sets: {L} and {P} in the first, {C} and
        // {P} in the second.
        PET_DOUBLE_TEXT_BEFORE = "[936B46]Power-up Level +{L} : {P} times of the abilities";
        PET_DOUBLE_TEXT_AFTER = "{C}the abilities of the skills {P}times";

        // Both honor texts share the [%] token, so one replacement value serves the bag name and
        // its description.
        HONOR_EMBLE_BAG = "Bag of [%]";
        HONOR_EMBLE_BAG_TEXT = "The highest level of [%] among you have will be effected after buying.";
    }

    /// <summary>
    /// Korean counterpart of SetRankingItem_EN. It writes the same fields and the same indices, so
    /// calling either one replaces the other's text. RANKING_ITEM_NAME and RANKING_ITEM_TEXT need
    /// at least eight slots, and the two VIP arrays need at least seven.
    /// </summary>
    public static void SetRankingItem()
    {
        // The lock label and RANKING_ITEM_NAME[0] both carry the [1] token. The denominators such
        // as /5, /3 and /10 in the names are fixed text, not tokens.
        WEAPON_NECKLESS_LOCK = "정령의 물약 LV.[1]";

        RANKING_ITEM_NAME[0] = "정령의 물약 ([1]/5)";
        RANKING_ITEM_NAME[1] = "용기의 물약 ([1]/5)";
        RANKING_ITEM_NAME[2] = "신속의 물약 ([1]/5)";
        RANKING_ITEM_NAME[3] = "욕망의 구슬 ([1]/5)";
        RANKING_ITEM_NAME[4] = "이동반지 ([1]/3)";
        RANKING_ITEM_NAME[5] = "상인의 열쇠";
        RANKING_ITEM_NAME[6] = "최면의 가면";
        RANKING_ITEM_NAME[7] = "해적 모자";

        RANKING_ITEM_TEXT[0] = "LV.[1]의 정령석을 만들 수 있습니다.";
        RANKING_ITEM_TEXT[1] = "보스던전 최대 입장 횟수가 5회 증가합니다.";
        RANKING_ITEM_TEXT[2] = "다음 몬스터로 이동하는 속도가 [1]% 상승합니다.";
        RANKING_ITEM_TEXT[3] = "던전 티켓 최대량이 1개 증가합니다.";
        RANKING_ITEM_TEXT[4] = "기부 시 [1]스테이지에서 [2]검을 들고 시작합니다.( 1일 3회 사용 )";
        RANKING_ITEM_TEXT[5] = "열쇠 최대 갯수량이 10개 증가합니다.";
        RANKING_ITEM_TEXT[6] = "8번째 펫 슬롯을 구매 할 수 있습니다.";
        RANKING_ITEM_TEXT[7] = "5%의 확률로 선물 상자를 자동으로 획득합니다";

        RANKING_ITEM_NAME_VIP[0] = "랭킹 포인트 쿠폰";
        RANKING_ITEM_NAME_VIP[1] = "황금 최면의 가면";
        RANKING_ITEM_NAME_VIP[2] = "황금 욕망의 구슬 ([1]/5)";
        RANKING_ITEM_NAME_VIP[3] = "황금 판매 기술서 ([1]/10)";
        RANKING_ITEM_NAME_VIP[4] = "루비 쿠폰";
        RANKING_ITEM_NAME_VIP[5] = "영혼석 쿠폰";
        RANKING_ITEM_NAME_VIP[6] = "보석 쿠폰";

        RANKING_ITEM_TEXT_VIP[0] = "일반 레벨 랭킹 포인트 [72FF00FF]2000P[-]를 획득합니다.";
        RANKING_ITEM_TEXT_VIP[1] = "9번째 펫 슬롯을 구매 할 수 있습니다.";
        RANKING_ITEM_TEXT_VIP[2] = "던전 티켓 최대량이 1개 증가합니다.";
        RANKING_ITEM_TEXT_VIP[3] = "전설의 보물지도 오픈 시 시작 레벨이 10,000씩 증가합니다.";
        RANKING_ITEM_TEXT_VIP[4] = "루비 1000개를 획득합니다.";
        RANKING_ITEM_TEXT_VIP[5] = "영혼석 5000개를 획득합니다.";
        RANKING_ITEM_TEXT_VIP[6] = "보석 10000개를 획득합니다.";
    }

    /// <summary>
    /// Writes English text into exactly the fields and indices that SetRankingItem fills, so the
    /// language shown is the one whose method was called most recently.
    /// </summary>
    public static void SetRankingItem_EN()
    {
        WEAPON_NECKLESS_LOCK = "The Soul-Potion LV.[1]";

        RANKING_ITEM_NAME[0] = "The Soul-Potion ([1]/5)";
        RANKING_ITEM_NAME[1] = "The Courage-Potion ([1]/5)";
        RANKING_ITEM_NAME[2] = "The Swift-Potion ([1]/5)";
        RANKING_ITEM_NAME[3] = "Beads of Desire ([1]/5)";
        RANKING_ITEM_NAME[4] = "Fairy Ring ([1]/3)     ";
        RANKING_ITEM_NAME[5] = "Seller's Key";
        RANKING_ITEM_NAME[6] = "The Mask of Hypnosis";
        RANKING_ITEM_NAME[7] = "The Pirate Hat";

        RANKING_ITEM_TEXT[0] = "Available to make Soul Stones LV.[1]";
        RANKING_ITEM_TEXT[1] = "Increases the maximum Boss Dungeon tickets by 5.";
        RANKING_ITEM_TEXT[2] = "Increases the speed of movement to the next monster by [1]%.";
        RANKING_ITEM_TEXT[3] = "Increases the maximum number of the Dungeon Ticket by 1.";
        // This text carries two tokens, [1] and [2], which must be replaced separately. Neither is
        // a substring of the other, so the order of replacement does not matter.
        RANKING_ITEM_TEXT[4] = "Starts at [1] stages with the [2] Sword after rebirth (Only 3 times a day).";
        RANKING_ITEM_TEXT[5] = "Increases the maximum number of keys by 10.";
        RANKING_ITEM_TEXT[6] = "can buy the 8th slot for the pet.";
        RANKING_ITEM_TEXT[7] = "Automatically acquires a gift box with a 5% chance.";


        RANKING_ITEM_NAME_VIP[0] = "Ranking Point Coupon";
        RANKING_ITEM_NAME_VIP[1] = "The Golden Mask of Hypnosis";
        RANKING_ITEM_NAME_VIP[2] = "Golden Beads of Desire ([1]/5)";
        RANKING_ITEM_NAME_VIP[3] = "Golden Sales Manual ([1]/10)";
        RANKING_ITEM_NAME_VIP[4] = "Ruby Coupon";
        RANKING_ITEM_NAME_VIP[5] = "Soul Stone  Coupon";
        RANKING_ITEM_NAME_VIP[6] = "Gem Coupon";

        // The 2000P amount is fixed text inside the inline tag pair, not a placeholder, so
        // changing the reward means editing this string in both language methods.
        RANKING_ITEM_TEXT_VIP[0] = "Get [72FF00FF]2000P[-] of normal level Ranking Point.";
        RANKING_ITEM_TEXT_VIP[1] = "You can buy the 9th pet slot.";
        RANKING_ITEM_TEXT_VIP[2] = "Increases the maximum dungeon ticket by 1.";
        RANKING_ITEM_TEXT_VIP[3] = "Increases starting level by 10,000 once the legendary treasure map is opened.";
        RANKING_ITEM_TEXT_VIP[4] = "Get 1,000 Ruby.";
        RANKING_ITEM_TEXT_VIP[5] = "Get 5,000 Soul Stone.";
        RANKING_ITEM_TEXT_VIP[6] = "Get 10,000 Gem.";

    }

    /// <summary>
    /// Writes the Korean level names from the highest index downward. RANKING_LEVEL_NAME needs at
    /// least eighteen slots, because index 17 is stored first and fails at once if the array is
    /// shorter.
    /// </summary>
    public static void SetRankingLevelName()
    {
        RANKING_LEVEL_NAME[17] = "[00FFE9FF]LV.18 영웅 기사 단장";
        RANKING_LEVEL_NAME[16] = "[00FFE9FF]LV.17 영웅 전투 기사";
        RANKING_LEVEL_NAME[15] = "[00FFE9FF]LV.16 영웅 기사";
        RANKING_LEVEL_NAME[14] = "[13FF00FF]LV.15 프로 기사 단장";
        RANKING_LEVEL_NAME[13] = "[13FF00FF]LV.14 프로 전투 기사";
        RANKING_LEVEL_NAME[12] = "[13FF00FF]LV.13 프로 기사";
        RANKING_LEVEL_NAME[11] = "[E336FFFF]LV.12 상급 기사 단장";
        RANKING_LEVEL_NAME[10] = "[E336FFFF]LV.11 상급 전투 기사";
        RANKING_LEVEL_NAME[9] = "[E336FFFF]LV.10 상급 기사";
        RANKING_LEVEL_NAME[8] = "[FFD800FF]LV.9 중급 기사 단장";
        RANKING_LEVEL_NAME[7] = "[FFD800FF]LV.8 중급 전투 기사";
        RANKING_LEVEL_NAME[6] = "[FFD800FF]LV.7 중급 기사";
        RANKING_LEVEL_NAME[5] = "[FF4560FF]LV.6 하급 기사 단장";
        RANKING_LEVEL_NAME[4] = "[FF4560FF]LV.5 하급 전투 기사";
        RANKING_LEVEL_NAME[3] = "[FF4560FF]LV.4 하급 기사";
        // Slot 0 is written but slots 1 and 2 are not. After this call they still hold whatever an
        // earlier call stored there, such as the English names if SetRankingLevelName_EN ran
        // first, or null if nothing had set them.
        RANKING_LEVEL_NAME[0] = "[777777FF]초보 기사";
    }

    /// <summary>
    /// Writes all eighteen slots from 17 down to 0, so unlike SetRankingLevelName it fully replaces
    /// every name in the array.
    /// </summary>
    public static void SetRankingLevelName_EN()
    {
        // Each run of three consecutive slots shares one leading tag: 15 to 17, 12 to 14, 9 to 11,
        // 6 to 8, 3 to 5 and 0 to 2. The LV. number shown in the text is always the slot index
        // plus one.
        RANKING_LEVEL_NAME[17] = "[00FFE9FF]LV.18 The Legendary Commander";
        RANKING_LEVEL_NAME[16] = "[00FFE9FF]LV.17 The Legendary Warrior";
        RANKING_LEVEL_NAME[15] = "[00FFE9FF]LV.16 The Legendary Knight";
        RANKING_LEVEL_NAME[14] = "[13FF00FF]LV.15 The Hero Commander";
        RANKING_LEVEL_NAME[13] = "[13FF00FF]LV.14 The Hero Warrior";
        RANKING_LEVEL_NAME[12] = "[13FF00FF]LV.13 The Hero Knight";
        RANKING_LEVEL_NAME[11] = "[E336FFFF]LV.12 The Senior Commander";
        RANKING_LEVEL_NAME[10] = "[E336FFFF]LV.11 The Senior Warrior";
        RANKING_LEVEL_NAME[9] = "[E336FFFF]LV.10 The Senior Knight";
        RANKING_LEVEL_NAME[8] = "[FFD800FF]LV.9 The Commander";
        RANKING_LEVEL_NAME[7] = "[FFD800FF]LV.8 The Warrior";
        RANKING_LEVEL_NAME[6] = "[FFD800FF]LV.7 The Knight";
        RANKING_LEVEL_NAME[5] = "[FF4560FF]LV.6 The Junior Commander";
        RANKING_LEVEL_NAME[4] = "[FF4560FF]LV.5 The Junior Warrior";
        RANKING_LEVEL_NAME[3] = "[FF4560FF]LV.4 The Junior Knight";
        RANKING_LEVEL_NAME[2] = "[777777FF]LV.3 The New Warrior";
        RANKING_LEVEL_NAME[1] = "[777777FF]LV.2 The New Knight";
        RANKING_LEVEL_NAME[0] = "[777777FF]LV.1 The Newbie";
    }
}

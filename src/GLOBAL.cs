/*
 * Holds the game's display text as static string fields of the partial class GLOBAL and fills them
 * for one language at startup. Init reads RootInit.LANGUAGE, runs either the Korean setters or
 * their _EN counterparts in a fixed order, then calls Set_Combination in both cases. InitBase is
 * the Korean setter written out here: it assigns most of the fields declared above and fills
 * numbered slots of the SOUL_DUNGEON_MONSTER, MISSION and EVENT arrays. Many strings carry
 * bracketed hex color codes closed by [-], plus tokens such as [%], [w], {G} or {P} that InitBase
 * stores unreplaced. Four pet ring texts instead have an ACCESSORY_NAME entry substituted in, so
 * ACCESSORY_NAME must be filled before InitBase runs.
 */
using UnityEngine;


public partial class GLOBAL
{
    /// <summary>
    /// Fields declared without an initializer, like this group, hold null until a language setter
    /// assigns them, so reading them before Init gives null rather than text.
    /// </summary>
    public  static string WORD_SET;     // 세트
    public  static string WORD_ARMOR;   // 갑옷
    public  static string WORD_HELMET;  // 헬멧
    public  static string WORD_SHIRTS;  // 셔츠
    public  static string WORD_PANTS;   // 바지
    public  static string WORD_SOCKs;   // 양말
    public  static string WORD_WING;    // 날개

    /// <summary>
    /// InitBase stores the streak text with a literal [w] token where the number of wins goes; the
    /// stored string holds the token, not a count.
    /// </summary>
    public  static string WIN_COUNT;    // n 연승

    /// <summary>
    /// InitBase gives this the tokens {G} and {P}, with the {G} part wrapped in the 1EFF00FF color
    /// code and closed by [-] before the point section.
    /// </summary>
    public  static string PVP_RANKING_INFO;  // n 위 ( P Point )
    /// <summary>
    /// Uses the same [w] token as WIN_COUNT, so one replacement call with a streak count can serve
    /// both strings.
    /// </summary>
    public  static string PVP_LOSE_TEXT = "";      // n [ffdd00]연승[-] 실패

    /// <summary>
    /// Carries four separate tokens, [%1], [P1], [%2] and [P2], so each can be replaced on its own.
    /// Replacing "[%]" would touch none of them, because "[%1]" does not contain the substring
    /// "[%]". The \n splits the sentence over two lines.
    /// </summary>
    public  static string RELIC_TEXT_INFO;

    public  static string CONFIRM_TITLE_1;      // 구매하시겠습니까?
    public  static string CONFIRM_TITLE_2;      // 강화하시겠습니까?
    public  static string CONFIRM_TITLE_BANK;   // 업그레이드하시겠습니까?
    public  static string CONFIRM_TITLE_DUNGEON;   // 던전에 입장하시겠습니까?

    public  static string SHOW_INFO;    // 자세히 보기

    public  static string TEXT_GET;     // 획득
    public  static string TEXT_COMPLETE;    // 완료

    public  static string INFO_ATT;         // 공격력 정보
    public  static string INFO_SUPERCRT;    // 슈퍼 크리티컬 정보
    public  static string INFO_CRT;         // 크리티컬 정보
    public  static string INFO_GOLD_SHOP;   // 상점수익 정보
    public  static string INFO_GOLD_MONSTER;    // 몬스터수익 정보
    public  static string INFO_TIP_ATT;     // 공격력 도움말
    public  static string INFO_TIP_CRT;     // 크리티컬 도움말
    public  static string INFO_TIP_SHOPGOLD;    // 상점수익 도움말
    public  static string INFO_TIP_MONGOLD;     // 몬스터수익 도움말
    public  static string INFO_TIP_COSTUME;     // 코스튬 도움말

    /// <summary>
    /// Five pet type labels; the digit in each name matches the PSn prefix used by the pet skill
    /// name and text fields further down.
    /// </summary>
    public  static string PS1_SORT;     // 전사형
    public  static string PS2_SORT;     // 지원형
    public  static string PS3_SORT;     // 금화형
    public  static string PS4_SORT;     // 만능형
    public  static string PS5_SORT;     // 반지형

    public  static string COSTUME_SET;      // 착용중
    public  static string COSTUME_OFF;      // 착용하기

    public  static string RANKING_NETWORK_ING; // 접속 중 입니다.
    public  static string RANKING_NETWORK_ERROR; // 네트워크가 연결되지 않았습니다.
    public  static string RANKING_WAIT_REFRESH; // 이전 랭킹전 종료 중

    /// <summary>
    /// InitBase puts an [S] token in front of the unlock text where the required rank goes.
    /// </summary>
    public static string RANK_REWARD_LOCK; // 이상 시 오픈

    public static string PACKAGE_SALE; // 이벤트

    public static string PACKAGE_READY; // 확인하기
    public static string RELICE_READY; // 구매가능

    public static string SOULITEM_BASE; //영혼 조각
    public static string SOULITEM_PLUS; //강화석
    public static string SOULITEM_PLUS2; // 축복 강화석

    public  static string  RUBY;    //루비
    public  static string SOUL;     //영혼석
    public  static string CASH;     //보석
    
    /// <summary>
    /// InitBase stores a [%] token where the skill's position number goes.
    /// </summary>
    public  static string POP_TEXT_PET_SUPERLEVELUP;    // [%]번째 스킬이 차원의 스킬로 초월합니다.

    public  static string ALERT_NEED_5STAR;        // 5성 펫만 입장이 가능합니다.
    public  static string ALERT_RESET_AFTER_RANKING_FINISH;    // 랭킹전 결산 진행 중에는 환생을 할 수 없습니다.
    public  static string ALERT_NETWORK_RETRY;     // 네트워크가 불안합니다. 다시 시도해 주세요.
    public  static string ALERT_FAULT_GIFT;     // 유효하지 않은 선물입니다.
    public  static string ALERT_NEED_RESET10;     // 10회 환생 후 사용할 수 있습니다.

    /// <summary>
    /// Six map names, numbered from 1, not from 0.
    /// </summary>
    public static string MAP1;                     // 깊은 숲 속
    public static string MAP2;                     // 어둠 골짜기
    public static string MAP3;                     // 무더운 황야
    public static string MAP4;                     // 순백의 설원
    public static string MAP5;                     // 성 외각
    public static string MAP6;                     // 신비의 숲속

    public static string ID_GOOGLE; //구글 계정
    public static string ID_APPLE; //게임센터 계정

    /// <summary>
    /// Both costume level strings keep a [%] token for the stage number, once at the start and once
    /// mid-sentence.
    /// </summary>
    public  static string COSTUME_LEVEL_GET = "";      // [9BEE2A][%] 스테이지 클리어
    public  static string COSTUME_LEVEL_INFO = "";     // [%] 스테이지 [9BEE2A]클리어 시 획득

    /// <summary>
    /// In the effect formats the [%] token sits directly before a literal percent sign or unit. For
    /// example, replacing [%] with 15 in COSTUME_EFFECT_1 gives "확률 15%", and in
    /// COSTUME_EFFECT_UP_1 it gives "+15%".
    /// </summary>
    public  static string COSTUME_EFFECT_1 = "";       // 확률 [%]%
    public  static string COSTUME_EFFECT_2 = "";      // 판매시간 [%]초
    public  static string COSTUME_EFFECT_3 = "";      // 누적회수 [%]회
    public  static string COSTUME_EFFECT_4 = "";       // -[%]%
    public  static string COSTUME_EFFECT_UP_1 = "";       // +[%]%
    public  static string COSTUME_EFFECT_UP_2 = "";       // -[%]초
    public  static string COSTUME_EFFECT_UP_3 = "";       // +[%]회

    //매니저
    public static string WORD_MANAGER = "" ;  // 매니저
    public static string WORD_ATTACK_SPD = "" ;  // 공격속도
    public static string WORD_ATTACK_POWER = "" ;  // 공격력
    public static string WORD_GET_JEWEL_AMOUNT = "" ;  // 재료 획득량
    public static string WORD_DUNGEON_TIME = "" ;  // 던전시간
    
    /// <summary>
    /// Three labels for the stages of an enchant action: before, during and after.
    /// </summary>
    public static string WORD_ENCHANT_READY = ""; // 강화준비
    public static string WORD_ENCHANT = ""; // 강화
    public static string WORD_ENCHANT_END = ""; // 강화완료

    public static string WORD_TITLE_PLUS = "";          // 일반 강화
    public static string WORD_TITLE_PLUSBLESS = "";          // 축복 강화

    public static string WORD_SORT_GRADEUP = "";          // 높은 등급 순
    public static string WORD_SORT_GRADEDOWN = "";          // 낮은 등급 순

    public static string WORD_SOUL_SWORD = "";          // 검
    public static string WORD_SOUL_HELMET = "";          // 투구
    public static string WORD_SOUL_ARMOR = "";          // 갑옷
    public static string WORD_SOUL_SHIELD = "";          // 방패
    public static string WORD_SOUL_WING = "";          // 날개

    /// <summary>
    /// InitBase gives every soul stat title the prefix "S-", for example "S-공격력".
    /// </summary>
    public static string WORD_SOUL_TITLE_ATT = "";          // 공격력
    public static string WORD_SOUL_TITLE_CRT = "";          // 치명타
    public static string WORD_SOUL_TITLE_DEF = "";          // 방어력
    public static string WORD_SOUL_TITLE_HP = "";          // 체력
    public static string WORD_SOUL_TITLE_CRT_RATE = "";          // 치명타 확률
    public static string WORD_SOUL_TITLE_SPD = "";          // 공격속도

    public static string WORD_SOUL_SET_NAME_1 = "";          // 차원 세트
    public static string WORD_SOUL_SET_NAME_2 = "";          // 빛의기사단 세트

    /// <summary>
    /// Both set descriptions hold {G} for the grade and {P} for the percent. The bonus they
    /// describe depends on the lowest grade among the set's pieces.
    /// </summary>
    public static string WORD_SOUL_SET_TEXT_1 = "";          // 차원 세트 설명
    public static string WORD_SOUL_SET_TEXT_2 = "";          // 빛 세트 설명

    public static string WORD_SOUL_SET1_NAME_SWORD = "";          // 차원 전사의 검
    public static string WORD_SOUL_SET1_NAME_HELMET = "";          // 차원 전사의 투구
    public static string WORD_SOUL_SET1_NAME_ARMOR = "";          // 차원 전사의 갑옷
    public static string WORD_SOUL_SET1_NAME_SHIELD = "";          // 차원 전사의 방패
    public static string WORD_SOUL_SET1_NAME_WING = "";            // 차원 전사의 날개

    public static string WORD_SOUL_SET2_NAME_SWORD = "";          // 빛의기사단의 검
    public static string WORD_SOUL_SET2_NAME_HELMET = "";          // 빛의기사단의 투구
    public static string WORD_SOUL_SET2_NAME_ARMOR = "";          // 빛의기사단의 갑옷
    public static string WORD_SOUL_SET2_NAME_SHIELD = "";          // 빛의기사단의 방패
    public static string WORD_SOUL_SET2_NAME_WING = "";            // 빛의기사단의 날개

    /// <summary>
    /// Six grade names, numbered 1 through 6 in the order InitBase assigns them.
    /// </summary>
    public static string WORD_GRADE_1 = "";          // 노멀
    public static string WORD_GRADE_2 = "";          // 고급
    public static string WORD_GRADE_3 = "";          // 마법
    public static string WORD_GRADE_4 = "";          // 영웅
    public static string WORD_GRADE_5 = "";          // 희귀
    public static string WORD_GRADE_6 = "";          // 전설

    //던전 툴팁
    public static string DUNGEON1_TIP = "";
    public static string DUNGEON2_TIP = "";
    public static string DUNGEON3_TIP = "";

    //영혼의 방
    public static string SOUL_DUNGEON_REWARD= "";
    /// <summary>
    /// InitBase gives the reward line a {G} token and the mission line an {M} token for the monster
    /// name.
    /// </summary>
    public static string SOUL_DUNGEON_MISSION= "";

    //이벤트 
    public static string EVENT_BASE= "";

    //스킬이름
    public static string SKILL_NAME_DESC_ATT= "";
    /// <summary>
    /// Names of the four active skills; each pairs by suffix (ATT, JEWEL, SPEED, PET) with a
    /// SKILL_DESC_ field below.
    /// </summary>
    public static string SKILL_NAME_DESC_JEWEL= "";
    public static string SKILL_NAME_DESC_SPEED= "";
    public static string SKILL_NAME_DESC_PET= "";

    //스킬 설명
    public static string SKILL_DESC_SPEED= "";
    public static string SKILL_DESC_ATT= "";
    public static string SKILL_DESC_JEWEL= "";
    public static string SKILL_DESC_PET = "";

    //패시브 스킬 이름
    public static string SKILL_PASSIVE_NAME_GOLD= "";
    /// <summary>
    /// Passive skill names; each pairs by suffix (GOLD, MONGOLD, JEWEL, EMBLE) with a
    /// SKILL_PASSIVE_TEXT_ field.
    /// </summary>
    public static string SKILL_PASSIVE_NAME_MONGOLD= "";
    public static string SKILL_PASSIVE_NAME_JEWEL= "";
    public static string SKILL_PASSIVE_NAME_EMBLE= "";

    //패시브 스킬 설명
    public static string SKILL_PASSIVE_TEXT_GOLD= "";
    public static string SKILL_PASSIVE_TEXT_MONGOLD= "";
    public static string SKILL_PASSIVE_TEXT_JEWEL= "";
    public static string SKILL_PASSIVE_TEXT_EMBLE = "";

    //펫 스킬 이름
    public static string PET_SKILL_NAME_PS3_EMBLE= "";
    /// <summary>
    /// Pet skill names follow the PSn grouping of the pet type labels, and PS_ALL2 and PS_ALL4
    /// cover the all-skill multipliers.
    /// </summary>
    public static string PET_SKILL_NAME_PS3_SHOP_SELL_GOLD= "";
    public static string PET_SKILL_NAME_PS3_MONSTER_JEWEL= "";
    public static string PET_SKILL_NAME_PS3_MONSTER_GOLD= "";
    public static string PET_SKILL_NAME_PS_ALL2 = "";
    public static string PET_SKILL_NAME_PS_ALL4 = "";
    public static string PET_SKILL_NAME_PS2_HERO_ATT= "";
    public static string PET_SKILL_NAME_PS2_HERO_SPD= "";
    public static string PET_SKILL_NAME_PS2_HERO_CRT= "";
    public static string PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON= "";
    public static string PET_SKILL_NAME_PS2_HERO_CRT_RATE= "";
    public static string PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON= "";
    public static string PET_SKILL_NAME_PS1_PET_ATT_ME= "";
    public static string PET_SKILL_NAME_PS1_PET_CRT_RATE_ME= "";
    public static string PET_SKILL_NAME_PS1_PET_CRT_ME = "";
    public static string PET_SKILL_NAME_PS1_PET_ATT_WE = "";
    public static string PET_SKILL_NAME_PS1_PET_CRT_RATE_WE= "";
    public static string PET_SKILL_NAME_PS1_PET_CRT_WE= "";
    public static string PET_SKILL_NAME_PS5_3SHOP_RING= "";
    public static string PET_SKILL_NAME_PS5_3JELWE_RING= "";
    public static string PET_SKILL_NAME_PS5_3HEROATT_RING= "";
    public static string PET_SKILL_NAME_PS5_4EMBLE_RING= "";
    public static string PET_SKILL_NAME_PS5_5ALL_RING = "";
    public static string PET_SKILL_NAME_PS5_6ALL_RING = "";


    //펫 스킬 설명
    public static string PET_SKILL_TEXT_PS1_PET_ATT_ME ="";
    /// <summary>
    /// Pet skill descriptions use the same PSn suffixes as the names above; InitBase assigns all of
    /// them, including PS3_SHOP_UP_GOLD and PS3_SHOP_CHANGE_GOLD, which have no matching name
    /// field.
    /// </summary>
    public static string PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME = "";
    public static string PET_SKILL_TEXT_PS1_PET_CRT_ME = "";
    public static string PET_SKILL_TEXT_PS1_PET_ATT_WE = "";
    public static string PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE = "";
    public static string PET_SKILL_TEXT_PS1_PET_CRT_WE = "";
    
    public static string PET_SKILL_TEXT_PS2_HERO_ATT = "";
    public static string PET_SKILL_TEXT_PS2_HERO_SPD = "";
    public static string PET_SKILL_TEXT_PS2_HERO_CRT = "";
    public static string PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON = "";
    public static string PET_SKILL_TEXT_PS2_HERO_CRT_RATE= "";
    public static string PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON= "";

    public static string PET_SKILL_TEXT_PS3_EMBLE= "";
    public static string PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD= "";
    public static string PET_SKILL_TEXT_PS3_SHOP_UP_GOLD= "";
    public static string PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD= "";
    public static string PET_SKILL_TEXT_PS3_MONSTER_JEWEL= "";
    public static string PET_SKILL_TEXT_PS3_MONSTER_GOLD = "";

    public static string PET_SKILL_TEXT_PS5_3SHOP_RING = "";
    public static string PET_SKILL_TEXT_PS5_3JELWE_RING = "";
    public static string PET_SKILL_TEXT_PS5_3HEROATT_RING = "";
    public static string PET_SKILL_TEXT_PS5_4EMBLE_RING = "";
    public static string PET_SKILL_TEXT_PS5_5ALL_RING = "";
    public static string PET_SKILL_TEXT_PS5_6ALL_RING = "";

    /// <summary>
    /// Texts for the all-skill multipliers; InitBase gives them {ALL_1} and {ALL_2} tokens for the
    /// factor.
    /// </summary>
    public static string PET_SKILL_TEXT_PS_ALL_X2 = "";
    public static string PET_SKILL_TEXT_PS_ALL_X4 = "";

    /// <summary>
    /// InitBase gives the warrior text a {P} token for the percent, while the all-round text has
    /// its percent written directly into the string.
    /// </summary>
    public static string PET_BASE_ATT_WARRIOR= "";
    public static string PET_BASE_ATT_EVERY= "";

    // [936B46]강화 레벨 +100 : 스킬 능력이 10,000배
    // [937F79]강화 레벨 +200 : 스킬 능력이 100,000배
    public static string PET_DOUBLE_TEXT_BEFORE = "";
    // [AF716B]170 레벨 이상 접근 가능
    // [AF716B]스킬 능력 100,000배
    public static string PET_DOUBLE_TEXT_AFTER = "";

    /// <summary>
    /// Both bag strings use a [%] token, so one replacement with the item name fills the title and
    /// the description alike.
    /// </summary>
    public static string HONOR_EMBLE_BAG = "";
    public static string HONOR_EMBLE_BAG_TEXT = "";

    public static string WEAPON_NECKLESS_LOCK = "";

    public static string DIMENTION_GATCHA = "";

    /// <summary>
    /// Fills every language-dependent field in one pass. Call it before any UI reads these strings.
    /// Running it again reassigns the fields, which is how the ACCESSORY_NAME text substituted into
    /// the ring texts would be refreshed.
    /// </summary>
    public static void Init()
    {
        // The check is exact and case-sensitive, so any other value, including null, takes the
        // second branch with the _EN setters.
        if (RootInit.LANGUAGE == "Korean")
        {
            // These two run before InitBase. InitBase reads ACCESSORY_NAME at indices 2, 4, 5 and
            // 6, so the array must exist with at least seven slots by then. Otherwise that read
            // throws a NullReferenceException or an IndexOutOfRangeException.
            Set_VILLAGE_NAME();
            Set_ACCESSORY_NAME();

            // Assigns the Korean text for the fields declared in this class, described at InitBase
            // itself.
            InitBase();

            // The remaining Korean setters run after InitBase in this order; their bodies are
            // defined outside this class part.
            Set_EMBLE_UPGRADE_TEXT();
            SetRankingItem();
            SetRankingLevelName();
            Set_DIMENTION_TEXT();
            Set_NAME_JEWEL();
            Set_NAME_WEAPON();

            Set_EMBLE_NACKLACE_NAME();
            Set_ACCESSORY_GRADE();

            Set_SOUL_ITEM_ELSE();
            Set_SHIRT_NAME_TEXT();

            Set_PET();

            Set_MANAGER_NAME_TEXT();
        }
        else
        {
            // The second branch mirrors the Korean one setter for setter, keeping accessory names
            // ahead of InitBase_EN in the same way. The only change in order is that the jewel and
            // dimension setters swap places.
            Set_VILLAGE_NAME_EN();
            Set_ACCESSORY_NAME_EN();

            InitBase_EN();

            Set_EMBLE_UPGRADE_TEXT_EN();
            SetRankingItem_EN();
            SetRankingLevelName_EN();
            
            Set_NAME_JEWEL_EN();
            Set_DIMENTION_TEXT_EN();
            Set_NAME_WEAPON_EN();

            Set_EMBLE_NACKLACE_NAME_EN();
            Set_ACCESSORY_GRADE_EN();

            Set_SOUL_ITEM_ELSE_EN();
            Set_SHIRT_NAME_TEXT_EN();

            Set_PET_EN();

            Set_MANAGER_NAME_TEXT_EN();
        }

        // Runs after either branch, so it sees the text of whichever language was chosen.
        Set_Combination();
    }

    /// <summary>
    /// Assigns the Korean text to the static fields and to slots of the SOUL_DUNGEON_MONSTER,
    /// MISSION and EVENT arrays, writing fixed indices directly. Each array must already be
    /// allocated with enough slots, or the write throws. It reads ACCESSORY_NAME, so call it only
    /// after the accessory names are set, as Init does.
    /// </summary>
    public static void InitBase()
    {
        WORD_SET = "세트";
        WORD_ARMOR = "갑옷";
        WORD_HELMET = "헬멧";
        WORD_SHIRTS = "셔츠";
        WORD_PANTS = "바지";
        WORD_SOCKs = "양말";
        WORD_WING = "날개";

        // [w] is left in the text for the caller to replace with the streak count.
        WIN_COUNT = "[w]연승";

        PVP_RANKING_INFO = "[1EFF00FF]{G}위[-] ( {P}P )";
        PVP_LOSE_TEXT = "[ffdd00][w]연승[-] 실패";

        RELIC_TEXT_INFO = "[%1] 시 [P1]% 확률로 [%2]를\n[67FF00FF][P2]%[-] 추가 획득합니다.";

        CONFIRM_TITLE_1 = "구매하시겠습니까?";
        CONFIRM_TITLE_2 = "강화하시겠습니까?";
        CONFIRM_TITLE_BANK = "업그레이드하시겠습니까?";
        CONFIRM_TITLE_DUNGEON = "던전에 입장하시겠습니까?";

        SHOW_INFO = "자세히";

        TEXT_GET = "획 득";
        TEXT_COMPLETE = "완료";

        INFO_ATT = "공격력";
        INFO_SUPERCRT = "슈퍼 크리티컬";
        INFO_CRT = "크리티컬";
        INFO_GOLD_SHOP = "상점수익";
        INFO_GOLD_MONSTER = "몬스터수익";
        INFO_TIP_ATT = "";
        // Tooltip texts are plain sentences; only the shop and monster ones use \n to break the
        // line.
        INFO_TIP_CRT = "크리티컬 데미지 : 영웅 공격력 + 영웅 크리티컬";
        INFO_TIP_SHOPGOLD = "상인의 갑옷은 자동 판매 중인 물건에만 적용됩니다";
        INFO_TIP_MONGOLD = "몬스터에서 획득하는 금액은 \n상점 수익이 올라갈 수록 기본 획득량이 증가합니다";
        INFO_TIP_COSTUME = "갑옷과 투구는 각 능력이 곱으로 적용 됩니다";

        PS1_SORT = "전사형";
        PS2_SORT = "지원형";
        PS3_SORT = "금화형";
        PS4_SORT = "만능형";
        PS5_SORT = "반지형";

        COSTUME_SET = "착용중";
        COSTUME_OFF = "착용하기";

        RANKING_NETWORK_ING = "접속 중 입니다";
        RANKING_NETWORK_ERROR = "네트워크가 연결되지 않았습니다";
        RANKING_WAIT_REFRESH = "이전 랭킹전 종료 중";

        // [S] stays in the string as a literal token.
        RANK_REWARD_LOCK = "[S] 이상 시 오픈";

        PACKAGE_SALE = "이벤트";
        PACKAGE_READY = "확인하기";
        RELICE_READY = "구매가능";
        SOULITEM_BASE = "영혼 조각";
        SOULITEM_PLUS = "강화석";
        SOULITEM_PLUS2 = "축복 강화석";
        RUBY = "루비";
        SOUL = "영혼석";
        CASH = "보석";

        // [%] here is the same token style that the pet ring texts below replace during InitBase
        // itself.
        POP_TEXT_PET_SUPERLEVELUP = "[%]번째 스킬이 차원의 스킬로 초월합니다";

        ALERT_NEED_5STAR = "5성 펫만 입장이 가능합니다.";
        // The embedded \n forces the alert onto two lines at a fixed point.
        ALERT_RESET_AFTER_RANKING_FINISH = "랭킹전 결산 진행 중에는 \n 환생을 할 수 없습니다.";
        ALERT_NETWORK_RETRY = "네트워크가 불안합니다.\n 다시 시도해 주세요";
        ALERT_FAULT_GIFT = "유효하지 않은 선물입니다";
        ALERT_NEED_RESET10 = "10회 환생 후 사용할 수 있습니다.";

        MAP1 = "깊은 숲 속";
        MAP2 = "어둠 골짜기";
        MAP3 = "무더운 황야";
        MAP4 = "순백의 설원";
        MAP5 = "성 외각";
        MAP6 = "신비의 숲속";

        ID_GOOGLE = "구글 계정";
        ID_APPLE = "게임센터 계정";

        // The color code 9BEE2A is placed before the stage number in one string and after it in
        // the other.
        COSTUME_LEVEL_GET = "[9BEE2A][%] 스테이지 클리어";
        COSTUME_LEVEL_INFO = "[%] 스테이지 [9BEE2A]클리어 시 획득";

        COSTUME_EFFECT_1 = "확률 [%]%";
        COSTUME_EFFECT_2 = "판매시간 [%]초";
        COSTUME_EFFECT_3 = "누적회수 [%]회";
        COSTUME_EFFECT_4 = "-[%]%";
        COSTUME_EFFECT_UP_1 = "+[%]%";
        COSTUME_EFFECT_UP_2 = "-[%]초";
        COSTUME_EFFECT_UP_3 = "+[%]회";

        //매니저
        WORD_MANAGER = "매니저";
        WORD_ATTACK_SPD = "공격속도";
        WORD_ATTACK_POWER = "공격력";
        WORD_GET_JEWEL_AMOUNT = "재료 획득량";
        WORD_DUNGEON_TIME = "던전시간";

        WORD_ENCHANT_READY = "강화준비";
        WORD_ENCHANT = "강화";
        WORD_ENCHANT_END = "강화완료";

        WORD_TITLE_PLUS = "일반강화";          // 일반 강화
        WORD_TITLE_PLUSBLESS = "축복강화";          // 축복 강화

        WORD_SORT_GRADEUP = "높은 등급 순";          // 높은 등급 순
        WORD_SORT_GRADEDOWN = "낮은 등급 순";          // 낮은 등급 순

        WORD_SOUL_SWORD = "검";          // 검
        WORD_SOUL_HELMET = "투구";          // 투구
        WORD_SOUL_ARMOR = "갑옷";          // 갑옷
        WORD_SOUL_SHIELD = "방패";          // 방패
        WORD_SOUL_WING = "날개";          // 날개

        // Unlike the plain equipment words above, these stat titles carry the "S-" prefix inside
        // the text itself.
        WORD_SOUL_TITLE_ATT = "S-공격력";          // 공격력
        WORD_SOUL_TITLE_CRT = "S-치명타";          // 치명타
        WORD_SOUL_TITLE_DEF = "S-방어력";          // 방어력
        WORD_SOUL_TITLE_HP = "S-체력";          // 체력
        WORD_SOUL_TITLE_CRT_RATE = "S-행운";          // 치명타 확률
        WORD_SOUL_TITLE_SPD = "S-공격속도";          // 공격속도

        WORD_SOUL_SET_NAME_1 = "차원의 세트";          // 차원 세트
        WORD_SOUL_SET_NAME_2 = "빛의 기사단 세트";          // 빛의기사단 세트

        // The set texts open with a ffdd00 colored label closed by [-], then keep {G} and {P} for
        // the grade and percent.
        WORD_SOUL_SET_TEXT_1 = "[ffdd00]차원 세트[-] : 세트 중 가장 낮은 등급이 {G}[-]일 경우 공격력이 {P}% 증가합니다";
        WORD_SOUL_SET_TEXT_2 = "[ffdd00]빛 세트[-] : 세트 중 가장 낮은 등급이 {G}[-]일 경우 체력, 방어력이 {P}% 증가합니다";

        WORD_SOUL_SET1_NAME_SWORD = "차원 전사의 검";          // 차원 전사의 검
        WORD_SOUL_SET1_NAME_HELMET = "차원 전사의 투구";          // 차원 전사의 투구
        WORD_SOUL_SET1_NAME_ARMOR = "차원 전사의 갑옷";          // 차원 전사의 갑옷
        WORD_SOUL_SET1_NAME_SHIELD = "차원의 전사 방패";          // 차원 전사의 방패
        WORD_SOUL_SET1_NAME_WING = "차원 전사의 날개";            // 차원 전사의 날개

        WORD_SOUL_SET2_NAME_SWORD = "빛의 기사단의 검";          // 빛의기사단의 검
        WORD_SOUL_SET2_NAME_HELMET = "빛의 기사단의 투구";          // 빛의기사단의 투구
        WORD_SOUL_SET2_NAME_ARMOR = "빛의 기사단의 갑옷";          // 빛의기사단의 갑옷
        WORD_SOUL_SET2_NAME_SHIELD = "빛의 기사단의 방패";          // 빛의기사단의 방패
        WORD_SOUL_SET2_NAME_WING = "빛의 기사단의 날개";            // 빛의기사단의 날개

        WORD_GRADE_1 = "노멀";          // 노멀
        WORD_GRADE_2 = "고급";          // 고급
        WORD_GRADE_3 = "마법";          // 마법
        WORD_GRADE_4 = "영웅";          // 영웅
        WORD_GRADE_5 = "희귀";          // 희귀
        WORD_GRADE_6 = "전설";          // 전설

        //던전 툴팁
        DUNGEON1_TIP = "기억의 던전 몬스터는 데미지가 누적으로 적용 됩니다.";           
        DUNGEON2_TIP = "무한 던전은 [ffdd00]300스테이지[-] 부터 입장 할 수 있으며 기부 시 던전 레벨이 초기화 됩니다.";
        // This tip mixes two colored spans, a white one and a ffcc00 one, in one line with no \n.
        DUNGEON3_TIP = "[FFFFFF]최대 입장 횟수 10 ~ 100회[-] [ffcc00]( 24시간 간격으로 횟수 초기화 )[-]최고 스테이지 1500 이상부터 20스테이지 간격 갱신 시 최대 횟수 1회씩 증가";

        //영혼의 방 툴팁 
        SOUL_DUNGEON_MONSTER[0] = "고블린";           // 몬스터 이름
        // Together with the line above, this fills SOUL_DUNGEON_MONSTER slots 0 through 4, so the
        // array needs at least five entries.
        SOUL_DUNGEON_MONSTER[1] = "골렘";
        SOUL_DUNGEON_MONSTER[2] = "이프리트";
        SOUL_DUNGEON_MONSTER[3] = "메두사";
        SOUL_DUNGEON_MONSTER[4] = "서큐버스";

        // {G} is the reward token; the mission line below uses {M} for the monster and keeps the
        // count 10 fixed in the text.
        SOUL_DUNGEON_REWARD= "최고 보상 : {G}";
        SOUL_DUNGEON_MISSION= "보상 조건 : {M} 10마리 포획";

        //미션 
        MISSION[0] = "스킬 사용";
        // Together with the line above, this writes MISSION slots 0 through 11, so the array needs
        // at least twelve entries.
        MISSION[1] = "펫 구매";
        MISSION[2] = "투구 구매";
        MISSION[3] = "펫 강화";
        MISSION[4] = "반지 조합";
        MISSION[5] = "명예 업그레이드";
        // Slots 6 through 11 are stage milestones in steps of 500, from 500 to 3000.
        MISSION[6] = "500 스테이지 클리어";
        MISSION[7] = "1000 스테이지 클리어";
        MISSION[8] = "1500 스테이지 클리어";
        MISSION[9] = "2000 스테이지 클리어";
        MISSION[10] = "2500 스테이지 클리어";
        MISSION[11] = "3000 스테이지 클리어";

        //이벤트
        EVENT[0] = "[FFFFFF][%] 판매 하기 [EBBA28]";
        // EVENT slots 0 through 6 are written, so the array needs at least seven entries. Slots 0,
        // 4 and 6 keep a [%] token, and each entry begins with the FFFFFF color code and ends with
        // EBBA28.
        EVENT[1] = "[FFFFFF]검 강화 하기 [EBBA28]";
        EVENT[2] = "[FFFFFF]펫 레벨 50에서 스킬 오픈 [EBBA28]";
        EVENT[3] = "[FFFFFF]50스테이지 클리어 하기 [EBBA28]";
        EVENT[4] = "[FFFFFF][%] 클리어 하기 [EBBA28]";
        EVENT[5] = "[FFFFFF]100스테이지 클리어 하기 [EBBA28]";
        EVENT[6] = "[FFFFFF][%] 하기 [EBBA28]";

        // {S} is where the stage number goes in the generic event goal.
        EVENT_BASE= "[FFFFFF]{S}스테이지 클리어[EBBA28]";

        //스킬이름
        SKILL_NAME_DESC_ATT= "강력한 한방";
        // Display names for the four active skills, matching the SKILL_DESC_ texts by suffix.
        SKILL_NAME_DESC_JEWEL= "정신 집중";
        SKILL_NAME_DESC_SPEED= "푹풍의 칼질";
        SKILL_NAME_DESC_PET= "우렁찬 기합";

        //스킬 설명
        SKILL_DESC_ATT= "영웅[A9F840] 공격력[-]이 증가합니다.";
        // Each description colors only the affected stat with A9F840 and closes it with [-].
        SKILL_DESC_JEWEL= "[A9F840]재료 획득량[-]이 증가합니다.";
        SKILL_DESC_SPEED= "영웅[A9F840] 공격속도[-]가 증가합니다.";
        SKILL_DESC_PET = "모든[A9F840] 펫의 공격력[-] 이 증가합니다.";

        //패시브 스킬 이름
        SKILL_PASSIVE_NAME_GOLD= "재화의 축복";
        SKILL_PASSIVE_NAME_MONGOLD= "탐욕의 축복";
        SKILL_PASSIVE_NAME_JEWEL= "고대의 축복";
        SKILL_PASSIVE_NAME_EMBLE= "고귀한 축복";

        //패시브 스킬 설명
        SKILL_PASSIVE_TEXT_GOLD= "상점 금화 획득량이 1000 % 증가합니다";
        // The percentages in the passive texts are written directly into the strings, with no
        // token to replace.
        SKILL_PASSIVE_TEXT_MONGOLD= "몬스터 금화 획득량이 1000 % 증가합니다";
        SKILL_PASSIVE_TEXT_JEWEL= "몬스터 재료 획득량이 1000 % 증가합니다";
        SKILL_PASSIVE_TEXT_EMBLE= "기부 시 명예 획득량이 100 % 증가합니다";

        //펫 스킬 이름
        PET_SKILL_NAME_PS3_EMBLE= "[F3D722FF]존경 : [-]";
        // Pet skill names are colored by group: PS3 and PS_ALL use F3D722FF, PS2 uses CD5D9FFF,
        // PS1 uses ADF224FF and PS5 uses F12B25FF. Each name ends with " : " after the closing
        // [-], so a description can be appended directly.
        PET_SKILL_NAME_PS3_SHOP_SELL_GOLD= "[F3D722FF]상술 : [-]";
        PET_SKILL_NAME_PS3_MONSTER_JEWEL= "[F3D722FF]채집 : [-]";
        PET_SKILL_NAME_PS3_MONSTER_GOLD= "[F3D722FF]끈기 : [-]";
        PET_SKILL_NAME_PS_ALL2 = "[F3D722FF]각성 : [-]";
        PET_SKILL_NAME_PS_ALL4 = "[F3D722FF]초월 : [-]";
        PET_SKILL_NAME_PS2_HERO_ATT= "[CD5D9FFF]근성 : [-]";
        PET_SKILL_NAME_PS2_HERO_SPD= "[CD5D9FFF]집중 : [-]";
        PET_SKILL_NAME_PS2_HERO_CRT= "[CD5D9FFF]순발력 : [-]";
        PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON= "[CD5D9FFF]모험 : [-]";
        PET_SKILL_NAME_PS2_HERO_CRT_RATE= "[CD5D9FFF]판단 : [-]";
        PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON = "[CD5D9FFF]암살 : [-]";
        PET_SKILL_NAME_PS1_PET_ATT_ME = "[ADF224FF]특공 : [-]";
        PET_SKILL_NAME_PS1_PET_CRT_RATE_ME = "[ADF224FF]전략 : [-]";
        PET_SKILL_NAME_PS1_PET_CRT_ME = "[ADF224FF]돌파 : [-]";
        PET_SKILL_NAME_PS1_PET_ATT_WE = "[ADF224FF]협공 : [-]";
        PET_SKILL_NAME_PS1_PET_CRT_RATE_WE = "[ADF224FF]전술 : [-]";
        PET_SKILL_NAME_PS1_PET_CRT_WE = "[ADF224FF]우정 : [-]";
        PET_SKILL_NAME_PS5_3SHOP_RING = "[F12B25FF]행운 : [-]";
        PET_SKILL_NAME_PS5_3JELWE_RING = "[F12B25FF]집착 : [-]";
        PET_SKILL_NAME_PS5_3HEROATT_RING = "[F12B25FF]명상 : [-]";
        PET_SKILL_NAME_PS5_4EMBLE_RING = "[F12B25FF]영광 : [-]";
        PET_SKILL_NAME_PS5_5ALL_RING = "[F12B25FF]신기 : [-]";
        PET_SKILL_NAME_PS5_6ALL_RING = "[F12B25FF]기적 : [-]";

        //펫 스킬 설명
        PET_SKILL_TEXT_PS1_PET_ATT_ME = "{PS1_PET_ATT_ME}자신의 공격력 {PET_ATT}% 추가";
        // Each pet skill text starts with a brace token named after its own skill key, such as
        // {PS1_PET_CRT_RATE_ME}, followed by the sentence and usually a value token such as
        // {PET_RATE}.
        PET_SKILL_TEXT_PS1_PET_CRT_RATE_ME = "{PS1_PET_CRT_RATE_ME}자신의 크리티컬 확률 {PET_RATE}% 증가";
        PET_SKILL_TEXT_PS1_PET_CRT_ME = "{PS1_PET_CRT_ME}자신의 크리티컬 {PET_CRT}% 추가";
        PET_SKILL_TEXT_PS1_PET_ATT_WE = "{PS1_PET_ATT_WE}모든 펫 공격력 {PET_ATT_ALL}% 추가";
        PET_SKILL_TEXT_PS1_PET_CRT_RATE_WE = "{PS1_PET_CRT_RATE_WE}모든 펫 크리티컬 확률 {PET_RATE_ALL}% 증가";
        PET_SKILL_TEXT_PS1_PET_CRT_WE = "{PS1_PET_CRT_WE}모든 펫 크리티컬 {PET_CRT_ALL}% 추가";    
        
        PET_SKILL_TEXT_PS2_HERO_ATT = "{PS2_HERO_ATT}용사 공격력 증가량 {ATT}% 추가";
        // This text and PET_SKILL_TEXT_PS3_SHOP_UP_GOLD carry only the leading skill-key token and
        // no value token.
        PET_SKILL_TEXT_PS2_HERO_SPD = "{PS2_HERO_SPD}기사의 공격속도 증가";
        PET_SKILL_TEXT_PS2_HERO_CRT = "{PS2_HERO_CRT}용사 크리티컬 증가량 {CRT}% 추가";
        PET_SKILL_TEXT_PS2_HERO_ATT_DUNGEON = "{PS2_HERO_ATT_DUNGEON}던전에서 용사 공격력 증가량 {ATT_D}% 추가";
        PET_SKILL_TEXT_PS2_HERO_CRT_RATE = "{PS2_HERO_CRT_RATE}용사 크리티컬 확률 {CRT_RATE}% 증가";
        PET_SKILL_TEXT_PS2_HERO_CRT_DUNGEON = "{PS2_HERO_CRT_DUNGEON}던전에서 용사 크리티컬 증가량 {CRT_D}% 추가";

        PET_SKILL_TEXT_PS3_EMBLE = "{PS3_EMBLE}기부 시 명예 획득 {EMBLE}% 추가 획득";
        PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD = "{PS3_SHOP_SELL_GOLD}상점 수익 증가량 {SHOP_SELL}% 추가";
        PET_SKILL_TEXT_PS3_SHOP_UP_GOLD = "{PS3_SHOP_UP_GOLD}상점 업그레이드 금액 감소";
        PET_SKILL_TEXT_PS3_SHOP_CHANGE_GOLD = "{PS3_SHOP_CHANGE_GOLD}상점 골드 교환 금액 {SHOP_CHANGE}% 상승";
        PET_SKILL_TEXT_PS3_MONSTER_JEWEL= "{PS3_MONSTER_JEWEL}몬스터 획득 재료 증가량 {MONSTER_JEWEL}% 추가";
        PET_SKILL_TEXT_PS3_MONSTER_GOLD = "{PS3_MONSTER_GOLD}몬스터 획득 골드 증가량 {MONSTER_GOLD}% 추가";

        // Replace runs once, during InitBase. The accessory name is copied into the stored string
        // at that moment, and the ring texts keep the old name if ACCESSORY_NAME changes later,
        // until InitBase runs again. Each template contains one [%], so only one name is inserted
        // per text.
        PET_SKILL_TEXT_PS5_3SHOP_RING= "{PS5_3SHOP_RING}3성 이상 [%] 기능 {3SHOP_RING}% 상승".Replace("[%]", ACCESSORY_NAME[5]);
        PET_SKILL_TEXT_PS5_3JELWE_RING = "{PS5_3JELWE_RING}3성 이상 [%] 기능 {3JELWE_RING}% 상승".Replace("[%]", ACCESSORY_NAME[6]);
        PET_SKILL_TEXT_PS5_3HEROATT_RING = "{PS5_3HEROATT_RING}3성 이상 [%] 기능 {3HEROATT_RING}% 상승".Replace("[%]", ACCESSORY_NAME[2]);
        PET_SKILL_TEXT_PS5_4EMBLE_RING = "{PS5_4EMBLE_RING}4성 이상 [%] 기능 {4EMBLE_RING}% 상승".Replace("[%]", ACCESSORY_NAME[4]);
        // The five-star and six-star ring texts name no accessory, so they are stored without a
        // Replace call.
        PET_SKILL_TEXT_PS5_5ALL_RING = "{PS5_5ALL_RING}5성 이상 모든 반지 기능 {5ALL_RING}% 상승";
        PET_SKILL_TEXT_PS5_6ALL_RING = "{PS5_6ALL_RING}6성 이상 모든 반지 기능 {6ALL_RING}% 상승";

        // {ALL_1} and {ALL_2} hold the multiplier, which follows the word "모든 스킬 능력" in the text.
        PET_SKILL_TEXT_PS_ALL_X2 = "{PS_ALL2}모든 스킬 능력 {ALL_1}배 상승";
        PET_SKILL_TEXT_PS_ALL_X4 = "{PS_ALL4}모든 스킬 능력 {ALL_2}배 상승";
    
        PET_BASE_ATT_WARRIOR = "전사형 기본 공격력은 영웅 공격력에 영향을 받습니다. ( 영웅의 {P}% )";
        // This one has the 120 percent written into the text, while the warrior version keeps {P}.
        PET_BASE_ATT_EVERY = "만능형 기본 공격력은 영웅 공격력에 영향을 받습니다. ( 영웅의 120% )";

        // [936B46]강화 레벨 +100 : 스킬 능력이 10,000배
        // [937F79]강화 레벨 +200 : 스킬 능력이 100,000배
        PET_DOUBLE_TEXT_BEFORE = "[936B46]강화 레벨 +{L} : 스킬 능력이 {P}배";
        // [AF716B]170 레벨 이상 접근 가능
        // [AF716B]스킬 능력 100,000배
        PET_DOUBLE_TEXT_AFTER = "{C}스킬 능력 {P}배";

        // [%] appears in both bag strings, so the same item name fills both.
        HONOR_EMBLE_BAG = "[%]의 가방";
        HONOR_EMBLE_BAG_TEXT = "구매 시 보유하고 있는 [%] 중 가장 높은 레벨의 능력이 적용됩니다";
 	}
    /// <summary>
    /// An instance field, separate from the static strings above; each GLOBAL object has its own
    /// copy.
    /// </summary>
    private string m_Word;
    /// <summary>
    /// Instance fields that start at GLOBAL.TAG.NOTAG until code sets them, one value per GLOBAL
    /// object.
    /// </summary>
    public GLOBAL.TAG ComboBase = GLOBAL.TAG.NOTAG;
    public GLOBAL.TAG ComboArg1 = GLOBAL.TAG.NOTAG;
}

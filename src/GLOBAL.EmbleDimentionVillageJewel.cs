/*
 * Fills GLOBAL's static display-string arrays with Korean or English text for emblem upgrades, the
 * dimension gacha, village treasures and jewels. Each category has a Korean setter and an _EN
 * setter that write the same indices of the same arrays, so whichever runs last decides the
 * language shown. The dimension setters build part of their effect text by splicing in the current
 * EMBLE_UP_NAME entries and PS1_SORT to PS3_SORT, so the emblem setter of the same language has to
 * run first. Every array must already be allocated long enough for the highest index written, and
 * slots past those indices are left as they were.
 */
using UnityEngine;

public partial class GLOBAL
{
	// 강화창 텍스트
	public static void Set_EMBLE_UPGRADE_TEXT ()
	{
		// Writes indices 0 through 25, so EMBLE_UP_NAME needs at least 26 slots. Each name keeps
		// its bracket tags, and those tags are carried into DIMENTION_TEXT wherever a name is
		// spliced in. The same index in EMBLE_UP_TEXT holds that item's effect line.
		EMBLE_UP_NAME [0] = "[E5C956]폭풍의 칼질 스킬 강화 문서[-]";
		EMBLE_UP_NAME [1] = "[E5C956]강력한 한방 스킬 강화 문서[-]";
		EMBLE_UP_NAME [2] = "[E5C956]정신집중 스킬 강화 문서[-]";
		EMBLE_UP_NAME [3] = "[E5C956]우렁찬 기합 스킬 강화 문서[-]";
		EMBLE_UP_NAME [4] = "[E5C956]명예 훈장[-]";
		EMBLE_UP_NAME [5] = "[E5C956]날카로운 송곳니[-]";
		EMBLE_UP_NAME [6] = "[E5C956]특별 간식[-]";
		EMBLE_UP_NAME [7] = "[E5C956]전설의 대장장이[-]";
		EMBLE_UP_NAME [8] = "[E5C956]혹독한 훈련[-]";
		EMBLE_UP_NAME [9] = "[E5C956]활력의 열매[-]";
		EMBLE_UP_NAME [10] = "[E5C956]돼지 저금통[-]";
		EMBLE_UP_NAME [11] = "[E5C956]판매의 기술서[-]";
		EMBLE_UP_NAME [12] = "[E5C956]황금 가방[-]";
		EMBLE_UP_NAME [13] = "[E5C956]황금 곡갱이[-]";
		EMBLE_UP_NAME [14] = "[E5C956]예리한 검날[-]";
		EMBLE_UP_NAME [15] = "[E5C956]최면 버섯[-]";
		EMBLE_UP_NAME [16] = "[E5C956]무기 제작 기술서[-]";
		EMBLE_UP_NAME [17] = "[E5C956]정령석 제작 기술서[-]";
		EMBLE_UP_NAME [18] = "[E5C956]방패 제작 기술서[-]";
		EMBLE_UP_NAME [19] = "[E5C956]유혹의 당근[-]";
		EMBLE_UP_NAME [20] = "[E5C956]행운의 동전[-]";
		EMBLE_UP_NAME [21] = "[E5C956]거래의 증표[-]";
		EMBLE_UP_NAME [22] = "[E5C956]에너지 드링크[-]";
		EMBLE_UP_NAME [23] = "[E5C956]무기 할인 티켓[-]";
		EMBLE_UP_NAME [24] = "[E5C956]정령석 할인 티켓[-]";
		EMBLE_UP_NAME [25] = "[E5C956]방패 할인 티켓[-]";
		
		// Descriptions line up index for index with EMBLE_UP_NAME, 0 through 25. Entries 2 and 12
		// have identical text here and in the English setter, so only their names tell the two
		// apart.
		EMBLE_UP_TEXT [0] = "공격속도 증가";
		EMBLE_UP_TEXT [1] = "공격력 증가";
		EMBLE_UP_TEXT [2] = "재료 획득량 증가";
		EMBLE_UP_TEXT [3] = "펫 공격력 증가";
		EMBLE_UP_TEXT [4] = "기부 시 명예 획득량 증가";
		EMBLE_UP_TEXT [5] = "영웅 크리티컬 데미지 증가";
		EMBLE_UP_TEXT [6] = "펫 크리티컬 데미지 증가";
		EMBLE_UP_TEXT [7] = "검 공격력 증가";
		EMBLE_UP_TEXT [8] = "던전에서 공격력 증가";
		EMBLE_UP_TEXT [9] = "모든 펫 공격력 증가";
		EMBLE_UP_TEXT [10] = "몬스터 골드 획득량 증가";
		EMBLE_UP_TEXT [11] = "상점 수익 증가";
		EMBLE_UP_TEXT [12] = "재료 획득량 증가";
		EMBLE_UP_TEXT [13] = "재료 획득확률 증가";
		EMBLE_UP_TEXT [14] = "영웅 크리티컬 확률 증가";
		EMBLE_UP_TEXT [15] = "펫 크리티컬 확률 증가";
		EMBLE_UP_TEXT [16] = "무기 강화 시 필요 재료 감소";
		EMBLE_UP_TEXT [17] = "정령석 강화 시 필요 재료 감소";
		EMBLE_UP_TEXT [18] = "방패 강화 시 필요 재료 감소";
		EMBLE_UP_TEXT [19] = "펫 레벨업 가격 감소";
		EMBLE_UP_TEXT [20] = "상점 업그레이드 가격 감소";
		EMBLE_UP_TEXT [21] = "상점 판매 시간 감소";
		EMBLE_UP_TEXT [22] = "방패 던전 시간 증가";
		EMBLE_UP_TEXT [23] = "무기 강화 금액 감소";
		EMBLE_UP_TEXT [24] = "정령석 강화 금액 감소";
		EMBLE_UP_TEXT [25] = "방패 강화 금액 감소";
	}
	
	
	
	/// <summary>
	/// English counterpart of the setter above. It overwrites the same 26 name and 26 description
	/// slots, so calling it after the Korean setter replaces every one of them, and the reverse is
	/// also true.
	/// </summary>
	public static void Set_EMBLE_UPGRADE_TEXT_EN ()
	{
		// Indices must stay aligned with the Korean list, because the dimension setters pick names
		// by index. For example, slot 11 becomes the subject of DIMENTION_TEXT[6].
		EMBLE_UP_NAME [0] = "[E5C956]Scroll of the Stormy Swing Skill[-]";
		EMBLE_UP_NAME [1] = "[E5C956]Scroll of the Powerful Punch Skill[-]";
		EMBLE_UP_NAME [2] = "[E5C956]Scroll of the Mind Control Skill[-]";
		EMBLE_UP_NAME [3] = "[E5C956]Scroll of the Strong Shouting Skill[-]";
		EMBLE_UP_NAME [4] = "[E5C956]Medal of Honor[-]";
		EMBLE_UP_NAME [5] = "[E5C956]Golden Lightning[-]";
		EMBLE_UP_NAME [6] = "[E5C956]Special Snack[-]";
		EMBLE_UP_NAME [7] = "[E5C956]Legendary Blacksmith[-]";
		EMBLE_UP_NAME [8] = "[E5C956]Hard Training[-]";
		EMBLE_UP_NAME [9] = "[E5C956]Delicious meat[-]";
		EMBLE_UP_NAME [10] = "[E5C956]Piggy Bank[-]";
		EMBLE_UP_NAME [11] = "[E5C956]Sales Manual[-]";
		EMBLE_UP_NAME [12] = "[E5C956]Golden Bag[-]";
		EMBLE_UP_NAME [13] = "[E5C956]Golden Pickaxe[-]";
		EMBLE_UP_NAME [14] = "[E5C956]Sharp Blade[-]";
		EMBLE_UP_NAME [15] = "[E5C956]Hypnotic Mushroom[-]";
		EMBLE_UP_NAME [16] = "[E5C956]Swords Manual[-]  ";
		EMBLE_UP_NAME [17] = "[E5C956]Soul Stones Manual[-]";
		EMBLE_UP_NAME [18] = "[E5C956]Shield Manual[-]";
		EMBLE_UP_NAME [19] = "[E5C956]Tempting Carrot[-]";
		EMBLE_UP_NAME [20] = "[E5C956]Lucky Coin[-]";
        EMBLE_UP_NAME[21] = "[E5C956]Secret Contracts[-]";
		EMBLE_UP_NAME [22] = "[E5C956]Energy Drink[-]";
		EMBLE_UP_NAME [23] = "[E5C956]Swords Discount ticket[-]";
		EMBLE_UP_NAME [24] = "[E5C956]Soul Stones Discount ticket[-]";
		EMBLE_UP_NAME [25] = "[E5C956]Shields Discount ticket[-]";
		
		// Each description must stay at the same index as its Korean counterpart, so that a slot
		// means the same upgrade in either language.
		EMBLE_UP_TEXT [0] = "Increases the Speed";
		EMBLE_UP_TEXT [1] = "Increases the ATK";
		EMBLE_UP_TEXT [2] = "Increases the Monster Material";
		EMBLE_UP_TEXT [3] = "Increases the ATK of pets";
		EMBLE_UP_TEXT [4] = "Increases the Honor Point at rebirth";
		EMBLE_UP_TEXT [5] = "Increases the CRT DMG";
		EMBLE_UP_TEXT [6] = "Increases the CRT DMG of the pet ";
		EMBLE_UP_TEXT [7] = "Increases the ATK of the sword";
		EMBLE_UP_TEXT [8] = "Increases the ATK at the Dungeon";
		EMBLE_UP_TEXT [9] = "Increases the ATK of all pets";
		EMBLE_UP_TEXT [10] = "Increases the Monster Gold";
		EMBLE_UP_TEXT [11] = "Increases the Quest Gold";
		EMBLE_UP_TEXT [12] = "Increases the Monster Material";
		EMBLE_UP_TEXT [13] = "Increases the Monster Material acquisition Rate";
		EMBLE_UP_TEXT [14] = "Increases the CRT Rate";
		EMBLE_UP_TEXT [15] = "Increases the CRT Rate of pets";
		EMBLE_UP_TEXT [16] = "Decrease the Monster Material for powering-up weapons";
		EMBLE_UP_TEXT [17] = "Decrease the Monster Material for powering-up Soul Stones";
		EMBLE_UP_TEXT [18] = "Decrease the Monster Material for powering-up Shields";
		EMBLE_UP_TEXT [19] = "Decreases the cost of upgrading pet";
		EMBLE_UP_TEXT [20] = "Decreases the cost of upgrading Quest";
		EMBLE_UP_TEXT [21] = "Decreases the Quest sale time";
		EMBLE_UP_TEXT [22] = "Increases the Shield Dungeon time";
		EMBLE_UP_TEXT [23] = "Decreases the cost of power-up Swords";
		EMBLE_UP_TEXT [24] = "Decreases the cost of power-up Soul Stones";
		EMBLE_UP_TEXT [25] = "Decreases the cost of power-up Shields";
	}
	
	// 뽑기창 텍스트
	public static void Set_DIMENTION_TEXT ()
	{
		// 이름
		DIMENTION_GATCHA = "아이템 뽑기";
		
		// DIMENTION_NAME gets 29 entries (0 to 28) in blank-line groups of six, six, six, five and
		// six. DIMENTION_TEXT below gets 30 entries (0 to 29), so its array needs one slot more.
		DIMENTION_NAME [0] = "고대의 낡은 금화상자";
		DIMENTION_NAME [1] = "고대의 낡은 채찍";
		DIMENTION_NAME [2] = "고대의 낡은 가방";
		DIMENTION_NAME [3] = "고대의 금가루";
		DIMENTION_NAME [4] = "고대의 지팡이";
		DIMENTION_NAME [5] = "고대의 전사 장갑";
		
		DIMENTION_NAME [6] = "성스러운 판매서";
		DIMENTION_NAME [7] = "성스러운 저금통";
		DIMENTION_NAME [8] = "성스러운 황금가방";
		DIMENTION_NAME [9] = "성스러운 전설의 대장장이";
		DIMENTION_NAME [10] = "성스러운 이빨";
		DIMENTION_NAME [11] = "성스러운 열매";
		
		DIMENTION_NAME [12] = "전설의 용기 물약";
		DIMENTION_NAME [13] = "전설의 쾌속 물약";
		DIMENTION_NAME [14] = "전설의 의지 물약";
		DIMENTION_NAME [15] = "전설의 투지 물약";
		DIMENTION_NAME [16] = "전설의 용사 물약";
		DIMENTION_NAME [17] = "전설의 마왕 물약";
		
		DIMENTION_NAME [18] = "축복받은 보석";
		DIMENTION_NAME [19] = "축복받은 주머니";
		DIMENTION_NAME [20] = "축복받은 꾸러미";
		DIMENTION_NAME [21] = "축복받은 보석 상자";
		DIMENTION_NAME [22] = "축복받은 수례";
		
		DIMENTION_NAME [23] = "차원의 신발";
		DIMENTION_NAME [24] = "차원의 장갑";
		DIMENTION_NAME [25] = "차원의 망토";
		DIMENTION_NAME [26] = "차원의 투구";
		DIMENTION_NAME [27] = "차원의 갑옷";
		DIMENTION_NAME [28] = "차원의 검";
		
		// 텍스트
		DIMENTION_TEXT [0] = "상점 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )";
		// Each effect string keeps the literal [%] token, because nothing in these setters
		// replaces it; the percentage has to be filled in wherever the text is shown. The ( MAX n%
		// ) suffix is plain text and enforces no limit here.
		DIMENTION_TEXT [1] = "몬스터 원킬 시 [%]% 확률로 금화 2배 획득 ( MAX 100% )";
		DIMENTION_TEXT [2] = "몬스터 원킬 시 [%]% 확률료 재료 2배 획득 ( MAX 100% )";
		// Only the [%7] token is replaced, using PS3_SORT, PS2_SORT and PS1_SORT for slots 3, 4
		// and 5, in that descending order. Replace reads those fields at this moment, so a later
		// change to them leaves these strings as they are. A null field would remove the token,
		// since string.Replace treats a null new value as empty.
		DIMENTION_TEXT [3] = "[%7] 펫 모든 스킬 능력 [%]% 추가 상승 (각성.초월 제외) ( MAX 100% )".Replace ("[%7]", PS3_SORT);
		DIMENTION_TEXT [4] = "[%7] 펫 모든 스킬 능력 [%]% 추가 상승 (각성.초월 제외) ( MAX 100% )".Replace ("[%7]", PS2_SORT);
		DIMENTION_TEXT [5] = "[%7] 펫 모든 스킬 능력 [%]% 추가 상승 (각성.초월 제외) ( MAX 100% )".Replace ("[%7]", PS1_SORT);
		// Slots 6 to 11 splice in emblem names in the order 11, 10, 12, 7, 5, 9, not in sequence.
		// For example, DIMENTION_TEXT[6] becomes the tagged name from EMBLE_UP_NAME[11] followed
		// by the level-up sentence. If Set_EMBLE_UPGRADE_TEXT has not run yet, whatever that slot
		// holds at the time is copied.
		DIMENTION_TEXT [6] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [11]);
		DIMENTION_TEXT [7] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [10]);
		DIMENTION_TEXT [8] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [12]);
		DIMENTION_TEXT [9] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [7]);
		DIMENTION_TEXT [10] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [5]);
		DIMENTION_TEXT [11] = "[%7] 레벨업 시 [%]% 확률로 레벨2 추가 증가 ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [9]);
		// Slots 12 to 15 take EMBLE_UP_NAME indices 1, 0, 2 and 3, so slot 12 names index 1 and
		// slot 13 names index 0. These four are the skill-scroll names at the head of the emblem
		// list.
		DIMENTION_TEXT [12] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [1]);
		DIMENTION_TEXT [13] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [0]);
		DIMENTION_TEXT [14] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [2]);
		DIMENTION_TEXT [15] = "[%7] 사용 시 몬스터 체력 [%]% 감소 ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [3]);
		DIMENTION_TEXT [16] = "스킬 3개 이상 사용시 몬스터 체력 [%]% 감소 ( MAX 50% )";
		DIMENTION_TEXT [17] = "스킬 4개 이상 사용시 몬스터 체력 [%]% 감소 ( MAX 50% )";
		// Slots 18 to 23 pair a rising gem bonus (10% up to 100%) with a falling cap (100% down to
		// 10%). Both numbers are fixed text, and only [%] varies.
		DIMENTION_TEXT [18] = "환생 시 [%]% 확률로 차원의 보석 10% 추가 획득 ( MAX 100% )";
		DIMENTION_TEXT [19] = "환생 시 [%]% 확률로 차원의 보석 20% 추가 획득 ( MAX 50% )";
		DIMENTION_TEXT [20] = "환생 시 [%]% 확률로 차원의 보석 40% 추가 획득 ( MAX 40% )";
		DIMENTION_TEXT [21] = "환생 시 [%]% 확률로 차원의 보석 60% 추가 획득 ( MAX 30% )";
		DIMENTION_TEXT [22] = "환생 시 [%]% 확률로 차원의 보석 80% 추가 획득 ( MAX 20% )";
		DIMENTION_TEXT [23] = "환생 시 [%]% 확률로 차원의 보석 100% 추가 획득 ( MAX 10% )";
		// Slots 24 to 29 describe stage skips. The boss intervals and jump sizes are literal parts
		// of each string, not computed values.
		DIMENTION_TEXT [24] = "몬스터 원킬 시 [%]% 확률로 스테이지 1점프( MAX 10% )";
		DIMENTION_TEXT [25] = "보스 몬스터 원킬 시 [%]% 확률로 1스테이지 점프( MAX 100% )";
		DIMENTION_TEXT [26] = "5스테이지 간격 보스 원킬 시 [%]% 확률로 3스테이지 점프 ( MAX 50% )";
		DIMENTION_TEXT [27] = "10스테이지 간격 보스 원킬 시 [%]% 확률로 5스테이지 점프 ( MAX 30% )";
		DIMENTION_TEXT [28] = "20스테이지 간격 보스 원킬 시 [%]% 확률로 10스테이지 점프 ( MAX 20% )";
		DIMENTION_TEXT [29] = "30스테이지 간격 보스 원킬 시 [%]% 확률로 20스테이지 점프 ( MAX 10% )";
	}
	
	
	
	
	/// <summary>
	/// Same slot layout and splice indices as the Korean dimension setter.
	/// Set_EMBLE_UPGRADE_TEXT_EN has to run before it for the spliced names to come out in English.
	/// </summary>
	public static void Set_DIMENTION_TEXT_EN ()
	{
		// 이름
		DIMENTION_GATCHA = "Gacha";
		
		// Writes the same 29 name slots as the Korean setter. Together with the gacha title above,
		// this overwrites every field Set_DIMENTION_TEXT touches.
		DIMENTION_NAME [0] = "Ancient Old Gold Coin Box";
		DIMENTION_NAME [1] = "Ancient Old Whip";
		DIMENTION_NAME [2] = "Ancient Old Bag";
		DIMENTION_NAME [3] = "Ancient Gold Dust";
		DIMENTION_NAME [4] = "Ancient Stick";
		DIMENTION_NAME [5] = "Ancient Angel Gloves";
		
		DIMENTION_NAME [6] = "Holy Sales Manual";
		DIMENTION_NAME [7] = "Holy Piggy Bank";
		DIMENTION_NAME [8] = "Holy Golden Bag";
		DIMENTION_NAME [9] = "Holy Legendary Blacksmith";
		DIMENTION_NAME [10] = "Holy Lightning";
		DIMENTION_NAME [11] = "Holy Fruit";
		
		DIMENTION_NAME [12] = "Legendary Courage-Potion";
		DIMENTION_NAME [13] = "Legendary Swift-Potion";
		DIMENTION_NAME [14] = "Legendary Will-Potion";
		DIMENTION_NAME [15] = "Legendary Fight-Potion";
		DIMENTION_NAME [16] = "Legendary Knight-Potion";
		DIMENTION_NAME [17] = "Legendary Devil Potion";
		
		DIMENTION_NAME [18] = "Blessed Gem";
		DIMENTION_NAME [19] = "Blessed Pocket";
		DIMENTION_NAME [20] = "Blessed Package";
		DIMENTION_NAME [21] = "Blessed Gem Box";
		DIMENTION_NAME [22] = "Blessed Wagon";
		
		DIMENTION_NAME [23] = "Shoes of the Dimension";
		DIMENTION_NAME [24] = "Gloves of the Dimension";
		DIMENTION_NAME [25] = "Cape of the Dimension";
		DIMENTION_NAME [26] = "Helmet of the Dimension";
		DIMENTION_NAME [27] = "Armor of the Dimension";
		DIMENTION_NAME [28] = "Sword of the Dimension";
		
		// 텍스트
		DIMENTION_TEXT [0] = "Adds 2 levels up with a [%]% chance at upgrading quest ( MAX 100% )";
		// As in the Korean setter, [%] stays in place for later substitution, and only [%7] is
		// filled in by these setters.
		DIMENTION_TEXT [1] = "Gains x2 Monster Gold when killing the monster by one hit with a [%]% chance ( MAX 100% )";
		DIMENTION_TEXT [2] = "Gains x2 Material when killing the monster by one hit with a [%]% chance ( MAX 100% )";
		// Whatever PS3_SORT, PS2_SORT and PS1_SORT hold at this call is copied into slots 3 to 5.
		// Nothing in this setter assigns them.
		DIMENTION_TEXT [3] = "[%7] Adds the skills of all pets by [%]% (Except Awaken & Transcendence) ( MAX 100% )".Replace ("[%7]", PS3_SORT);
		DIMENTION_TEXT [4] = "[%7] Adds the skills of all pets by [%]% (Except Awaken & Transcendence) ( MAX 100% )".Replace ("[%7]", PS2_SORT);
		DIMENTION_TEXT [5] = "[%7] Adds the skills of all pets by [%]% (Except Awaken & Transcendence) ( MAX 100% )".Replace ("[%7]", PS1_SORT);
		// Here the [%7] token sits mid-sentence after "upgrading", whereas the Korean template
		// begins with it. The emblem indices 11, 10, 12, 7, 5 and 9 are the same as in Korean, so
		// a slot refers to the same item in both languages.
		DIMENTION_TEXT [6] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [11]);
		DIMENTION_TEXT [7] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [10]);
		DIMENTION_TEXT [8] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [12]);
		DIMENTION_TEXT [9] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [7]);
		DIMENTION_TEXT [10] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [5]);
		DIMENTION_TEXT [11] = "Adds 2 levels up with a [%]% chance at upgrading [%7] ( MAX 100% )".Replace ("[%7]", EMBLE_UP_NAME [9]);
		// Emblem indices 1, 0, 2 and 3 again, matching Korean slots 12 to 15. The spliced name is
		// dropped between "the" and "Skill" with its bracket tags intact.
		DIMENTION_TEXT [12] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [1]);
		DIMENTION_TEXT [13] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [0]);
		DIMENTION_TEXT [14] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [2]);
		DIMENTION_TEXT [15] = "Decreases the Monster HP by [%]% at using the [%7] Skill ( MAX 50% )".Replace ("[%7]", EMBLE_UP_NAME [3]);
		DIMENTION_TEXT [16] = "Decreases the Monster HP by [%]% at using 3+ kinds of Skill ( MAX 50% )";
		DIMENTION_TEXT [17] = "Decreases the Monster HP by [%]% at using 4+ kinds of Skill ( MAX 50% )";
		// The bonus sizes and caps match the Korean slots 18 to 23 number for number. Only the
		// chance token [%] is left open.
		DIMENTION_TEXT [18] = "Adds Dimension Gem by 10% with a [%]% chance at rebirth ( MAX 100% )";
		DIMENTION_TEXT [19] = "Adds Dimension Gem by 20% with a [%]% chance at rebirth ( MAX 50% )";
		DIMENTION_TEXT [20] = "Adds Dimension Gem by 40% with a [%]% chance at rebirth ( MAX 40% )";
		DIMENTION_TEXT [21] = "Adds Dimension Gem by 60% with a [%]% chance at rebirth ( MAX 30% )";
		DIMENTION_TEXT [22] = "Adds Dimension Gem by 80% with a [%]% chance at rebirth ( MAX 20% )";
		DIMENTION_TEXT [23] = "Adds Dimension Gem by 100% with a [%]% chance at rebirth ( MAX 10% )";
		// Slot 24 applies to any one-hit kill, while slots 25 to 29 apply only to boss kills. The
		// interval and jump numbers are fixed in the text.
		DIMENTION_TEXT [24] = "Skips one stage with a [%]% chance when killing the monster by one hit( MAX 10% )";
		DIMENTION_TEXT [25] = "Skips one stage with a [%]% chance when killing the boss monster by one hit( MAX 100% )";
		DIMENTION_TEXT [26] = "Skips 3 stages with a [%]% chance when killing the boss monster by one hit in 5 stages interval ( MAX 50% )";
		DIMENTION_TEXT [27] = "Skips 5 stages with a [%]% chance when killing the boss monster by one hit in 10 stages interval ( MAX 30% )";
		DIMENTION_TEXT [28] = "Skips 10 stages with a [%]% chance when killing the boss monster by one hit in 20 stages interval ( MAX 20% )";
		DIMENTION_TEXT [29] = "Skips 20 stages with a [%]% chance when killing the boss monster by one hit in 30 stages interval ( MAX 10% )";
	}
	
	
	// 마을 보물찿기 텍스트
	public static void Set_VILLAGE_NAME ()
	{
		// Writes 25 treasure names at indices 0 through 24. VILLAGE_NAME needs at least that many
		// slots, and this setter reads no other field.
		VILLAGE_NAME [0] = "따뜻한 우유";
		VILLAGE_NAME [1] = "빵 한조각";
		VILLAGE_NAME [2] = "열량 초코바";
		VILLAGE_NAME [3] = "날카로운 도끼";
		VILLAGE_NAME [4] = "랜턴";
		VILLAGE_NAME [5] = "피로회복 물약";
		VILLAGE_NAME [6] = "마법 호루라기";
		VILLAGE_NAME [7] = "마법의 알약";
		VILLAGE_NAME [8] = "몬스터 위치 추적기";
		VILLAGE_NAME [9] = "마법의 초코 케익";
		VILLAGE_NAME [10] = "요정족 말";
		VILLAGE_NAME [11] = "전설의 사냥꾼의 총";
		VILLAGE_NAME [12] = "요정족 티셔츠";
		VILLAGE_NAME [13] = "암흑의 망토";
		VILLAGE_NAME [14] = "마법사의 앵무새";
		VILLAGE_NAME [15] = "국왕의 축복";
		VILLAGE_NAME [16] = "예측의 여의주";
		VILLAGE_NAME [17] = "추억의 기타";
		VILLAGE_NAME [18] = "전설의 라이더";
		VILLAGE_NAME [19] = "마법의 날개";
		VILLAGE_NAME [20] = "혼돈의 카메라";
		VILLAGE_NAME [21] = "천사의 하프";
		VILLAGE_NAME [22] = "대마법사의 지팡이";
		VILLAGE_NAME [23] = "요술램프";
		VILLAGE_NAME [24] = "전설의 보물 지도";
	}
	
	
	
	
	/// <summary>
	/// English version of the village names, overwriting the same 25 slots. Whichever of the two
	/// village setters is called last decides the language.
	/// </summary>
	public static void Set_VILLAGE_NAME_EN ()
	{
		// Index order must mirror the Korean list so that each slot names the same treasure in
		// both languages.
		VILLAGE_NAME [0] = "Hot Milk";
		VILLAGE_NAME [1] = "A Piece of  Bread";
		VILLAGE_NAME [2] = "Energy Choco Bar";
		VILLAGE_NAME [3] = "Sharp Ax";
		VILLAGE_NAME [4] = "Lantern";
		VILLAGE_NAME [5] = "Recovery Potion";
		VILLAGE_NAME [6] = "Magical Whistle";
		VILLAGE_NAME [7] = "Magical pill";
		VILLAGE_NAME [8] = "Monster Tracker";
		VILLAGE_NAME [9] = "Magical Choco Cake";
		VILLAGE_NAME [10] = "Fairy Horse";
		VILLAGE_NAME [11] = "The Legendary Hunter's Gun";
		VILLAGE_NAME [12] = "Fairy T-shirt";
		VILLAGE_NAME [13] = "Cape of the Dark";
		VILLAGE_NAME [14] = "Wizard's Parrot";
		VILLAGE_NAME [15] = "The King's Blessings";
        VILLAGE_NAME[16] = "Mysterious Beads";
        VILLAGE_NAME[17] = "Precious Guitar";
		VILLAGE_NAME [18] = "Legendary Rider";
		VILLAGE_NAME [19] = "Magical Wings";
		VILLAGE_NAME [20] = "Chaotic Camera";
		VILLAGE_NAME [21] = "Half of the Angel";
		VILLAGE_NAME [22] = "Wand of the Great Wizard";
		VILLAGE_NAME [23] = "Magic Lamp";
		VILLAGE_NAME [24] = "Legendary Treasure Map";
	}
	
	// 보석이름
	public static void Set_NAME_JEWEL ()
	{
		// Nine jewel names, indices 0 through 8. NAME_JEWEL must hold at least nine slots.
		NAME_JEWEL [0] = "동물뼈";
		NAME_JEWEL [1] = "쓸만한 목재";
		NAME_JEWEL [2] = "단단한 돌맹이";
		NAME_JEWEL [3] = "요정족 나뭇잎";
		NAME_JEWEL [4] = "열정의 열매";
		NAME_JEWEL [5] = "늑대 송곳니";
		NAME_JEWEL [6] = "붉은 깃털";
		NAME_JEWEL [7] = "요정석";
		NAME_JEWEL [8] = "황금석";
	}
	
	
	
	
	/// <summary>
	/// Overwrites the same nine slots with English names. Like the village setters, it reads no
	/// other field, so it can run in any order relative to the emblem and dimension setters.
	/// </summary>
	public static void Set_NAME_JEWEL_EN ()
	{
		// Slot order matches the Korean jewel list, so an index refers to the same jewel in both
		// languages.
		NAME_JEWEL [0] = "Animal bone";
		NAME_JEWEL [1] = "Useful Wood";
		NAME_JEWEL [2] = "Hard Stone";
		NAME_JEWEL [3] = "Fairy Leaves";
		NAME_JEWEL [4] = "Fruit of passion";
        NAME_JEWEL[5] = "Wolf's Canine";
		NAME_JEWEL [6] = "Red Feather";
		NAME_JEWEL [7] = "Fairy stone";
		NAME_JEWEL [8] = "Golden Stone";
	}
}

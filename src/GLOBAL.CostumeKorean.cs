/*
 * Builds the Korean display strings for costume sets and wings by writing into static string
 * arrays of GLOBAL. It fills one base name per set, then one effect description per set for each
 * of five pieces (armor, helmet, shirt, pants, socks), then one description per wing. Many
 * descriptions are templates whose "[%]", "[%1]", "[%2]" or "[%7]" markers are filled at
 * assignment time from other GLOBAL members: EMBLE_UP_NAME, ACCESSORY_NAME, NAME_SOUL_NECKLACE,
 * WORD_MANAGER, the PS*_SORT values, GetSetName and GetStringGlobal. Those substitutions run once
 * per call, so those sources must hold their final text beforehand, and a later change to them
 * shows up here only after this method runs again.
 */
using UnityEngine;

public partial class GLOBAL  {

	/// <summary>
	/// Writes every entry in place and returns nothing. One index across SET_BASE_NAME and the five
	/// piece arrays refers to one set, 0 through 30, so each of those arrays needs at least 31
	/// slots and WING_TEXT at least 30. Otherwise the first out-of-range write throws
	/// IndexOutOfRangeException and leaves every later entry unset. Calling the method again
	/// overwrites the same slots with freshly built strings.
	/// </summary>
	public static void Set_SHIRT_NAME_TEXT()
	{
		// The "[%]" in each base name is not replaced in this method, so SET_BASE_NAME holds
		// templates rather than finished names. These entries are assigned before any GetSetName
		// call further down; if GetSetName reads this table, moving these lines below those calls
		// would change what those calls insert.
		SET_BASE_NAME[0]	 	=	"사냥꾼 [%]";
		SET_BASE_NAME[1]		=	"상인 [%]";
		SET_BASE_NAME[2] 		=   "악마 [%]";
		SET_BASE_NAME[3]		=   "황금 기사 [%]";
		SET_BASE_NAME[4]		=	"암살자 [%]";
		SET_BASE_NAME[5]		=	"조련사 [%]";
		SET_BASE_NAME[6]		=	"검투사 [%]";
		SET_BASE_NAME[7]		=	"황금 상인 [%]";
		SET_BASE_NAME[8]		=	"열정 [%]";
		SET_BASE_NAME[9]		=	"냉정 [%]";
		SET_BASE_NAME[10]		=	"흑마법사 [%]";
		SET_BASE_NAME[11]		=	"풍운 [%]";
		SET_BASE_NAME[12]		=	"불멸 [%]";
		SET_BASE_NAME[13]		=	"붉은 악마 [%]";
		SET_BASE_NAME[14]		=	"왕족 훈련용 [%]";
		SET_BASE_NAME[15]		=	"고수 [%]";
		SET_BASE_NAME[16]		=	"독거미 [%]";
		SET_BASE_NAME[17]		=	"왕눈이 [%]";
		SET_BASE_NAME[18]		=	"귀공자 [%]";
		SET_BASE_NAME[19]		=	"미래전사 [%]";
		SET_BASE_NAME[20]		=	"산타 [%]";
		SET_BASE_NAME[21]		=	"빛 기사단 [%]";
		SET_BASE_NAME[22]		=	"크루세이더 [%]";
		SET_BASE_NAME[23]		=	"천공 기사단장 [%]";
		SET_BASE_NAME[24]		=	"청룡 기사 [%]";
		SET_BASE_NAME[25]		=	"태양 전사 [%]";
		SET_BASE_NAME[26]		=	"해적왕 [%]";
		SET_BASE_NAME[27]		=	"로마단장 [%]";
		SET_BASE_NAME[28]		=	"로봇군단장 [%]";
		SET_BASE_NAME[29]		=	"귀족단장 [%]";
		SET_BASE_NAME[30]		=	"황금기사 [%]";


		// From here on, each block of five lines fills index n of ARMOR_TEXT, HELMET_TEXT,
		// SHIRT_TEXT, PANT_TEXT and SOCK_TEXT for set n. The percentages and counts are only text:
		// nothing in this method computes or applies them, so editing a number changes the
		// description alone.
		ARMOR_TEXT[0]   		=	"몬스터로 부터 일정확률로 재료를 2배 획득합니다.";
		HELMET_TEXT[0]   		=	"100스테이지 이하에서 재료 획득 확률이 2배 상승합니다.";
		SHIRT_TEXT[0]			=	"펫 한마리당 상점 수익이 10% 증가합니다.";
		PANT_TEXT[0]			=	"펫 한마리당 몬스터 수익이 10% 증가합니다.";
		SOCK_TEXT[0]			=	"펫 한마리당 재료 획득량이 10% 증가합니다.";

		ARMOR_TEXT[1]			=	"판매 중인 상점 물건 중 하나를 랜덤으로 즉시 판매합니다.";
		HELMET_TEXT[1]			=	"판매 중인 상점 물건 수익이 50% 상승합니다.";
		SHIRT_TEXT[1]			=	"기부 할 때 마다 상점 수익이 10%씩 증가합니다.";
		PANT_TEXT[1]			=	"기부 할 때 마다 몬스터 수익이 10%씩 증가합니다.";
		SOCK_TEXT[1]			=	"기부 할 때 마다 재료 획득량이 10%씩 증가합니다.";

		// Entries with no marker, like all five of set 2, are stored as plain literals with no
		// Replace call.
		ARMOR_TEXT[2]			=	"10번 공격 시 크리티컬 데미지 100%씩 상승 최대 누적 횟수만큼 누적 후 초기화 됩니다";
		HELMET_TEXT[2]			=	"모든 펫의 공격력이 100% 상승합니다.";
		SHIRT_TEXT[2]			=	"스테이지가 100 증가할때 마다 상점 수익이 10%증가하며 기부 시 초기화 됩니다";
		PANT_TEXT[2]			=   "스테이지가 100 증가할때 마다 몬스터 수익이 10%증가하며 기부 시 초기화 됩니다";
		SOCK_TEXT[2]			=	"스테이지가 100 증가할때 마다 재료 획득량이 10%증가하며 기부 시 초기화 됩니다";

		ARMOR_TEXT[3]			=	"스킬 사용 시 몬스터의 체력이 크게 감소합니다";
		HELMET_TEXT[3]			=	"스킬 사용 시 공격력이 200% 증가합니다.";
		// Shirt, pants and socks here take EMBLE_UP_NAME[11], [10] and [12] respectively, not
		// consecutive indices. The same shirt 11, pants 10, socks 12 mapping recurs in set 8, so
		// moving lines between pieces without keeping their indices would swap the inserted names.
		SHIRT_TEXT[3]			=	"착용 후 명예 상점 [%] 10,000 레벨마다 상점 수익 100%씩 증가".Replace("[%]",EMBLE_UP_NAME[11]);
		PANT_TEXT[3]			=	"착용 후 명예 상점 [%] 10,000 레벨마다 몬스터 수익 100%씩 증가".Replace("[%]",EMBLE_UP_NAME[10]);
		SOCK_TEXT[3]			=	"착용 후 명예 상점 [%] 10,000 레벨마다 재료 획득량 100%씩 증가".Replace("[%]",EMBLE_UP_NAME[12]);

		ARMOR_TEXT[4]			=	"크리티컬 시 일정 확률로 30배의 데미지가 들어갑니다.";
		HELMET_TEXT[4]			=	"짝수 스테이지에서 크리티컬 데미지가 200% 상승합니다.";
		// The accessory index is also non-sequential: the shirt uses ACCESSORY_NAME[5], the socks
		// [6] and the pants [7].
		SHIRT_TEXT[4]			=	"착용 후 5성 이상 [%] 능력치 100% 상승".Replace("[%]",ACCESSORY_NAME[5]);
		PANT_TEXT[4]			=	"착용 후 5성 이상 [%] 능력치 100% 상승".Replace("[%]",ACCESSORY_NAME[7]);
		SOCK_TEXT[4]			=	"착용 후 5성 이상 [%] 능력치 100% 상승".Replace("[%]",ACCESSORY_NAME[6]);

		ARMOR_TEXT[5]			=	"펫 스킬을 오픈 할 때 마다 공격력이 20% 증가합니다.";
		HELMET_TEXT[5]			=	"펫 스킬을 오픈 할 때 마다 크리티컬 데미지가 20% 증가합니다.";
		SHIRT_TEXT[5]			=	"착용 후 5성 이상 반지 제작 시 마다 상점 수익 100%씩 증가";
		PANT_TEXT[5]			=	"착용 후 5성 이상 반지 제작 시 마다 몬스터 수익 100%씩 증가";
		SOCK_TEXT[5]			=	"착용 후 5성 이상 반지 제작 시 마다 재료 획득량 100%씩 증가";

		ARMOR_TEXT[6]			=	"던전에서 공격력 300% 증가합니다.";
		HELMET_TEXT[6]			=	"던전에서 크리티컬 데미지가 300% 증가합니다.";
		SHIRT_TEXT[6]			=	"원킬로 처리한 몬스터 5마리당 상점 수익 10%씩 증가";
		PANT_TEXT[6]			=	"원킬로 처리한 몬스터 5마리당 몬스터 수익 10%씩 증가";
		SOCK_TEXT[6]			=	"원킬로 처리한 몬스터 5마리당 재료 획득량 10%씩 증가";

		ARMOR_TEXT[7]			=	"상점에서 각 물건 판매 완료 시 10% 확률로 10배의 수익을 가져옵니다.";
		HELMET_TEXT[7]			=	"몬스터 포획 시 20% 확률로 5배의 금액을 획득합니다.";
		SHIRT_TEXT[7]			=	"기부 시 10% 확률로 상점 수익 10% 증가. 스테이지가 높을 수록 성공 확률 증가";
		PANT_TEXT[7]			=	"기부 시 10% 확률로 몬스터 수익 10% 증가. 스테이지가 높을 수록 성공 확률 증가";
		SOCK_TEXT[7]			=	"기부 시 10% 확률로 재료 획득량 10% 증가. 스테이지가 높을 수록 성공 확률 증가";

		// Armor here inserts EMBLE_UP_NAME[11], while the set 9 armor inserts [10]. The helmets of
		// both sets insert [4]. String.Replace substitutes every occurrence of the marker, though
		// each template here holds just one.
		ARMOR_TEXT[8]			=	"착용 후 [%] 100 레벨 증가 시 상점 수익률이 10%씩 증가합니다 ( 최대 200% )".Replace("[%]",EMBLE_UP_NAME[11]);
		HELMET_TEXT[8]			=	"착용 후 [%] 1레벨 증가 시 기부 시 명예 획득량 10%씩 증가 ( 최대 50% )".Replace("[%]",EMBLE_UP_NAME[4]);
		SHIRT_TEXT[8]			=	"착용 후 [%] 레벨 증가 시 1% 확률로 상점 수익 10% 증가".Replace("[%]",EMBLE_UP_NAME[11]);
		PANT_TEXT[8]			=	"착용 후 [%] 레벨 증가 시 1% 확률로 몬스터 수익 10% 증가".Replace("[%]",EMBLE_UP_NAME[10]);
		SOCK_TEXT[8]			=	"착용 후 [%] 레벨 증가 시 1% 확률로 재료 획득량 10% 증가".Replace("[%]",EMBLE_UP_NAME[12]);

		ARMOR_TEXT[9]			=	"착용 후 [%] 100 레벨 마다 몬스터 골드량이 10%씩 증가합니다 ( 최대 200% )".Replace("[%]",EMBLE_UP_NAME[10]);
		HELMET_TEXT[9]			=	"착용 후 [%] 5레벨 이상부터 레벨 1마다 명예 획득량 10%씩 증가 ( 최대 50% )".Replace("[%]",EMBLE_UP_NAME[4]);
		SHIRT_TEXT[9]			=	"반지 조합 시 (반지등급*20)% 확률로 상점 수익 10% 증가";
		PANT_TEXT[9]			=	"반지 조합 시 (반지등급*20)% 확률로 몬스터 수익 10% 증가";
		SOCK_TEXT[9]			=	"반지 조합 시 (반지등급*20)% 확률로 재료 획득량 10% 증가";

		// Armor and helmet of set 10 insert ACCESSORY_NAME[1] and [0] respectively, the reverse of
		// their line order.
		ARMOR_TEXT[10]			=	"착용 후 4성 [%] 5개로 5성 조합 시 몬스터 골드량 100% 상승 ( 최대 300% )".Replace("[%]",ACCESSORY_NAME[1]);
		HELMET_TEXT[10]			=	"착용 후 4성 [%] 5개로 5성 조합 시 상점 수익 100% 상승 ( 최대 300% )".Replace("[%]",ACCESSORY_NAME[0]);
		SHIRT_TEXT[10]			=	"무기 레벨업 금화 20%감소 ( 구매한 셔츠 갯수가 10개 이상 시 50% 감소 )";
		PANT_TEXT[10]			=	"무기 레벨업 재료량 20%감소 ( 구매한 바지 갯수가 10개 이상 시 50% 감소 )";
		SOCK_TEXT[10]			=	"재료획득량 100%증가 ( 구매한 양말 갯수가 10개 이상 시 200% 증가 )";

		// From set 11 onward, most pieces insert a set's name through GetSetName, usually with the
		// set's own index, so the description can name the whole set. For example, ARMOR_TEXT[11]
		// calls GetSetName(11) for its "[%]".
		ARMOR_TEXT[11]			=	"검 구매 재료량 30% 감소 ( [%] 전부 구입 시 70% 감소 )".Replace("[%]",GetSetName(11));
		HELMET_TEXT[11]			=	"검 구매 가격 30% 감소 ( [%] 전부 구입 시 70% 감소 )".Replace("[%]",GetSetName(11));
		SHIRT_TEXT[11]			=	"상점 수익 100% 증가 ( [%] 전부 구입 시 300% 증가 )".Replace("[%]",GetSetName(11));
		PANT_TEXT[11]			=	"몬스터 수익 100% 증가 ( [%] 전부 구입 시 300% 증가 )".Replace("[%]",GetSetName(11));
		SOCK_TEXT[11]			=	"재료 획득량 100% 증가 ( [%] 전부 구입 시 300% 증가 )".Replace("[%]",GetSetName(11));


		// Sets 12, 13, 16, 18, 21, 23, 24 and 25 follow the same one-marker pattern, each passing
		// its own index to GetSetName.
		ARMOR_TEXT[12]			=	"검 구매 재료량 30% 감소 ( [%] 구매 시 50% )".Replace("[%]",GetSetName(12));
		HELMET_TEXT[12]			=	"검 구매 가격 30% 감소 ( [%] 구매 시 50% )".Replace("[%]",GetSetName(12));
		SHIRT_TEXT[12]			=	"상점 수익 10% 증가 ( [%] 구매 시 100% )".Replace("[%]",GetSetName(12));
		PANT_TEXT[12]			=	"몬스터 수익 10% 증가 ( [%] 구매 시 100% )".Replace("[%]",GetSetName(12));
		SOCK_TEXT[12]			=	"재료획득량 10% 증가 ( [%] 구매 시 100% ) ".Replace("[%]",GetSetName(12));

		ARMOR_TEXT[13]			=	"검 구매 재료량 50% 감소( [%] 구매 시 70% )".Replace("[%]",GetSetName(13));
		HELMET_TEXT[13]			=	"검 구매 가격 50% 감소\t( [%] 구매 시 70% )".Replace("[%]",GetSetName(13));
		SHIRT_TEXT[13]			=	"상점 수익 50% 증가 ( [%] 구매 시 200% )".Replace("[%]",GetSetName(13));
		PANT_TEXT[13]			=	"몬스터 수익 50% 증가 ( [%] 구매 시 200% )".Replace("[%]",GetSetName(13));
		SOCK_TEXT[13]			=	"재료획득량 50% 증가 ( [%] 구매 시 200% )".Replace("[%]",GetSetName(13));


		// Set 14 inserts WORD_MANAGER instead of a set name; the same word also fills "[%1]" in
		// sets 15 and 26.
		ARMOR_TEXT[14]			=	"검 구매 재료량 50% 감소 ( [%] 오픈 후 60% )".Replace("[%]", WORD_MANAGER);
		HELMET_TEXT[14]			=	"검 구매 가격 50% 감소\t( [%] 오픈 후 60% )".Replace("[%]", WORD_MANAGER);
		SHIRT_TEXT[14]			=	"상점 수익 100% 증가 ( [%] 오픈 후 120% )".Replace("[%]", WORD_MANAGER);
		PANT_TEXT[14]			=	"몬스터 수익 100% 증가 ( [%] 오픈 후 120% ) ".Replace("[%]", WORD_MANAGER);
		SOCK_TEXT[14]			=	"재료획득량 100% 증가 ( [%] 오픈 후 120% )".Replace("[%]", WORD_MANAGER);

		ARMOR_TEXT[15]			=	"검 구매 재료량 50% 감소 ( [%] 구매 시 80% 감소 )".Replace("[%]",GetSetName(15));
		HELMET_TEXT[15]			=	"검 구매 가격 50% 감소 ( [%] 구매 시 80% 감소 )".Replace("[%]",GetSetName(15));
		// Two-marker templates are filled by chained Replace calls, "[%1]" first and then "[%2]"
		// on the result. For SHIRT_TEXT[15], WORD_MANAGER goes in first and GetSetName(15) second.
		// If WORD_MANAGER itself contained "[%2]", the second call would also turn that text into
		// the set name.
		SHIRT_TEXT[15]			=	"상점 수익 50% [%1] 보유 시 300% 증가 ( [%2] 구매 시 200% 추가 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
		PANT_TEXT[15]			=	"몬스터 수익 50% [%1] 보유 시 300% 증가 ( [%2] 구매 시 200% 추가 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));
		SOCK_TEXT[15]			=	"재료획득량 50% [%1] 보유 시 300% 증가 ( [%2] 구매 시 200% 추가 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]", GetSetName(15));

		ARMOR_TEXT[16]			=	"깊은 숲 속에서 검 구매 재료량 10% 감소 ( [%] 구매 시 80% 감소 )".Replace("[%]",GetSetName(16));
		// This helmet text has no marker, so unlike the other four set 16 lines it makes no
		// GetSetName call.
		HELMET_TEXT[16]			=	"깊은 숲 속에서 검 구매 가격 80% 감소";
		SHIRT_TEXT[16]			=	"깊은 숲 속에서 상점 수익 30% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(16));
		PANT_TEXT[16]			=	"깊은 숲 속에서 몬스터 수익 30% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(16));
		SOCK_TEXT[16]			=	"깊은 숲 속에서 재료획득량 30% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(16));

		// Set 17 pieces are plain literals with no substitutions; sets 19, 20, 29 and 30 are built
		// the same way.
		ARMOR_TEXT[17]			=	"검 구매 재료량 20% 감소";
		HELMET_TEXT[17]			=	"검 구매 가격 20% 감소";
		SHIRT_TEXT[17]			=	"상점 수익 100% 증가";
		PANT_TEXT[17]			=	"몬스터 수익 100% 증가";
		SOCK_TEXT[17]			=	"재료획득량 100% 증가";

		ARMOR_TEXT[18]			=	"40검 이상 착용 시 검 구매 재료량 50% 감소";
		HELMET_TEXT[18]			=	"40검 이상 착용 시 검 구매 가격 50% 감소";
		SHIRT_TEXT[18]			=	"40검 이상 착용 시 상점 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(18));
		PANT_TEXT[18]			=	"40검 이상 착용 시 몬스터 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(18));
		SOCK_TEXT[18]			=	"40검 이상 착용 시 재료 획득량 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(18));

		// These two lines spell out the set 19 piece names inside the literal instead of building
		// them from SET_BASE_NAME, so a change to those base names does not reach this text.
		ARMOR_TEXT[19]			=	"검 구매 재료량 20% 감소 및 미래전사 셔츠. 미래전사 바지. 미래전사 양말 능력 각각 100% 상승";
		HELMET_TEXT[19]			=	"검 구매 가격 20% 감소 및 미래전사 셔츠. 미래전사 바지. 미래전사 양말 능력 각각 100% 상승";
		SHIRT_TEXT[19]			=	"착용한 3성 이상 반지 하나당 상점 수익 10% 증가 ( 갑옷 . 투구 구매 시 반지 하나당 최대 30% 증가 )";
		PANT_TEXT[19]			=	"착용한 3성 이상 반지 하나당 몬스터 수익 10% 증가 ( 갑옷 . 투구 구매 시 반지 하나당 최대 30% 증가 )";
		SOCK_TEXT[19]			=	"착용한 3성 이상 반지 하나당 재료 획득량 10% 증가 ( 갑옷 . 투구 구매 시 반지 하나당 최대 30% 증가 )";

		ARMOR_TEXT[20]			=	"검 구매 재료량 50% 감소 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";
		HELMET_TEXT[20]			=	"검 구매 가격 50% 감소 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";
		SHIRT_TEXT[20]			=	"상점 수익 300% 증가 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";
		PANT_TEXT[20]			=	"몬스터 수익 300% 증가 ( 구매 시 빨간 보석 10 루비 즉시 선물 지급 )";
		SOCK_TEXT[20]			=	"재료획득량 300% 증가 ( 구매 시 빨간 보석 10루비 즉시 선물 지급 )";

		ARMOR_TEXT[21]			=	"검 구매 재료량 80% 감소 ( [%] 구매 시 90% )".Replace("[%]",GetSetName(21));
		HELMET_TEXT[21]			=	"검 구매 가격 80% 감소 ( [%] 구매 시 90% )".Replace("[%]",GetSetName(21));
		SHIRT_TEXT[21]			=	"상점 수익 100% 증가 ( [%] 구매 시 300% )".Replace("[%]",GetSetName(21));
		PANT_TEXT[21]			=	"몬스터 수익 100% 증가 ( [%] 구매 시 300% )".Replace("[%]",GetSetName(21));
		SOCK_TEXT[21]			=	"재료획득량 100% 증가 ( [%] 구매 시 300% )".Replace("[%]",GetSetName(21));

		// Armor and helmet of set 22 use only the "[%2]" marker, so a single Replace call fills
		// them.
		ARMOR_TEXT[22]			=	"검 구매 재료량 50% 감소 ( [%2] 구매 시 70% )".Replace("[%2]",GetSetName(22));
		HELMET_TEXT[22]			=	"검 구매 가격 50% 감소 ( [%2] 구매 시 70% )".Replace("[%2]",GetSetName(22));
		// "[%1]" takes NAME_SOUL_NECKLACE[4], [5] and [6] for shirt, pants and socks respectively,
		// before "[%2]" takes GetSetName(22).
		SHIRT_TEXT[22]			=	"상점 수익 200% 증가 [%1] 100% 이상 시 20% 추가 증가 ( [%2] 구매 시 100% 추가 )".Replace("[%1]",NAME_SOUL_NECKLACE[4] ).Replace("[%2]",GetSetName(22));
		PANT_TEXT[22]			=	"몬스터 수익 200% 증가 [%1] 100% 이상 시 20% 추가 증가 ( [%2] 구매 시 100% 추가 )".Replace("[%1]",NAME_SOUL_NECKLACE[5] ).Replace("[%2]",GetSetName(22));
		SOCK_TEXT[22]			=	"재료획득량 200% 증가 [%1] 100% 이상 시 20% 추가 증가 ( [%2] 구매 시 100% 추가 )".Replace("[%1]",NAME_SOUL_NECKLACE[6] ).Replace("[%2]",GetSetName(22));

		ARMOR_TEXT[23]			=	"검 구매 재료량 40% 감소 ( [%] 구매 시 90% 감소 )".Replace("[%]",GetSetName(23));
		HELMET_TEXT[23]			=	"검 구매 가격 40% 감소 ( [%] 구매 시 90% 감소 )".Replace("[%]",GetSetName(23));
		SHIRT_TEXT[23]			=	"상점 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(23));
		PANT_TEXT[23]			=	"몬스터 수익 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(23));
		SOCK_TEXT[23]			=	"재료획득량 100% 증가 ( [%] 구매 시 300% 증가 )".Replace("[%]",GetSetName(23));

		// The Replace calls only insert the set name; the stacked reductions and larger bonuses
		// named in these strings are text, not values used here.
		ARMOR_TEXT[24]			=	"검 구매 재료량 90% 감소 ( [%] 구매 시 20% 감소 한번더 적용 )".Replace("[%]",GetSetName(24));
		HELMET_TEXT[24]			=	"검 구매 가격 90% 감소 ( [%] 구매 시 20% 감소 한번더 적용 )".Replace("[%]",GetSetName(24));
		SHIRT_TEXT[24]			=	"상점 수익 1000% 증가 ( [%] 구매 시 2000% 증가 )".Replace("[%]",GetSetName(24));
		PANT_TEXT[24]			=	"몬스터 수익 1000% 증가 ( [%] 구매 시 2000% 증가 )".Replace("[%]",GetSetName(24));
		SOCK_TEXT[24]			=	"재료획득량 1000% 증가 ( [%] 구매 시 2000% 증가 )".Replace("[%]",GetSetName(24));

		ARMOR_TEXT[25]			=	"공격력 50% 증가 ( [%] 구매 시 100% 증가 )".Replace("[%]",GetSetName(25));
		HELMET_TEXT[25]			=	"공격력 50% 증가 ( [%] 구매 시 100% 증가 )".Replace("[%]",GetSetName(25));
		SHIRT_TEXT[25]			=	"공격력 20% 증가 ( [%] 구매 시 50% 증가 )".Replace("[%]",GetSetName(25));
		PANT_TEXT[25]			=	"공격력 20% 증가 ( [%] 구매 시 50% 증가 )".Replace("[%]",GetSetName(25));
		SOCK_TEXT[25]			=	"공격력 20% 증가 ( [%] 구매 시 50% 증가 )".Replace("[%]",GetSetName(25));

		// All five set 26 pieces use the same pair, WORD_MANAGER for "[%1]" and GetSetName(26) for
		// "[%2]"; only the percentages differ between pieces.
		ARMOR_TEXT[26]			=	"[%1] 보유 시 명예 획득량 20% 증가 ( [%2] 구매 시 40% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]",GetSetName(26));
		HELMET_TEXT[26]			=	"[%1] 보유 시 명예 획득량 50% 증가 ( [%2] 구매 시 100% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]",GetSetName(26));
		SHIRT_TEXT[26]			=	"[%1] 보유 시 명예 획득량 10% 증가 ( [%2] 구매 시 20% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]",GetSetName(26));
		PANT_TEXT[26]			=	"[%1] 보유 시 명예 획득량 10% 증가 ( [%2] 구매 시 20% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]",GetSetName(26));
		SOCK_TEXT[26]			=	"[%1] 보유 시 명예 획득량 10% 증가 ( [%2] 구매 시 20% 증가 )".Replace("[%1]", WORD_MANAGER).Replace("[%2]",GetSetName(26));

		// Set 27 names two other sets rather than itself: "[%1]" becomes GetSetName(25) and "[%2]"
		// becomes GetSetName(26).
		ARMOR_TEXT[27]			=	"검 구매 재료량 10% 감소 ( [%1] . [%2] 보유 시 70% )".Replace("[%1]",GetSetName(25)).Replace("[%2]",GetSetName(26));
		HELMET_TEXT[27]			=	"검 구매 가격 10% 감소 ( [%1] . [%2] 보유 시 70% )".Replace("[%1]",GetSetName(25)).Replace("[%2]",GetSetName(26));
		SHIRT_TEXT[27]			=	"상점 수익 50% 증가 ( [%1] . [%2] 보유 시 300% )".Replace("[%1]",GetSetName(25)).Replace("[%2]",GetSetName(26));
		PANT_TEXT[27]			=	"몬스터 수익 50% 증가 ( [%1] . [%2] 보유 시 300% )".Replace("[%1]",GetSetName(25)).Replace("[%2]",GetSetName(26));
		SOCK_TEXT[27]			=	"재료획득량 50% 증가 ( [%1] . [%2] 보유 시 300% )".Replace("[%1]",GetSetName(25)).Replace("[%2]",GetSetName(26));

		// Each set 28 line calls GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) separately, so
		// each string gets whatever that lookup returns at its own call.
		ARMOR_TEXT[28]			=	"검 구매 재료량 90% ( [%] 10000개 이상 보유 시 20% 추가 감소 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
		HELMET_TEXT[28]			=	"검 구매 가격 90% ( [%] 10000개 이상 보유 시 20% 추가 감소 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
		SHIRT_TEXT[28]			=	"상점 수익 1000% 증가 ( [%] 10000개 이상 보유 시 2000% 증가 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
		PANT_TEXT[28]			=	"몬스터 수익 1000% 증가 ( [%] 10000개 이상 보유 시 2000% 증가 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
		SOCK_TEXT[28]			=	"재료획득량 1000% 증가 ( [%] 10000개 이상 보유 시 2000% 증가 )".Replace("[%]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));

		// Sets 29 and 30 need no lookups at all; their conditions are written directly into the
		// literals.
		ARMOR_TEXT[29]			=	"검 구매 재료량 90% 감소 ( 축복 1개 이상 사용 시 50% 추가 감소 )";
		HELMET_TEXT[29]			=	"검 구매 가격 90% 감소 ( 축복 1개 이상 사용 시 50% 추가 감소 )";
		SHIRT_TEXT[29]			=	"상점 수익 500% 증가 ( 축복 1개 이상 사용 시 1000% 증가 )";
		PANT_TEXT[29]			=	"몬스터 수익 500% 증가 ( 축복 1개 이상 사용 시 1000% 증가 )";
		SOCK_TEXT[29]			=	"재료획득량 500% 증가 ( 축복 1개 이상 사용 시 1000% 증가 )";

		ARMOR_TEXT[30]			=	"검 구매 재료량 90% 감소 ( 날개 5개 이상 보유 시 50% 추가 감소 )";
		HELMET_TEXT[30]			=	"검 구매 가격 90% 감소 ( 날개 5개 이상 보유 시 50% 추가 감소 )";
		SHIRT_TEXT[30]			=	"상점 수익 500% 증가 ( 날개 5개 이상 보유 시 1000% 증가 )";
		PANT_TEXT[30]			=	"몬스터 수익 500% 증가 ( 날개 5개 이상 보유 시 1000% 증가 )";
		SOCK_TEXT[30]			=	"재료획득량 500% 증가 ( 날개 5개 이상 보유 시 1000% 증가 )";

		// Wing descriptions are indexed separately from the sets, 0 through 29, with no per-piece
		// split: each index holds one string.
		WING_TEXT[0]			=	"던전 티켓 최대 보유 개수 1증가 ( 레벨업 +1 )";
		WING_TEXT[1]			=	"500층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[2]			=	"1000층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		// Wings 3 to 6 fill "[%7]" with EMBLE_UP_NAME[0] through [3] in order, one index per wing.
		WING_TEXT[3]			=	"[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[0]);
		WING_TEXT[4]			=	"[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[1]);
		WING_TEXT[5]			=	"[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[2]);
		WING_TEXT[6]			=	"[%7] 능력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", EMBLE_UP_NAME[3]);
		WING_TEXT[7]			=	"1500층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[8]			=	"2000층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		// Wings 9 to 12 fill "[%7]" from PS1_SORT, PS2_SORT, PS3_SORT and PS5_SORT in that order,
		// so wing 12 takes PS5_SORT.
		WING_TEXT[9]			=	"모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS1_SORT);
		WING_TEXT[10]			=	"모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS2_SORT);
		WING_TEXT[11]			=	"모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS3_SORT);
		WING_TEXT[12]			=	"모든 [%7] 펫 6단계 이하 스킬 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )".Replace("[%7]", PS5_SORT);
		// Wing 13 inserts the same GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1) lookup that set
		// 28 uses.
		WING_TEXT[13]			=	"[%7] 1회 최대치 +20 증가 ( 레벨업 시 +10 증가 )".Replace("[%7]", GetStringGlobal(GLOBAL.TAG.KNIGHT_SOUL_TEXT_1));
		WING_TEXT[14]			=	"2500층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[15]			=	"3000층 이상 환생 시 획득 명예량 50% 증가 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		
		// Wings 16 to 29 are plain literals whose per-level step and level-10 total are written by
		// hand. Wings 16, 18 and 20 state +50% per level and 1000% at level 10, while the others
		// state +10% and 300%. Changing the step in one of these strings does not update its
		// stated total.
		WING_TEXT[16]			=   "상점 수익 100% 증가 ( 레벨업 시 +50% 증가 , LV.10 완성 시 1000% )";
		WING_TEXT[17]			=	"짝수 스테이지 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[18]			=	"몬스터 골드 100% 증가 ( 레벨업 시 +50% 증가 , LV.10 완성 시 1000% )";
		WING_TEXT[19]			=	"홀수 스테이지 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[20]			=	"몬스터 재료 100% 증가 ( 레벨업 시 +50% 증가 , LV.10 완성 시 1000% )";
		WING_TEXT[21]			=	"80검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[22]			=	"81검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[23]			=	"82검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[24]			=	"83검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[25]			=	"84검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[26]			=	"85검 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[27]			=	"3000층 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[28]			=	"3500층 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
		WING_TEXT[29]			=	"4000층 이상 공격력 50% 상승 ( 레벨업 시 +10% 증가 , LV.10 완성 시 300% )";
	}


}

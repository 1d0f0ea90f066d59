/*
 * Maps each TAG value to its Korean display text through one static switch in the partial GLOBAL
 * class. Most cases return a fixed literal. A few build their text at call time by splicing other
 * GLOBAL members or DEF_Balancing_SoulMode.GradeColor results in with string.Replace, and two
 * choose between texts by Application.platform. Many strings carry bracketed hex color tags closed
 * by [-], or placeholder tokens such as [%], [R] and [ID] that this method leaves for the caller
 * to fill. A tag with no case here goes on to ALREADY_WORD, so a case listed here wins over
 * whatever that method would return.
 */
using UnityEngine;
public partial class GLOBAL
{
	/// <summary>
	/// Returns the text for nTag. Nothing is cached: the Replace-built and platform-dependent cases
	/// are evaluated again on every call, so they reflect the members and platform values at that
	/// moment.
	/// </summary>
	public static string GetString (TAG nTag)
	{
		// Each case section ends in its own return, so control never falls from one case into the
		// next. C# rejects a case section that could fall through, so a new tag needs its own
		// return. A tag matching no case leaves the switch and reaches the ALREADY_WORD call at
		// the end.
		switch (nTag) {
		// The switch does not depend on the order of its cases. Grouping by prefix (TITLE_, WORD_,
		// TEXT_, SETTING_ and so on) is only by position in the source.
		case TAG.TITLE_JEWEL_BAG:			return "재료 가방";
		case TAG.TITLE_JEWEL_BAG_UPGRADE:	return "가방 확장";
		case TAG.TITLE_AUTO_TARGET:			return "목표 선택";
		// Every TITLE_ case returns a plain literal with no tokens or markup, so these can be
		// edited without touching any caller-side substitution.
		case TAG.TITLE_PET_INFO:			return "펫 정보";
		case TAG.TITLE_PET_SELL:			return "획득 포인트";
		case TAG.TITLE_RESULT:				return "결과";
		case TAG.TITLE_SETTING:				return "설정";
		case TAG.TITLE_MISSION:				return "할일";
		case TAG.TITLE_MANAGER:				return "매니저를 찾습니다";
		case TAG.TITLE_FATHER:				return "아버지를 찾습니다";
		case TAG.TITLE_PRESS:				return "아무곳이나 터치하세요";
		case TAG.TITLE_GIFT_BOX:			return "선물함";

		// Several distinct tags return the same literal: WORD_CHANGE and WORD_EXCHANGE both return
		// 교환. They are separate entries, so editing one leaves the other unchanged.
		case TAG.WORD_BUY_FINISH:			return "구매완료";
		case TAG.WORD_BUY_NOW:				return "즉시구매";
		case TAG.WORD_TAGET:				return "목표";
		case TAG.WORD_AUTO_JEWL:			return "자동 교환 중";
		case TAG.WORD_AUTO_JEWL_STOP:		return "자동 교환 정지";
		case TAG.WORD_CHANGE:				return "교환";
		case TAG.WORD_BUY:					return "구매";
		case TAG.WORD_SEARCH:				return "탐색";
		case TAG.WORD_OK:					return "확인";
		case TAG.WORD_YES:					return "예";
		case TAG.WORD_NO:					return "아니오";
		case TAG.WORD_BAG:					return "가방";
		case TAG.WORD_STONE:				return "차원석";
		case TAG.WORD_INFO:					return "자세히";
		// Returns only the label text; any time value shown next to it must be produced elsewhere.
		case TAG.WORD_NEXT_TIME:			return "다음 갱신 시간";
		case TAG.WORD_WAIT:					return "대기";
		case TAG.WORD_SELL:					return "판매";
		case TAG.WORD_ENTER:				return "참여";
		case TAG.WORD_REINFORCE:			return "강화";
		case TAG.WORD_SUPER_REINFORCE:		return "차원 강화";
		case TAG.WORD_SUPER_ENTER:			return "차원 입장";
		case TAG.WORD_SAVE:					return "보관";
		case TAG.WORD_LEVELUP:				return "레벨업";
		case TAG.WORD_SUPERUP:				return "초월";
		case TAG.WORD_COUNT:				return "보유갯수";
		case TAG.WORD_EXP_COUNT:			return "증가 경험치";
		case TAG.WORD_AUTO_LEVELUP:			return "자동 레벨업";
		case TAG.WORD_AUTOSELL:				return "자동판매";
		case TAG.WORD_SHOPBUILD:			return "상점건설";
		case TAG.WORD_REBIRTH:				return "명예환생";
		case TAG.WORD_SET:					return "착용";
		case TAG.WORD_EMBLE_POINT:			return "명예 포인트";
		case TAG.WORD_SET_OFF:				return "해제";
		case TAG.WORD_EMBLERING:			return "명예 반지";
	case TAG.WORD_SLOT_ENCHANT:			return "슬롯 강화";
		case TAG.WORD_MAKE_RING:			return	"조합";
		case TAG.WORD_GET_RING:				return	"반지 획득";
		case TAG.WORD_EXCHANGE:				return	"교환";
		// The four WORD_TAP_SHOP_ tags each map to one fixed tab label.
		case TAG.WORD_TAP_SHOP_CASH:		return "보석";
		case TAG.WORD_TAP_SHOP_COIN:		return "코인";
		case TAG.WORD_TAP_SHOP_FREE:		return "무료";
		case TAG.WORD_TAP_SHOP_EVENT:		return "이벤트";

		// The text for WORD_NOW does not follow from its tag name; callers get exactly this
		// literal.
		case TAG.WORD_NOW:					return "응원하기";
		case TAG.WORD_LATER:				return "나중에";
		case TAG.WORD_SHOP_POINT:			return "행운포인트";
		case TAG.WORD_GET_GIFT:				return "선물 받기";

		// The numbers in these tag names are not used by the code. Each case returns fixed
		// wording, and nothing here computes text from those numbers.
		case TAG.WORD_PACKAGE_29900:			return "행운의 선물 세트";
		case TAG.WORD_PACKAGE_109900_SOUL:		return "축복 받은 선물 세트";
		case TAG.WORD_PACKAGE_109900_RUBY:		return "특별한 선물 세트";
		case TAG.WORD_PACKAGE_DAY_TITLE:		return "평생받자";
		case TAG.WORD_PACKAGE_DAY_TEXT:			return "매일 보석 보너스";

		// Bonus figures such as (+5%) or (+50%) are part of the literal text. If an actual bonus
		// changes elsewhere, the label here must be edited to match.
		case TAG.WORD_SHOP_1000:			return "보석 몇개";
		case TAG.WORD_SHOP_5000:			return "보석 한 움큼(+5%)";
		case TAG.WORD_SHOP_10000:			return "보석 주머니 (+10%)";
		case TAG.WORD_SHOP_29900:			return "보석 꾸러미(+20%)";
		case TAG.WORD_SHOP_109000:			return "보석 상자(+50%)";

		case TAG.WORD_SHOP_29900_SOUL:		return "필수 패키지";
		case TAG.WORD_SHOP_109900_SOUL1:	return "럭셔리 패키지 1";
		case TAG.WORD_SHOP_109900_SOUL2:	return "럭셔리 패키지 2";
		case TAG.WORD_SHOP_29900_RUBY:		return "루비 필수 패키지";
		case TAG.WORD_SHOP_109900_RUBY:		return "루비 럭셔리 패키지";

		case TAG.WORD_SHOP_COIN_1:			return "코인 주머니";
		case TAG.WORD_SHOP_COIN_2:			return "코인 바구니";
		case TAG.WORD_SHOP_KEY_1:			return "황금 열쇠 꾸러미";
		case TAG.WORD_SHOP_KEY_2:			return "황금 열쇠";

		// The WORD_SHOP_FREE_ labels are plain literals with no tokens.
		case TAG.WORD_SHOP_FREE_CASH:		return "무료 보석";
		case TAG.WORD_SHOP_CHECK_FREE:		return "보상 확인";

		case TAG.WORD_SHOP_FREE_JEWEL:		return "무료 재료";
		case TAG.WORD_SHOP_FREE_COIN:		return "무료 코인";
		case TAG.WORD_SHOP_FREE_KEY:		return "무료 열쇠";

		case TAG.WORD_SHOP_SHOW_VIDEO:		return "동영상 보기";
		// The multipliers in WORD_2TIMES and WORD_10TIMES are literal text, not formatted from
		// numeric values.
		case TAG.WORD_2TIMES:				return "2배";
		case TAG.WORD_10TIMES:				return "10배";

		case TAG.WORD_DIMENTION:			return "차원의 돌";
		// The [%] token stays in the returned text. This method does not substitute it, so the
		// caller must replace it before display.
		case TAG.WORD_DIMENTION_RESET:		return "[%] 포함";

		// The four WORD_DUNGEON_ labels are indexed only by their tag names; nothing here relates
		// them to numeric dungeon ids.
		case TAG.WORD_DUNGEON_1:			return "기억의 던전";
		case TAG.WORD_DUNGEON_2:			return "무한 던전";
		case TAG.WORD_DUNGEON_3:			return "보스 던전";
		case TAG.WORD_DUNGEON_4:			return "영혼 던전";

		case TAG.WORD_NACKLACE:				return "목걸이";

		case TAG.WORD_STAGE:				return "스테이지";
		case TAG.WORD_PET:					return "펫";
		case TAG.WORD_COSTUME:				return "코스튬";
		case TAG.WORD_RANKING_BONUS:		return "랭킹 보너스";
		case TAG.WORD_TOTAL:				return "총합";
		case TAG.WORD_ANCIENT_EMBLE:		return "고대의 유물";
		case TAG.WORD_DUNGEON_REFRESH:		return "초기화";
		case TAG.WORD_AUTO_DUNGEON:			return "자동입장";
		case TAG.WORD_REWARD:				return "보상";

		// The normal and PvP dungeon labels are plain literals.
		case TAG.WORD_DUNGEON_NORMAL:		return "일반던전";
		case TAG.WORD_DUNGEON_PVP:			return "콜로세움";

		// The 300 in this label is fixed wording, not read from any threshold value.
		case TAG.WORD_LOCK_DUNGEON2:		return "300 스테이지 이상";
		// Unlike WORD_DIMENTION_RESET, this case fills [%] itself with WORD_MANAGER at the moment
		// of the call, so the caller receives finished text.
		case TAG.WORD_LOCK_DUNGEON3:		return "[%]가 필요합니다.".Replace("[%]", WORD_MANAGER);
		case TAG.WORD_FREE_10MIN:			return "10분 무료";
		case TAG.WORD_BANK_BEFORE:			return "시작 스테이지";
		case TAG.WORD_BANK_ING:				return "진행 스테이지";
		case TAG.WORD_BANK_NOW:				return "현재 스테이지";
		// Returns an empty string directly, which also keeps this tag from reaching ALREADY_WORD
		// at the bottom of the method.
		case TAG.WORD_DUNGEON_REWARD_GET: return string.Empty;

		case TAG.WORD_NECKLESS_UP:			return "목걸이 강화";
		case TAG.WORD_RING_MAKE:			return "반지 조합";
		// Each of these three strings opens with a color tag, and no closing [-] follows it
		// anywhere in the string.
		case TAG.WORD_FREE_1:				return "[AAFB12FF]무료 1";
		case TAG.WORD_FREE_2:				return "[AAFB12FF]무료 2";
		case TAG.WORD_FREE_3:				return "[AAFB12FF]무료 3";
		case TAG.WORD_MISSION_NEW_1:		return "매니저 찾기";
		case TAG.WORD_MISSION_NEW_2:		return "랭킹 16레벨 달성하기";

		// WORD_RELICE_TITLE returns the same literal as WORD_ANCIENT_EMBLE. The two tags are still
		// edited independently.
		case TAG.WORD_RELICE_TITLE:			return "고대의 유물";
		case TAG.WORD_RELICE_GRADE1:		return "고대 기사의 유물";
		case TAG.WORD_RELICE_GRADE2:		return "고대 마왕의 유물";
		case TAG.WORD_RELICE_GRADE3:		return "고대 전사의 유물";
		case TAG.WORD_RELICE_TIP:		return "* 유물의 기능은 중복되어 적용되며 해당 스테이지를 클리어하면 구매 하실 수 있습니다.";
		case TAG.WORD_UPGRADE:				return "승급";

		// Plain label. Any rate value shown beside it comes from elsewhere.
		case TAG.WORD_SUCCESS_RATE:			return "성공확률";

		case TAG.WORD_SHOP:					return "상점";
		case TAG.WORD_SOUL_WEAPON_INVEN:	return "장비관리";
		case TAG.WORD_SOUL_FIGHT:			return "대결하기";
		case TAG.WORD_RETRY:				return "한번더";
		case TAG.WORD_SOUL_SHOP_DEFENSE:	return "방어구 10개";
		case TAG.WORD_SOUL_SHOP_SWORD:		return "무기 10개";
		// Builds a grade-range label. First [%1] is replaced by the GradeColor(0) result followed
		// by WORD_GRADE_1, then [%2] by the GradeColor(2) result followed by WORD_GRADE_3. The
		// literal [-] written after [%1] ends up right after the first grade name, so the result
		// reads colored grade, [-], a tilde, then the second colored grade.
		case TAG.WORD_SOUL_SHOP_MIN:		return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(0) + WORD_GRADE_1).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(2) + WORD_GRADE_3);
		// Same pattern as WORD_SOUL_SHOP_MIN, using GradeColor indices 1 and 4 with WORD_GRADE_2
		// and WORD_GRADE_5. The two cases differ only in which grades they place at each end of
		// the range.
		case TAG.WORD_SOUL_SHOP_MAX:		return "[%1][-] ~ [%2]".Replace("[%1]", DEF_Balancing_SoulMode.GradeColor(1) + WORD_GRADE_2).Replace("[%2]", DEF_Balancing_SoulMode.GradeColor(4) + WORD_GRADE_5);

		case TAG.WORD_REWARD_CHANGE	:		return "보상변경";

		case TAG.WORD_ROBIN					: return "로빈 키우기";
		case TAG.WORD_VELMEBEX_NEWGAME		: return "노바게임즈의 새로운 게임";
		case TAG.WORD_DOWNLOAD				: return "다운받기";
		// The literal is split across two source lines and joined with +. Both parts are
		// constants, so the result is one compile-time string. The \n sequences put each numbered
		// condition on its own line.
		case TAG.TEXT_AUTO_STOP:			return "[ff0000]다음 상황에서 자동 교환이 정지 됩니다.[-]" +
				"\n1.한번에 획득하는 재료량이 가방보다 클 경우\n2.현재 제작하는 검이 최고 레벨일 경우";

		case TAG.TEXT_AUTO_TIP:				return "[ffaa00]가방 레벨 13부터는[ffffff] 자동 교환이 지속 적용됩니다.";

		// From here on, TEXT_ cases return longer sentences, often with \n line breaks that are
		// part of the text.
		case TAG.TEXT_BAG_UPGRADE:			return "가방 크기를 확장 합니다";
		case TAG.TEXT_AUTO_TARGET:			return "교환 될 최종 재료를 선택합니다";
		case TAG.TEXT_BAG_CONFIRM:			return "가방을 확장합니다.";
		case TAG.TEXT_SLOT_OPEN:			return "슬롯을 추가 할까요?";
		case TAG.TEXT_PET_SELL:				return "펫을 판매하여 명예 포인트를 획득합니다";
		case TAG.TEXT_PET_SAVE:				return "보관된 펫은 언제든 전투에 다시 참여할 수 있습니다.";
		// The \n inside the sentence forces a line break at that point in the displayed text.
		case TAG.TEXT_PET_SUPER_ENTER:		return "차원 레벨이 최대가 되면 \n차원의 펫으로 진화합니다.";
		case TAG.TEXT_PET_SUPER_ENTER_TIP:	return "차원 입장 후부터 차원 레벨업이 가능합니다.";
		case TAG.TEXT_PET_SUPER_LEVELUP:	return "[ffdd00]차원의 스킬로 초월 시 능력 2배 상승합니다";
		case TAG.TEXT_PET_SUPER_EXP:		return "사용할 차원석을 선택하세요";
		case TAG.TEXT_PET_SUPER_CHANGE:		return "차원의 펫으로 초월할 경우 모든 스킬의 능력이 2배 증가합니다.";
		case TAG.TEXT_BUY:					return "구매하시겠습니까?";
		case TAG.TEXT_CASH_SEARCH:			return "[ffdd00][즉시 탐색][-]\n탐색을 시작합니다.";
		case TAG.TEXT_PET_SAVE_5STAR:		return "5성 이상의 펫이 존재합니다.\n탐색을 진행 할까요?";
		case TAG.TEXT_PET_INFO_TIP:			return "명예 포인트를 사용하여 강화 레벨을 올릴 수 있습니다.";
		case TAG.TEXT_NEED_DUNGEON:			return "[ffdd00]던전 오픈[-]후에 \n사용이 가능합니다.";
		case TAG.TEXT_NEED_RANKING_POTION:	return "[ffdd00]정령의 물약[-]레벨이 부족합니다. \n(랭킹 샵에서 구매 가능 )";
		case TAG.TEXT_WEAPON_AUTO:			return "조건을 만족한 장비는 자동으로 제작합니다.\n\n[ff0000](최고 검 제작은 제외)[-]";
		case TAG.TEXT_TOUCHSCREEN:			return "터치하세요";
		case TAG.TEXT_SHOP_TIP1:			return "상점 수익이 증가하면\n몬스터에서 획득하는 금액도 증가합니다";
		case TAG.TEXT_SHOP_TIP2:			return "LV.25 전설의 지도 오픈 후 \n몬스터 수익을 중심으로 공략합니다.";

		// The \n breaks in these ring and emblem texts are fixed, so any rewording needs its line
		// breaks rechecked.
		case TAG.TEXT_EMBLE_LIST1:			return "명예 환생을 통해 \n명예 포인트를 획득합니다.";
		case TAG.TEXT_EMBLE_LIST2:			return "금화 획득량. 공격력 . 명예획득량을\n증가시키는 반지를 착용합니다.";
		case TAG.TEXT_EXCHANGE_RING:		return "선택한 반지를 다른\n능력의 반지로 교환 합니다.\n\n(현재 능력 이외의 반지로 변경)";
		case TAG.TEXT_RING_OFF:				return "보석 사용 없이 반지를\n해제 할 수 있습니다.";
		case TAG.TEXT_RING_DOUBLE:			return "해당 슬롯에 장착한 반지의\n능력이 2배로 상승합니다.";
		case TAG.TEXT_RING_BAG:				return "현재 가방 (1.2.3 중 하나 ) 의 반지 능력만 적용 됩니다";
		case TAG.TEXT_RING_ALL_SET:			return "LV.2이상 슬롯에 장착된 모든 반지";
		case TAG.TEXT_6STAR_TIP:			return "*6성 반지는 교환을 통하여 다른 기능으로 변경 할 수 있습니다";
		// Two sentences, the second wrapped in a color tag; the literal five and the word random
		// are wording only.
		case TAG.TEXT_RING_MAKE_TIP:		return "같은 등급 반지 5개를 조합하여 상위 등급 반지를 만들 수 있습니다.\n[ffaa00](조합 시 상위 등급 반지의 능력은 랜덤으로 부여됩니다. )";
		case TAG.TEXT_RING_BAG_TIP:			return "모든 슬롯 강화 레벨이 2이상 부터 사용이 가능합니다";
		case TAG.TEXT_IAP_VIP:				return "상품 구매 시마다 행운 포인트가 누적됩니다";
		case TAG.TEXT_IAP_FREE:				return "10회 마다 무료 보석 갯수가 1씩 증가\n(최대 시 지속 30보석 획득 가능)";
		// [%] is left for the caller, as in the other cases without Replace. The stage counts in
		// the text are fixed wording, not values read from game data.
		case TAG.TEXT_RESET_DIMENTION:		return "[%] : 2000스테이지 이상에서 획득 가능 [FF69F5FF]( 10스테이지 간격 10개씩 증가 )";
		case TAG.TEXT_RESET_TEXT1:			return "가지고 있는 모든 금화.장비를 기부하고 명예 상점을 이용할 수 있는 명예 포인트를 획득합니다. 명예 상점에 있는 강력한 마법 서적들로 더욱더 강하고 빠르게 영웅을 성장 시킬 수 있습니다.";
		case TAG.TEXT_RESET_TEXT2:			return "[FFD800]보석.명예 상점.펫 강화.악세사리 유지";
		case TAG.TEXT_RESET_TEXT3:			return "[ffcc00]스테이지 100[-]클리어 후 환생이 가능합니다.";
		case TAG.TEXT_FINAL_CONFIRM:		return "계속 하시겠습니까?";
		case TAG.TEXT_DUNGEON_AUTO:			return "티켓 소진 시 까지 자동으로 입장합니다.";
		// Fills [%] from WORD_SOUL_SWORD at call time. The 35 after it is part of the literal.
		case TAG.TEXT_SOUL_LOCK_LEVEL:		return "최고 [%] 레벨 35".Replace("[%]",WORD_SOUL_SWORD);
		case TAG.TEXT_WAIT:					return "잠시만 기다려 주세요";
		case TAG.TEXT_GIFT_EMPTY:			return "도착한 선물이 없습니다.";
		case TAG.TEXT_BUY_DUNGEON_TICKET:	return "던전 티켓을 구매 합니다";
		// The run of \n sequences is part of the text and sets the vertical gap between its two
		// sentences. Removing any of them changes the layout of the message.
		case TAG.TEXT_NEEDID_DUNGEON:		return "입장하기 위해서는[ffdd00]랭킹 ID[-]가 필요합니다.\n\n\n\n\n\n\n\n\n필드 화면에서 좌측에 위 아이콘을 터치하여 랭킹 ID를 생성 하시면 됩니다.";
		case TAG.TEXT_SHOP_AUTO:			return "자동으로 레벨업을 진행 합니다";
		case TAG.TEXT_DIMENTION_ITEM_EMPTY:	return "[D94AFDFF]차원의 보석[-]을 사용하여 아이템을 획득 할 수 있습니다.";
		case TAG.TEXT_DIMENTION_ITEM_MAX:	return "최고 레벨의 아이템 입니다.";

		// SETTING_WORD_COUPON_INPUT and TEXT_INPUT_COUPON return identical literals through
		// separate cases.
		case TAG.SETTING_WORD_COUPON_INPUT:		return "쿠폰 번호를 입력하세요";
		// Chooses a label by Application.platform. An iPhone build or the macOS editor gets the
		// one-line text. Every other platform, including Android and the Windows editor, gets the
		// text with a second line. The check runs on every call.
		case TAG.SETTING_WORD_FACEBOOK:			return (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor) ? "페이스북" : "페이스북\n(쿠폰)";
		case TAG.SETTING_WORD_CAFE:				return "공식카페\n(전략)";
		case TAG.SETTING_WORD_MAIL:				return "메일보내기";
		case TAG.SETTING_WORD_DATA_MOVE:		return "데이터 이동";
		case TAG.SETTING_WORD_DATA_GET:			return "데이터 적용";
		case TAG.SETTING_WORD_RANKING:			return "랭킹";
		case TAG.SETTING_WORD_MISSION:			return "업적";
		case TAG.SETTING_WORD_RAW:				return "이용약관";
		case TAG.SETTING_WORD_STAR:				return "평가";
		case TAG.SETTING_WORD_BUGCHECK:			return "공유하기";
		case TAG.SETTING_WORD_SOUND:			return "사운드";
		case TAG.SETTING_WORD_RECOVERY:			return "데이터 복구";
		case TAG.SETTING_WORD_RECOVERY_ID:		return "복구 아이디";
		case TAG.SETTING_WORD_GET_COUPON:		return "쿠폰 받으러 가기";
		case TAG.SETTING_WORD_RECOVERY_NEEDID:	return "랭킹 아이디 ( 대소문자 구분 )";
		case TAG.SETTING_WORD_FIRST_LOGIN_ID:	return "처음 로그인 아이디";
		case TAG.SETTING_WORD_RECOVERY_SEND:	return "복구신청";
		case TAG.SETTING_WORD_RECOVERY_FINISH:	return "복구완료";
		case TAG.SETTING_CLOUD_LOAD:			return "데이터 적용을 위해 서버에 등록한 데이터를 가져옵니다.";
		// Long single-line literal; any wrapping on screen is left to whatever displays it.
		case TAG.SETTING_CLOUD_SAVE:			return "다른 기기로 데이터를 이동하기 위해 저장 데이터를 서버에 등록합니다. (서버에 안전히 등록된 후 현재 기기의 데이터는 초기화 됩니다)";
		case TAG.SETTING_MENU_RESTORE:			return "구매 복구";
		// The BANK_ cases are plain literals. BANK_LEVEL_UP adds a colored second line through \n.
		case TAG.BANK_TITLE:					return "시공의 틈";
		case TAG.BANK_MAX:						return "최대 공격 횟수";
		case TAG.BANK_OFFLINE_TEXT1:			return "오프라인중 획득한 코인";
		case TAG.BANK_OFFLINE_TEXT2:			return "게임을 떠나있는 동안 진행한 상황입니다";
		case TAG.BANK_OFFLINE_TEXT3:			return "오프라인 시 자동 공격";
		case TAG.BANK_OFFLINE_TEXT4:			return "게임을 끄고 있는 동안 레벨에 따른 공격 속도로 몬스터를 공격합니다 ( 최대 공격 횟수를 초과 시 공격을 멈춥니다 )";
		case TAG.BANK_LEVEL_UP:					return "은행의 레벨이 상승 하였습니다.\n[E9CA2AFF](보관량 10배 증가)";
		case TAG.BANK_OFFLINE_TITLE1:			return "진행한 스테이지";
		case TAG.BANK_OFFLINE_TITLE2:			return "몬스터에서 획득한 골드";
		case TAG.BANK_OFFLINE_TITLE3:			return "상점에서 획득한 골드";
		case TAG.BANK_OFFLINE_TITLE4:			return "획득한 목표 재료";
		case TAG.BANK_LOCK:						return "2번의 환생 후 부터 사용이 가능합니다";
		// Replaces [%] with WORD_MANAGER at call time, the same way WORD_LOCK_DUNGEON3 does.
		case TAG.MANAGER_MISSION_TITLE:			return "[%]를 찾고 싶다면...".Replace("[%]",WORD_MANAGER);
		case TAG.MANAGER_MISSION_1:				return "명예 환생 10회 하기";
		case TAG.MANAGER_MISSION_2:				return "500 스테이지 돌파";
		case TAG.MANAGER_MISSION_3:				return "LV.40검 만들기";
		case TAG.MANAGER_FATHER_TITLE:			return "아버지를 찾아서";
		case TAG.MANAGER_FATHER_TEXT:			return "[00FF4BFF]보스 던전에 나오는 보스를 물리쳐야 합니다[-]\n\n아직까지 보스를 잡을 수 있는 방법은 알려지지 않았습니다.수 천년 전 보스 던전을 봉쇄 시켰던 전설의 기사의 알수 없는 흔적만이 존재합니다.[ffdd00]\n\n80 . 5 . 14 . 펫";
		case TAG.NACKLACE_WORD_UP:				return "흡수";
		case TAG.NACKLACE_TIP:					return "각 조각은 영혼 던전에서 획득 할 수 있습니다.";
		case TAG.TREASURE_TITLE:				return "보물상자";
		case TAG.TREASURE_REMOVE:				return "선택한 상자를 버립니다.";
		// The 10 in this alert is literal text, not read from the treasure capacity.
		case TAG.TREASURE_ALERT:				return "상자 최대 보관 개수가 10개 이상부터 사용이 가능합니다";
		case TAG.TREASURE_MAX:					return "상자 최대 보관 갯수";
		case TAG.TREASURE_VIDEO:				return "동영상을 보고 상자를 오픈합니다.";
		case TAG.TREASURE_WORD_REMOVE:			return "삭제";
		// Differs from TEXT_GIFT_EMPTY only by the final period; the two tags are separate
		// entries.
		case TAG.TREASUER_EMPTY:				return "도착한 선물이 없습니다";
		case TAG.NETWORK_REFRESH:				return "[ffffff]랭킹 정보를 업데이트 합니다.\n( 다시 시도해 주세요 )";
		case TAG.MONTH_SMALL:					return "행복한 25일";
		case TAG.MONTH_BIG:						return "특별한 25일";
		case TAG.MONTH_TEXT1:					return "구매 시 바로 지급\n[FF6E11EE](축복 스킬 조건 없이 바로 적용)";
		case TAG.MONTH_TEXT2:					return "매일 [ffdd00]25일간[-] 지급";
		case TAG.MONTH_BUY:						return "구매하기";
		case TAG.MONTH_TIP1:					return "매일 25일간 지급 보석 안내";
		case TAG.MONTH_TIP2:					return "1.[ffdd00]특별한 25일은 구매 할 때마다 레벨이 올라가며 [5DFF00FF]추가 해택이 10%씩 늘어납니다.[-][-](최대 21레벨)\n\n2.해당 팝업을 통해서 매일 보석 획득이 가능하며 접속하지 않은 날은 보석을 획득 할 수 없습니다.";
		case TAG.MONTH_25DAY:					return "+25일";
		case TAG.MONTH_1DAY:					return "+1일";
		case TAG.MONTH_7DAY:					return "+7일";
		// Contains both a [%] token and a literal % sign. A caller replacing [%] with 10 gets +10%
		// followed by the word for bonus, with the color tag closed by [-] just before that word.
		case TAG.MONTH_BONUS:					return "[5DFF00FF]+[%]%[-] 보너스";
		case TAG.MONTH_DAY:						return "[%]일";

		// The \n in both ranking point labels splits each into two lines.
		case TAG.RANKING_POINT_ROYAL:			return "최고 레벨\n랭킹 포인트";
		case TAG.RANKING_POINT:					return "일반 레벨\n랭킹 포인트";
		case TAG.RANKING_POINT_SHOP:			return "랭킹 상점";
		case TAG.RANKING_ID:					return "아이디";
		case TAG.RANKING_STAGE:					return "스테이지";
		case TAG.RANKING_REWARD:				return "획득보상";
		case TAG.RANKING_TIME:					return "남은 시간";
		case TAG.RANKING_TITLE:					return "랭킹";
		case TAG.RANKING_GRADE:					return "등급 상세";

		// RANKING_ALERT_CHEAT further down returns the same literal as ALERT_RANKING_CHEAT; both
		// must be edited to change the wording everywhere.
		case TAG.RANKING_FINISH:				return "랭킹전이 종료 되었습니다.";
		case TAG.RANKING_NEED_REBIRTH:			return "환생 후 새로운 랭킹전에 참여하실 수 있습니다.";
		case TAG.RANKING_YET_BONUS:				return "최고 레벨에서만 보물 획득이 가능합니다.";
		case TAG.RANKING_NEED_MAXLEVEL:			return "랭킹 포인트는 16 레벨 이상에서 획득이 가능합니다.";
		// Same shape as MONTH_BONUS: replacing [%] with 5 yields the list of sources followed by
		// +5%.
		case TAG.RANKING_BUFF_GOLD:				return "상점,몬스터,재료 +[%]%";
		case TAG.RANKING_BUFF_EMBLE:			return "명예 +[%]% 획득";
		case TAG.RANKING_ALERT_CHEAT:			return "치트 사용 유저로 등록되어 게임을 종료합니다.";
		case TAG.RANKING_MAKE_ID:				return "랭킹전에 참여 할 아이디를 입력하세요";
		case TAG.RANKING_INPUT_ID:				return "이곳에 입력하세요";
		// The ID rules stated in this text (letters and digits, at least three characters) are
		// wording only; this method enforces nothing.
		case TAG.RANKING_MAKE_ID_TIP:			return "아이디는 변경이 불가능 합니다.\n[FFCD00FF]\n신중히 선택하셔야 해요\n\n[ff0000]\nID는 영어 대.소문자 / 숫자로만 만들 수 있습니다.\n( 3 글자 이상 )";
		case TAG.RANKING_ALREADY_ID_TIP:		return "[ff0000]( 해당 폰으로 등록된 아이디 )[-]\n해당 아이디로 설정 > 복구 신청시 데이터 복구가 가능합니다.";
		case TAG.RANKING_ALREADY_ID:			return "현재 폰으로 등록된 랭킹 아이디가 있습니다.";
		case TAG.RANKING_EXIST_ID_TIP:			return "존재하는 ID 입니다.";
		case TAG.RANKING_SERVER_CHECKTIME:		return "현재 서버 점검 중입니다\n조금만 기다려 주세요";
		case TAG.RANKING_POINT_LESS:			return "포인트가 부족합니다.";
		case TAG.RANKING_STAGE_BOUNCE:			return "[%]스테이지 이상";
		case TAG.RANKING_REWARD_EMPTY:			return "보상 없음";
		case TAG.RANKING_REWARD_TIP:			return "TIP. [48FF00FF]보석 보상은[ffdd00] 선물함에서 확인하실 수 있습니다";
		// [%] stands for the used count. The 3 after the slash is literal, so a different maximum
		// would need an edit here.
		case TAG.RANKING_RING_COUNT_TEXT:		return "[랭킹샵]이동반지 사용 횟수 ( [%] / 3 )";
		case TAG.RANKING_16LEVEL_TIP:			return "LV.16에서는 [ff0000]최고 스테이지[-]보다 [ffdd00]이번 스테이지[-]가 10이상 높아야 보석 보상을 받을 수 있습니다 ( 랭킹 포인트는 획득 가능 )";
		// [%] is filled by the caller. The color tag and its [-] cover only the label before it.
		case TAG.RANKING_BEST_STAGE:			return "[ff0000]최고 스테이지 :[-] [%]";
		case TAG.RANKING_TODAY_STAGE:			return "[ffdd00]이번 스테이지 :[-] [%]";
		// Begins and ends with \n, so surrounding layout depends on those leading and trailing
		// breaks.
		case TAG.RANKING_WAIT_RESULT:			return "\n[FFFFFF]최종 등록 점수\n\n\n[FF0000]( 최대 10분의 시간이 소모 됩니다 )\n";
		case TAG.RANKING_WAIT_RESULT_ALERT:		return "현재 최종 결과 집계 중입니다.";
		case TAG.RANKING_WORD:					return "랭킹";
		case TAG.RANKING_WORD_READY:			return "준비중";
		case TAG.RANKING_WORD_FINISH:			return "종료";
		case TAG.RANKING_WORD_WAIT:				return "진행중";
		case TAG.RANKING_WORD_REWARD:			return "확인";
		case TAG.SHARE_TEXT_1:					return "명예 기사에 입문하신 것 축하 드려요 ^^";
		case TAG.SHARE_TEXT_2:					return "이건 축하 선물입니다";
		case TAG.SHARE_TEXT_3:					return "선물";
		case TAG.SHARE_TEXT_4:					return "좋은 게임으로 보답하겠습니다 ^^";
		case TAG.RATE_TEXT_1:					return "게임 즐겁게 하고 계신가요?";
		case TAG.RATE_TEXT_2:					return "부족한게 많지만 열심히 업데이트 하겠습니다. 꾸준히 함께 해주세요 ^^ 부족하지만 감사의 선물도 준비하였답니다.";
		case TAG.RATE_TEXT_3:					return "감사합니다. 앞으로도 꾸준히 업데이트 하겠습니다.작은 선물하나 드릴께요 ^^";
		case TAG.RATE_TEXT_4:					return "열심히 업데이트하며 운영 하겠습니다~ 멋진 응원의 한말씀 부탁드려요 ~";
		case TAG.KNIGHT_SOUL_TEXT_1:			return "전사의 혼";
		case TAG.KNIGHT_SOUL_TEXT_0:			return "매니저 오픈 후 500 스테이지 이상에서 몬스터를 10대 이상 타격 시 일정 확률로 획득이 가능하며 [ffdd00]스테이지가 증가 할 수록 획득 할 확률이 크게 증가합니다.[-]";
		case TAG.KNIGHT_SOUL_TIP:				return "1회 최대 제한 횟수는 환생시 초기화 됩니다.";
		case TAG.KNIGHT_SOUL_TIP_TEXT:			return "1회 최대 횟수";

		// Each package text is a colored name closed by [-], then a \n and the description.
		case TAG.TEXT_SKILL_PACKAGE_1:			return "[FB00FFFF]스타터 스킬[-]\n모든 스킬이 6시간 충전됩니다.";
		case TAG.TEXT_SKILL_PACKAGE_2:			return "[87FF00FF]축복받은 스킬[-]\n모든 스킬이 30일 충전됩니다.";
		case TAG.TEXT_MANAGER_PACKAGE_TITLE:	return "매니저의 선물";
		case TAG.TEXT_MANAGER_PACKAGE_TEXT:		return "고수들의 필수 아이템!!";
		case TAG.TEXT_MANAGER_PACKAGE_ALERT:	return "해당 상품은 단 한번만 구매가 가능합니다";

		// The three-character minimum in this hint is text only.
		case TAG.TEXT_INPUT_RAININGID:			return "[ 3자 이상 입력하세요 ]";
		case TAG.TEXT_INPUT_COUPON:				return "쿠폰 번호를 입력하세요";

		// 복구
		case TAG.TEXT_RECOVERY_IOS_FINISH:		return "구매 복원 완료";
		case TAG.TEXT_RECOVERY_IOS_EMPTY:		return "복원할 내역이 없습니다";
		// Android gets the first text and every other platform gets the second. Unlike
		// SETTING_WORD_FACEBOOK, any editor, on any desktop OS, falls into the non-Android branch.
		case TAG.TEXT_FIRST_LOADDATA:			return (Application.platform == RuntimePlatform.Android) ?  "로그인한 구글 아이디로 이동 등록된 데이터가 있습니다. 등록된 데이터를 불러올까요?" : "로그인한 게임센터 아이디로 이동 등록된 데이터가 있습니다. 등록된 데이터를 불러올까요?";

		case TAG.TEXT_FIRST_TERM				: return "이용 약관에 동의 합니다";

		// The TEXT_UPDATE_POP_ cases are parts of one message, each returned separately; the
		// caller assembles them.
		case TAG.TEXT_UPDATE_POP_1				: return "[ff0000][ 긴급 필수 업데이트 요청 ][-]";
		case TAG.TEXT_UPDATE_POP_2				: return "현재 버전";
		case TAG.TEXT_UPDATE_POP_3				: return "최신 버전";
		// One long literal whose dashed rules, blank lines and numbered steps all come from its
		// embedded \n sequences and color tags.
		case TAG.TEXT_UPDATE_POP_4				: return "---------------------------------------------\n[ffdd00]마켓에 최신 버전이 안보이는 것은 게임과 상관 없음으로[-]\n[ff0000]절대 게임을 삭제하시면 안됩니다.[-]\n---------------------------------------------\n\n\n\n업데이트 된 최신 버전이 마켓에\n노출되기 까지는 다소 시간이 필요합니다.\n\n혹 지속적으로 업데이트 버튼이 안보일 경우\n[ffdd00][ 1.스마트폰 설정 > 2.어플리케이션관리 > \n3.GooglePlay Store > 4.캐쉬 삭제][-]\n를 진행하시면 조금더 빠르게 확인 하실 수 있습니다.\n\n\n\n---------------------------------------------";
		case TAG.TEXT_UPDATE_POP_5				: return "업데이트";


		//ending
		case TAG.TEXT_ENDING_TITLE				: return "이야기 속으로";
		case TAG.TEXT_ENDING_TEXT1				: return "믿기 어렵겠지만 ... \n사실 나는 [ffaa00]왕.자.다";
		case TAG.TEXT_ENDING_TEXT2				: return "우리 왕국을 제외한 모든 주변 왕국은 이미 몬스터의 침략으로 무너진지 오래였다";
		case TAG.TEXT_ENDING_TEXT3				: return "아버지의 강인함으로 버티고는 있었지만 우리 왕국도 끝내 무너지고 말았다.\n[ffaa00]나의 장비가 깨진 그날 ....";
		case TAG.TEXT_ENDING_TEXT4				: return "아버지에게 남은 마지막 희망이었던 [ffaa00]나를 강한 기사[-]로 만들어 달라는 부탁을 매니저에게 했던 것이다.";
		case TAG.TEXT_ENDING_TEXT5				: return "아버지의 부탁은 한가지 였다.";
		case TAG.TEXT_ENDING_TEXT6				: return "훌륭한 기사로 성장해 반드시 찾아와 달라고 .. [ffaa00] 반드시 ..";
		case TAG.TEXT_ENDING_MANAGER			: return "매니저가 게임에 참여합니다";
		case TAG.TEXT_SOUL_UPGRADE_TIP			: return "진화를 하기 위해서는 동일 등급의 최대 레벨인 +10 강화 장비가 필요합니다.";
		case TAG.TEXT_SOUL_POWERUP_TIP			: return "강화종류는 일반 강화와 축복 강화가 있습니다.";
		case TAG.TEXT_SOUL_PVP_TIP				: return "콜로세움에서는 전사들의 [ffdd00]공격력이 10배[-]로 증가하며 [ff0000]크리티컬 시 방어력을 무시합니다";
		// The level threshold in this tip is literal wording, not read from a setting.
		case TAG.TEXT_SETTING_EMBLE_STEP_TIP	: return "LV.100000 이상인 명예 아이템들만 선택한 단위로 레벨업이 됩니다.";
		case TAG.TEXT_SOUL_DUNGEON_AUTO			: return "영혼 조각을 모두 소진 할 때까지 던전에 계속 입장합니다.";
		case TAG.TEXT_SOUL_DUNGEON_AUTO_POP		: return "[ffdd00]이어서 전투를 진행합니다\n잠시만 기다려 주세요";
		case TAG.TEXT_VIDEO_VIP					: return "무료 보석 . 재료 . 스킬 등\n동영상 시청 없이 보상을 바로 획득합니다";
		case TAG.TEXT_HONOR_GET_CONDITION		: return "500층 이상 부터 획득이 가능합니다";
		// [%] is left for the caller to fill, as in MONTH_DAY.
		case TAG.TEXT_GET						: return "[%] 획득";
		case TAG.TEXT_PVP_FIRST_TEXT			: return "영혼 장비를 장착한 다른 유저와 함께 대결을 하여 승리 시[ffdd00] 영혼조각을 획득 할 수 있습니다.";
		case TAG.TEXT_PVP_CASH_START			: return "대결을 시작합니다.";
		case TAG.TEXT_PVP_REFRESH				: return "다시 탐색 합니다.";
		case TAG.TEXT_PVP_SEARCH				: return "탐색 중";
		case TAG.TEXT_GET_RESET_EMBLE_STAGE		: return "500층 이상 부터 획득이 가능합니다";
		// Differs from TEXT_EXCHANGE_RING only by spaces inside the parentheses.
		case TAG.TEXT_RING_CHANGE				: return "선택한 반지를 다른\n능력의 반지로 교환 합니다.\n\n( 현재 능력 이외의 반지로 변경 )";
		case TAG.TEXT_TITLE_EVENTPACKAGE_1		: return "딱 한번 !!";
		case TAG.TEXT_TITLE_EVENTPACKAGE_2		: return "한달에 단 한번 !!";
		case TAG.TEXT_TIP_EVENTPACKAGE_1		: return "해당 상품은 단한번만 구매가 가능합니다."; 
		case TAG.TEXT_TIP_EVENTPACKAGE_2		: return "해당 상품은 한달에 단 한번만 구매가 가능합니다."; 
		case TAG.TEXT_TIP_NOBAG_COSTUNE			: return "해당 장비 보관함이 없어 이전 장비 기능 해제 후 구매 한 장비 기능이 적용 됩니다"; 

		// The three WORD_SHOP_MONTH_ labels share one wording pattern but are separate literals.
		case TAG.WORD_SHOP_MONTH_CASH			: return "한달에 딱 한번!! 대박 보석"; 
		case TAG.WORD_SHOP_MONTH_SOUL			: return "한달에 딱 한번!! 대박 영혼석"; 
		case TAG.WORD_SHOP_MONTH_RUBY			: return "한달에 딱 한번!! 대박 루비"; 
		case TAG.WORD_PET_SKILL_OPEN			: return "스킬오픈"; 
		case TAG.WORD_EMPTY						: return "비어있음"; 
		case TAG.WORD_MAKE						: return "제작하기"; 
		case TAG.WORD_NEED						: return "제작재료"; 
		case TAG.WORD_6HOURS					: return "6시간"; 
		case TAG.WORD_BLESS						: return "축복"; 
		case TAG.WORD_PACKAGE_DAY_SOUL			: return "매일 영혼석 보너스"; 
		case TAG.WORD_PACKAGE_DAY_RUBY			: return "매일 루비 보너스";
		case TAG.WORD_GET						: return "받기";

		case TAG.WORD_PRICE_REFRESH				: return "매월 1일\n초기화";
		// Each sale label puts the old price in a colored first line, closed by [-], and the sale
		// price on the second line. All amounts are fixed text.
		case TAG.WORD_PRICE_SALE_33000			: return "[FFED00FF]109,900원[-]\n33,000원";
		case TAG.WORD_PRICE_SALE_29900			: return "[FFED00FF]109,900원[-]\n29,900원";
		case TAG.WORD_PRICE_SALE_109900			: return "[FFED00FF]220,000원[-]\n109,900원";
		// Prices are literal won amounts with thousands separators. They are not formatted from
		// numbers or read from a store, so a price change needs an edit here.
		case TAG.WORD_PRICE_1000					: return "1,000원";
		case TAG.WORD_PRICE_4900					: return "4,900원";
		case TAG.WORD_PRICE_9900					: return "9,900원";
		case TAG.WORD_PRICE_29900					: return "29,900원";
		case TAG.WORD_PRICE_109900				: return "109,900원";
		case TAG.WORD_PRICE_3000				: return "3,000원";


		// Short single-word labels; WORD_AUTO is the one with an embedded \n.
		case TAG.WORD_TALK_ME					: return "나";
		case TAG.WORD_SKILL						: return "스킬";
		case TAG.WORD_GET_JEWEL					: return "재료 획득";
		case TAG.WORD_START						: return "시작";
		case TAG.WORD_AGREE						: return "동의";
		case TAG.WORD_VIDEO_VIP					: return "평생 무료 동영상";
		case TAG.WORD_HONOR_EMBLE				: return "명예 엠블럼";
		case TAG.WORD_AUTO						: return "오프라인\n자동전투";
		case TAG.WORD_SAFEMODE					: return "안전모드";
		// The ALERT_ cases return finished text with no placeholders.
		case TAG.ALERT_NEED_IAP_LEVEL			: return "행운 게이지 LV.5 이후부터\n구매가 가능합니다.";
		case TAG.ALERT_IOS_RESTORE				: return "게임 데이터 관련 문의는 메일로 부탁드립니다";
		case TAG.ALERT_BAG_FULL					: return "가방이 가득 찼습니다.";
		case TAG.ALERT_TREASURE_FULL			: return "보관함이 가득 찼습니다.\n상자를 버릴까요?";
		case TAG.ALERT_GAME_OFF					: return "게임을 종료 하시겠습니까?";
		case TAG.ALERT_LOCK						: return "5초 안에 모든 X 표시를 누르면 잠금이 해제 됩니다.";
		// The trailing \t is part of the returned text.
		case TAG.ALERT_LOCK_TITLE				: return "잠 김 모 드\t";
		case TAG.ALERT_RECOVERY_IOS				: return "[ffdd00][게임 데이터 복구 신청][-]\n\n현재 화면 스크린 샷을 메일로 보내주시면 복구 후 바로 메일드리도록 하겠습니다.";
		case TAG.ALERT_CHEAT_1					: return "[ff0000][게임 종료][ffdd00]\n\n데이터 위변조가 감지 되어 게임을 종료시킵니다.[-]\n\n[00aaaa]게임 내 모든 데이터들에 대하여 모든 데이터에 대하여\n위변조 여부를 감지 하는 기능이 탑재 되어 있습니다. \n\n[ff0000]데이터 위변조가 한번 더 감지 될 경우[ffdd00]\n영구히 게임 접속이 차단[-]됨을 알려드립니다[-]\n\n[ffffff]문의 : support@mail.example";
		case TAG.ALERT_RANKING_CHEAT			: return "치트 사용 유저로 등록되어 게임을 종료합니다.";
		case TAG.ALERT_YET_DUNGEON				: return "아직 던전에 입장할 수 없습니다.";
		case TAG.ALERT_GAME_OFF_BANK			: return "오프라인 중에도 스테이지가 진행합니다";
		case TAG.ALERT_CANCEL_VIDEO				: return "동영상이 취소되었습니다.\n( 동영상 스킵시 보상이 주어지지 않습니다 )";

		// The STORY_ texts are returned one tag at a time; their order as a sequence is decided by
		// callers.
		case TAG.STORY_1						: return "이 이야기가 시작된 그날은 ..";
		case TAG.STORY_2						: return "매우 매우 매우 매우 평화로운 날이었다 ...";
		case TAG.STORY_HERO						: return "나 .. 주인공";
		case TAG.STORY_MANAGER					: return "문제의 매니저";
		case TAG.STORY_TEXT_1					: return "이 녀석 도망가 봤자 ..\n\n넌 잡히면 아주 !!";
		case TAG.STORY_TEXT_2					: return "그런데 .. 하루 .. 이틀 .. 한달 ...";
		case TAG.STORY_TEXT_3					: return "그 녀석은 어디에도 보이지 않았다.";
		case TAG.STORY_TEXT_4					: return "그렇게 벌써 1년 ... ";
		case TAG.STORY_TEXT_5					: return "이제는 짐도 내가 들고 . ";
		case TAG.STORY_TEXT_6					: return "세수도 내가 하고 ..";
		case TAG.STORY_TEXT_7					: return "심지어 .. 혼잣말도 한다";
		case TAG.STORY_TEXT_8					: return "매니저가 너무 너무 그립니다.";
		case TAG.STORY_TEXT_9					: return "그렇게 쓸쓸이 사냥을 하던\n\n어느날이었다 ... ";

		// The EVENT_WORD_ numbers only distinguish tags; nothing here relates them to each other.
		case TAG.EVENT_WORD_1					: return "이벤트 선물";
		case TAG.EVENT_WORD_2					: return "기존유저 선물 바로 받기";
		case TAG.EVENT_WORD_3					: return "[ffdd00]첫번째[-] 선물";
		case TAG.EVENT_WORD_4					: return "[ffdd00]두번째[-] 선물";
		case TAG.EVENT_WORD_5					: return "[ffdd00]세번째[-] 선물";
		case TAG.EVENT_WORD_6					: return "환생\n[ffdd00]100STAGE";
		case TAG.EVENT_WORD_7					: return "한번더\n[ffdd00]100STAGE";
		case TAG.EVENT_WORD_8					: return "100,000만원 상당의 아이템 획득 가능";
		case TAG.EVENT_WORD_9					: return "일반 버전을 이미 플레이 하고 있을 경우\n일반 버전 [ffdd00]랭킹전 아이디 ( 대소문자 구분 )[-]를 입력하시면\n추가 미션 수행 없이 이벤트 선물을 받으실 수 있습니다 ^^";
		case TAG.EVENT_WORD_10					: return "이벤트 선물을 받을 랭킹 아이디를 입력하세요";
		case TAG.EVENT_WORD_11					: return "랭킹 아이디 ( 대소문자 구분 )";
		// [R] is a different token from [%], and this method leaves it in place for the caller.
		case TAG.EVENT_WORD_12					: return "현재 플레이 하고있는 [ffdd00][R][-]로\n이벤트 선물이 발송 되었습니다\n[ffffff22]주기적으로 이벤트 버전이 설치되어\n있는 유저분 중 추첨을 통하여\n깜짝 선물을 발송합니다";
		case TAG.EVENT_WORD_13					: return "이미 이벤트에 참여한 아이디 입니다.";
		case TAG.EVENT_WORD_14					: return "존재하지 않는 ID 입니다.";
		case TAG.EVENT_WORD_15					: return "데이터 이동 완료";
		case TAG.EVENT_WORD_16					: return "일반 버전 설치 후 실행 시\n자동으로 이동된 데이터가 로드 됩니다";
		case TAG.EVENT_WORD_17					: return "일반 버전\n[ffdd00]설치하기";
		case TAG.EVENT_WORD_18					: return "이벤트 종료";
		case TAG.EVENT_WORD_19					: return "일반 버전으로 데이터가 이동 됩니다\n\n1. 일반 버전을 설치합니다\n2. 일반 버전을 실행합니다\n\n[FF0000]설치한 일반 버전 실행 시\n현재 데이터가 자동으로 로드 됩니다.";
		case TAG.EVENT_WORD_20					: return "[ff0000]만약에 일반 버전에서 데이터 로드가 자동으로 되지 않으시면\n\n[ffdd00]일반 버전 실행 후 설정 팝업에 들어가셔서\n[데이터 적용] 버튼을 누르시면 된답니다.";
		case TAG.EVENT_WORD_21					: return "[ffdd00]RANKING ID[-]\n\n\n\n\n\n\n[9DFF00FF]위 렝킹아이디로 선물이 요청 되었습니다.\n[ff00ff]아래 남은 시간 완료 시 최종 승인이 완료되며\n선물받기 버튼을 터치하셔서 수령하실 수 있습니다.";
		case TAG.EVENT_WORD_22					: return "게임 삭제시 요청이 취소됩니다.";

		// [ID] is another token left unreplaced here.
		case TAG.EVENT_BONUS_NORMAL_USER_SEND	: return "[1EFF00FF][ID][-]로 선물이 발송 되었습니다";
		case TAG.EVENT_BONUS_VIDEO_TEST			: return "동영상 시청 시 위 아이디로 [ffdd00]추가 선물[-]이 발송됩니다.\n[ffdd00]( 다음 이벤트 시 동영상 보너스 보상 횟수가 초기화됩니다. )";
		case TAG.EVENT_BONUS_VIDEO_MAX_TIP		: return "동영상 보너스는 다음 이벤트 시 횟수가\n초기화되어 다시 참여하실 수 있습니다. ^^";
		case TAG.EVENT_COMPLETE					: return "[ff0000]해당 이벤트 버전은 참여가 완료 되었습니다[-]\n[ffdd00](각 이벤트 버전은 1회만 참여 가능하며 완료된\n이벤트 버전에서는 추가 보너스만 획득 가능합니다)";
		}
		// Reached only for a tag that matched no case above; whatever ALREADY_WORD returns for it
		// becomes this method's result.
		return ALREADY_WORD (nTag);
	}
}

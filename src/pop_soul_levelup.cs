/*
 * Runs the soul-weapon level-up popup: one target card gets experience from other cards of the
 * same weapon type, and the popup previews the result. Init must run first, because it finds the
 * UI nodes and clones the list and slot icons. Open then sets the target, and Refresh reloads its
 * data from DEF.SoulWeaponList. Clicking a list item once highlights it and clicking it again adds
 * it to m_UsedCardList. Each change adds to or removes from m_Exp and m_CaseNeedCount, then
 * redraws the slot row and the predicted values. OnClick_LevelUP writes the new level and leftover
 * exp to the target, deletes the used cards, saves, and shows the result popup.
 */
using UnityEngine;
using System.Text;

public class pop_soul_levelup : MonoBehaviour {
	public pop_soul_weapon_result m_POPResult;

	private pop_soul_list m_POPList;

	private DEF.SoulWeapon m_Weapon;			// 어떤 카드와 강화를 할지의 타입
	private int m_ListIndex;					// 어떤 카드와 강화를 할지의 인덱스.

	private int m_Plus;
	private int m_Level;						// 현재 카드 레벨
	private int m_Grade;
	private int m_Exp;							// 카드 EXP
	private int m_LevelExpBounce;				// 한 레벨당 필요한 경험치
	private int m_LevelMax;						// 이 카드가 가질 수 있는 최대 레벨.

	private int m_CaseNeedCount;				// 성장시 필요한 물약 개수

	private long m_NextValue;					// 성장후 수치는?
	private long m_NextValue_2_1;				// 성장후 수치는?
	private long m_NextValue_2_2;				// 성장후 수치는?

	private long m_MainValue;					// 현재 수치는?
	private long m_MainValue2_1;				// 현재 수치는?
	private long m_MainValue2_2;				// 현재 수치는?

	private int m_SelectedIcon;					// 사용할 피스 카드 아이콘 인덱스

	private int m_UseCardCount;					// 사용할 카드 개수
	/// <summary>
	/// Holds the list indices of the cards chosen as material, with -1 for an empty slot. Adding
	/// fills the first free slot and undo clears the last used one, so the used slots stay packed
	/// from index 0.
	/// </summary>
	private int[] m_UsedCardList = new int[30];	// 사용할 카드 리스트

	private UISprite m_UIIcon;					// 상단 아이콘
	private UILabel m_UIPlus;					// 상단 아이콘 플러스
	private UILabel m_UILevel;					// 상단 아이콘 레벨
	private UILabel m_UIName;					// 우측 무기 이름
	private UILabel m_UISetCount;				// 우측 셋트 갯수
	private UILabel m_UIMaxLevel;				// 무기 MAX 레벨

	private UIScrollView m_UIScroll;			// 무기 카드 리스트
	private UIGrid m_UIGrid;					// 무기 카드 리스트
	private StringBuilder m_TempStr = new StringBuilder();			// 기본 텍스트
	private Vector3 m_TempVec = new Vector3();						// 기본 벡터
	/// <summary>
	/// Pre-built list rows. Row i always shows card i of the weapon list, so cards past index 99
	/// never appear in the list.
	/// </summary>
	private scroll_item_soulweapon_levelup[] m_UIScrollIcon = new scroll_item_soulweapon_levelup[100];				// 무기 카드 리스트

	private UISprite m_UIInfo;					// 경험치 바 백그라운드
	private UILabel m_UIMax;					// 경험치 바 백그라운드 MAX일때
	private UISprite m_UIGage;					// 경험치 바 게이지바
	private UILabel m_UIExp;					// 내 EXP 레벨 텍스트 표시
	private UILabel m_UILevelBefore;			// 강화전 레벨
	private UILabel m_UILevelChange;			// 강화후 레벨
	private float m_NextGage;					// 강화후 게이지 바.
	/// <summary>
	/// Kept as a float but always set from whole-number division, so it holds a whole level. It is
	/// clamped to m_LevelMax only when the level-up is applied.
	/// </summary>
	private float m_NextLevel;					// 강화후 레벨

	private UILabel m_UICount;					// 개 표시
	private UISprite[] m_UIIconUse;				// 사용할 무기 카드 아이콘
	private UILabel[] m_UIIconUsePlus;			// 사용할 무기 카드 아이콘 플러스
	private UILabel[] m_UIIconUseLevel;			// 사용할 무기 카드 아이콘 레벨

	private UILabel m_UIButtonBaseCount;		// 준비 완료 버튼 밑 기본소비
	private info_soul_option m_Option;			// 카드 옵션 정보
	private UILabel m_UIMain;					// 무기 주 옵션
	private UILabel m_UIMain_Value;				// 무기 주 옵션 수치
	private UILabel m_UIMain_2_1;				// 무기 주 옵션 수치
	private UILabel m_UIMain_Value_2_1;			// 무기 주 옵션 수치
	private UILabel m_UIMain_2_2;				// 무기 주 옵션 수치
	private UILabel m_UIMain_Value_2_2;			// 무기 주 옵션 수치

	private bool m_IsLevelMax;					// 레벨 Max인지 확인

	/// <summary>
	/// Trails m_Exp frame by frame in FixedUpdate so the gauge visibly fills. DrawExpAndLevel draws
	/// from this value, not from m_Exp.
	/// </summary>
	private int m_ShowExp;					// 강화 표시용
	private int m_ShowLevel;				// 강화 표시용

	/// <summary>
	/// Init must already have run, since Refresh uses every UI field it sets.
	/// </summary>
	public void Open(DEF.SoulWeapon nWeapon, int nListIndex) {
		gameObject.SetActive(true);
		m_Weapon = nWeapon;
		m_ListIndex = nListIndex;
		Refresh();
	}

	private void Refresh() {
		// Clears every chosen slot and the running cost, so any pending selection is dropped
		// whenever the target is reloaded or a level-up finishes.
		m_IsLevelMax = false;

		m_UseCardCount = 0;
		m_CaseNeedCount = 0;
		for(int i = 0; i < m_UsedCardList.Length; i++) {
			m_UsedCardList[i] = -1;
		}
		m_Plus = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Plus;
		m_Level = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Level;
		m_Grade = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Grade;
		m_Exp = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Exp;
		// m_LevelExpBounce is later used as a divisor in level, gauge and remainder math, so it
		// must be non-zero.
		m_LevelMax = DEF_Balancing_SoulMode.CardLevelMax(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
		m_LevelExpBounce = DEF_Balancing_SoulMode.CardLevelExpBounce(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);

		// Starts the shown exp equal to the real exp so the gauge does not animate when the popup
		// opens.
		m_ShowExp = m_Exp;

		// 경험치와 레벨 그리는거 업데이트
		DrawExpAndLevel();

		// 상단 아이콘
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon, m_Grade);
		m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(m_Plus);
		m_UILevel.text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);

		// 우측 정보
		m_UIName.text = DEF_Balancing_SoulMode.WeaponName(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon, m_Grade);

		int nSetCount = DEF_Balancing_SoulMode.GetSetCount(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Set);
		m_UISetCount.text = DEF_Balancing_SoulMode.SetCountString(nSetCount, DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Set, m_Grade);

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("MAX : LV.");
		m_TempStr.Append(DEF_Balancing_SoulMode.GRADE_LEVEL_MAX[m_Grade].ToString());
		m_UIMaxLevel.text = m_TempStr.ToString();

		m_UIButtonBaseCount.text = "0";

		// 선택된 무기의 정보 표시
		int nKind = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon;
		m_UIMain.gameObject.SetActive(false);
		m_UIMain_2_1.gameObject.SetActive(false);
		m_UIMain_2_2.gameObject.SetActive(false);

		int nAbilityCount = 0;
		// Counts which of the four ability columns are set for this weapon kind. Only one or two
		// abilities get a value row; any other count leaves all three rows hidden.
		for (int i = 0; i < 4; i++) {
			if (DEF_Balancing_SoulMode.WEAPON_INFO[nKind, i] > 0) {
				nAbilityCount++;
			}
		}

		int nSet = DEF_Balancing_SoulMode.GetSetValue(m_Weapon, DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Set, m_Grade);
		nSet = 0;
		if (nAbilityCount == 1) {
			m_UIMain.gameObject.SetActive(true);
			DEF_Balancing_SoulMode.MainValue_Title(m_UIMain, 1, nKind);
			m_MainValue = DEF_Balancing_SoulMode.MainValue_Get(1, nKind, m_Grade, m_Plus, m_Level, nSet);
			m_UIMain_Value.text = m_MainValue.ToString();
		}
		else if (nAbilityCount == 2) {
			m_UIMain_2_1.gameObject.SetActive(true);
			m_UIMain_2_2.gameObject.SetActive(true);
			DEF_Balancing_SoulMode.MainValue_Title(m_UIMain_2_1, 1, nKind);
			m_MainValue2_1 = DEF_Balancing_SoulMode.MainValue_Get(1, nKind, m_Grade, m_Plus, m_Level, nSet);
			m_UIMain_Value_2_1.text = m_MainValue2_1.ToString();
			DEF_Balancing_SoulMode.MainValue_Title(m_UIMain_2_2, 2, nKind);
			m_MainValue2_2 = DEF_Balancing_SoulMode.MainValue_Get(2, nKind, m_Grade, m_Plus, m_Level, nSet);
			m_UIMain_Value_2_2.text = m_MainValue2_2.ToString();
		}

		// 선택된 카드의 옵션 정보 표시
		m_Option.Refresh(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);

		// 가운데 팝업은 등급에 따라 비교해서 사용할 수 있는 카드만 표시
		RefreshItem();
		
		// 선택된 무기가 없으므로 갱신
		RefreshSelectedItem(-1);

		// 리스트 위치 정리
		m_UIGrid.Reposition();
		m_UIScroll.ResetPosition();

		// 선택한 무기를 사용할 피스로 바꿈
		Refresh_UseIcon_List();
	}

	// 다시 그림
	public void RefreshItem() {
		// A row shows a card only if it is not the target and its grade is not above the target's
		// grade. It must also be none of deleted, locked, already reserved for level-up, or
		// focused; every other row is blanked.
		for(int i = 0; i < m_UIScrollIcon.Length; i++) {
			// 자기자신은 사용못하고 리스트 개수보다 크거나 예약으로 등록한 무기도 사용 못함.
			if(i != m_ListIndex && 
			   i < DEF.SoulWeaponList(m_Weapon).Count && 
			   (DEF.SoulWeaponList(m_Weapon)[i].Grade <= m_Grade && DEF.SoulWeaponList(m_Weapon)[i].IsDelete == false && DEF.SoulWeaponList(m_Weapon)[i].IsLock == false && 
			 DEF.SoulWeaponList(m_Weapon)[i].IsReadyLevelUP == false && DEF.SoulWeaponList(m_Weapon)[i].IsFocus == false)
			   ) {
				m_UIScrollIcon[i].Refresh(m_Weapon, i);
			}
			else {
				m_UIScrollIcon[i].RefreshEmpty();
			}
		}
		m_UIGrid.Reposition();
	}

	// 사용할 무기 선택됨.
	// 사용할 개수가 차면 리턴.
	public bool RefreshSelectedItem(int nIndex) {
		
		// 선택 표시를 하려는 것이였나?
		if (m_SelectedIcon != nIndex || nIndex < 0) {
			m_SelectedIcon = nIndex;
			for (int i = 0; i < m_UIScrollIcon.Length; i++) {
				m_UIScrollIcon[i].RefreshSelected(m_SelectedIcon);
			}
			m_UIGrid.Reposition();
			return false;
		}

		// 선택 표시가 아니라면 카드를 장착하는 것이다.
		if (m_IsLevelMax) {
			return false;
		}

		// Starts at 1 so that the count already includes the card being added. For example, 2
		// filled slots give 3.
		m_UseCardCount = 1;
		for (int i = 0; i < m_UsedCardList.Length; i++) {
			if (m_UsedCardList[i] >= 0) {
				m_UseCardCount++;
			}
		}

		// Caps the material at the 30 slots. When all of them are full the click returns false and
		// nothing changes.
		if(m_UseCardCount <= m_UsedCardList.Length) {
			for(int i = 0; i < m_UsedCardList.Length; i++) {
				if(m_UsedCardList[i] < 0) {
					m_UsedCardList[i] = nIndex;
					int nExp = DEF_Balancing_SoulMode.CardExp(DEF.SoulWeaponList(m_Weapon)[nIndex]);
					m_Exp += nExp;
					int nCase = DEF_Balancing_SoulMode.CardBase(DEF.SoulWeaponList(m_Weapon)[nIndex]);
					m_CaseNeedCount += nCase;
					break;
				}
			}
			
			// Hides the row for the card just consumed. OnClick_UndoCard later asks RefreshItem to
			// redraw the rows.
			m_UIScrollIcon[nIndex].gameObject.SetActive(false);
			m_UIGrid.Reposition();

			// 선택한 무기를 사용할 피스로 바꿈
			Refresh_UseIcon_List();

			// Clears the selection so the next click on any row starts again with a highlight.
			m_SelectedIcon = -1;
			return true;
		}
		return false;
	}

	public void Close() {
		gameObject.SetActive(false);

		// 예약 조건 모두 끔
		for(int i = 0; i < DEF.SoulWeaponList(m_Weapon).Count; i++) {
			DEF.SoulWeaponList(m_Weapon)[i].ReadyOff();
		}

		m_POPList.RefreshSelf();
	}

	// 사용할 카드 대체
	public void Refresh_UseIcon_List() {
		// Whole levels gained come from integer division of the pending exp. For example, level 3
		// with 40 exp, a cost of 100 per level and a 180-exp card gives m_Exp 220 and a preview of
		// level 5.
		m_NextLevel = m_Level + m_Exp / m_LevelExpBounce;

		int nUseCount = 0;
		for(int i = 0; i < m_UsedCardList.Length; i++) {
			if(m_UsedCardList[i] >= 0) {
				m_UIIconUse[i].gameObject.SetActive(true);

				int nIndex = m_UsedCardList[i];
				int nIconKind = DEF.SoulWeaponList(m_Weapon)[nIndex].Weapon;
				int nGrade = DEF.SoulWeaponList(m_Weapon)[nIndex].Grade;

				// 상단 아이콘
				m_UIIconUse[i].spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(nIconKind, nGrade);
				m_UIIconUsePlus[i].text = DEF_Balancing_SoulMode.PlusString(DEF.SoulWeaponList(m_Weapon)[nIndex].Plus);
				m_UIIconUseLevel[i].text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Weapon)[nIndex]);
				// Each slot takes two depth steps: its labels sit one above its own icon and one
				// below the next slot's icon. For example, slot 2 has its icon at depth 9 and its
				// labels at 10.
				m_UIIconUse[i].depth = 5 + i * 2;
				m_UIIconUsePlus[i].depth = 5 + i * 2 + 1;
				m_UIIconUseLevel[i].depth = 5 + i * 2 + 1;

				nUseCount++;
			}
			else {
				m_UIIconUse[i].gameObject.SetActive(false);
			}
		}
		// 가로로 일렬두기
		if(nUseCount > 0) {
			// Lays slots 1 and later out to the right of slot 0's position. This relies on the
			// used slots being packed from index 0.
			for(int i = 1; i < nUseCount; i++) {
				m_TempVec = m_UIIconUse[0].transform.localPosition;
				m_TempVec.x += GetUseCardGab(nUseCount) * i;
				m_UIIconUse[i].transform.localPosition = m_TempVec;
			}
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		// Shows the chosen count against the 30 slot capacity.
		m_TempStr.Append(m_UseCardCount.ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(m_UIIconUse.Length.ToString());
		m_UICount.text = m_TempStr.ToString();

		m_UIButtonBaseCount.text = m_CaseNeedCount.ToString();
		
		int nLevel = m_Level + m_Exp / m_LevelExpBounce;
		// This flag is checked by RefreshSelectedItem to refuse more cards and by DrawExpAndLevel
		// to show a full gauge.
		if(nLevel >= m_LevelMax) {
			m_IsLevelMax = true;
		}
		else {
			m_IsLevelMax = false;	
		}

		// 장착한게 없다면 다음 수치 계산 되지 않음.
		if(nUseCount == 0) {
			m_UIMain_Value.text = m_MainValue.ToString();
			m_UIMain_Value_2_1.text = m_MainValue2_1.ToString();
			m_UIMain_Value_2_2.text = m_MainValue2_2.ToString();
			return;
		}

		// 레벨업후 수치 계산
		int nKind = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon;

		// The preview level here is not clamped to m_LevelMax.
		int nDisplayLevel = (int)(m_NextLevel);

		int nDisplaySet = 0;
		int nAbilityCount = 0;
		for (int i = 0; i < 4; i++) {
			if (DEF_Balancing_SoulMode.WEAPON_INFO[nKind, i] > 0) {
				nAbilityCount++;
			}
		}

		if (nAbilityCount == 1) {
			m_NextValue = DEF_Balancing_SoulMode.MainValue_Get(1, nKind, m_Grade, m_Plus, nDisplayLevel, nDisplaySet);
		}
		else if (nAbilityCount == 2) {
			m_NextValue_2_1 = DEF_Balancing_SoulMode.MainValue_Get(1, nKind, m_Grade, m_Plus, nDisplayLevel, nDisplaySet);
			m_NextValue_2_2 = DEF_Balancing_SoulMode.MainValue_Get(2, nKind, m_Grade, m_Plus, nDisplayLevel, nDisplaySet);
		}

		// All three differences are computed, but only the ones for the visible rows get
		// displayed.
		long nDiff =  m_NextValue - m_MainValue;
		long nDiff2_1 =  m_NextValue_2_1 - m_MainValue2_1;
		long nDiff2_2 =  m_NextValue_2_2 - m_MainValue2_2;

		if (m_UIMain.gameObject.activeSelf) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(m_NextValue.ToString());
			// The bracketed hex is an NGUI color tag that tints the gain text.
			m_TempStr.Append("[ffdd00] (+");
			m_TempStr.Append(nDiff.ToString());
			m_TempStr.Append(")");
			m_UIMain_Value.text = m_TempStr.ToString();
		}
		else {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(m_NextValue_2_1.ToString());
			m_TempStr.Append("[ffdd00] (+");
			m_TempStr.Append(nDiff2_1.ToString());
			m_TempStr.Append(")");
			m_UIMain_Value_2_1.text = m_TempStr.ToString();

			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(m_NextValue_2_2.ToString());
			m_TempStr.Append("[ffdd00] (+");
			m_TempStr.Append(nDiff2_2.ToString());
			m_TempStr.Append(")");
			m_UIMain_Value_2_2.text = m_TempStr.ToString();
		}
	}

	// 사용할 카드 빼기
	public void OnClick_UndoCard() {
		int nDel = -1;
		// Scans backward so the most recently added card is removed first, and its exp and cost
		// are subtracted back out.
		for(int i = m_UsedCardList.Length - 1; i >= 0; i--) {
			if(m_UsedCardList[i] >= 0) {
				nDel = m_UsedCardList[i];
				int nExp = DEF_Balancing_SoulMode.CardExp(DEF.SoulWeaponList(m_Weapon)[nDel]);
				m_Exp -= nExp;
				int nCase = DEF_Balancing_SoulMode.CardBase(DEF.SoulWeaponList(m_Weapon)[nDel]);
				m_CaseNeedCount -= nCase;

				DEF.SoulWeaponList(m_Weapon)[nDel].ReadyOff();
	
				m_UsedCardList[i] = -1;
				m_UseCardCount--;

				break;
			}
		}
		// 뺄게 있을때만
		if(nDel >= 0) {
			RefreshItem();
			Refresh_UseIcon_List();
		}
	}

	public void OnClick_LevelUP() {
		// Relies on m_UseCardCount, which is zeroed by Refresh and moves by one on each add or
		// undo.
		if(m_UseCardCount <= 0) {
			return;
		}


		DEF.DEBUG("WEAPON : " + m_Weapon);
		DEF.DEBUG("m_ListIndex : " + m_ListIndex);

		for(int i = 0; i < DEF.SoulWeaponList(m_Weapon).Count; i++) {
			
			DEF.DEBUG("DEF.SoulWeaponList : " + DEF.SoulWeaponList(m_Weapon)[i].Weapon);
		}
		
		for(int i = 0; i < m_UsedCardList.Length; i++) {
			
			DEF.DEBUG("m_UsedCardList : " + m_UsedCardList[i]);
		}

		// 예약한 카드 반영
		m_NextLevel = Mathf.Min(m_NextLevel, m_LevelMax);
		DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Level = (int)m_NextLevel;
		// Only the remainder is kept as the card's experience, so with exp 250 and cost 100 the
		// card stores 50 after rising two levels. The level written above is clamped to
		// m_LevelMax, and no experience is kept at that level.
		DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Exp = m_IsLevelMax ? 0 : m_Exp % m_LevelExpBounce;

		// 사용할 때 레벨업에 사용된 카드들 제거
		for(int i = 0; i < m_UsedCardList.Length; i++) {
			if(m_UsedCardList[i] >= 0) {
				DEF.SoulWeaponList(m_Weapon)[m_UsedCardList[i]].Delete();
				m_UsedCardList[i] = -1;	
			}
		}
		DEF.SAVE();	// 세이브는 한번만 함!

		// Reports the levels actually gained, using the clamped level. For example, level 3
		// clamped to 10 reports 7.
		m_POPResult.Open(m_Weapon, m_ListIndex, pop_soul_weapon_result.RESULT.LEVEL, (int)(m_NextLevel - m_Level));
		
		// Reloads the target from the updated list, so m_Level and m_Exp now hold the saved
		// values.
		Refresh();
	}

	/// <summary>
	/// Each lookup is a fixed child path under "pop", and a missing node fails here rather than
	/// later. Must be called before Open.
	/// </summary>
	public void Init(pop_soul_list nPOPList) {
		m_POPList = nPOPList;

		m_UIIcon = transform.Find("pop").Find("icon").GetComponent<UISprite>();
		m_UIPlus = m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
		m_UILevel = m_UIIcon.transform.Find("level").GetComponent<UILabel>();
		m_UIName = transform.Find("pop").Find("icon_info").Find("name").GetComponent<UILabel>();
		m_UISetCount = transform.Find("pop").Find("icon_info").Find("set_count").GetComponent<UILabel>();
		m_UIMaxLevel = transform.Find("pop").Find("info").Find("max_level").GetComponent<UILabel>();

		m_UIScroll = transform.Find("pop").Find("list").Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		scroll_item_soulweapon_levelup temp = m_UIGrid.transform.Find("icon").GetComponent<scroll_item_soulweapon_levelup>();
		for(int i = 0; i < m_UIScrollIcon.Length; i++) {
			// Clones the template row 100 times into the grid. Init(i, this) tells each row its
			// index and this popup, which it calls back through RefreshSelectedItem.
			m_UIScrollIcon[i] = (scroll_item_soulweapon_levelup)Instantiate(temp, temp.transform.position, Quaternion.identity);
			m_UIScrollIcon[i].transform.parent = temp.transform.parent;
			m_TempVec.Set(1f, 1f, 1f);
			m_UIScrollIcon[i].transform.localScale = m_TempVec;
			m_UIScrollIcon[i].gameObject.SetActive(true);
			m_UIScrollIcon[i].Init(i, this);
		}
		// Hides the template so only the clones appear in the grid.
		temp.gameObject.SetActive(false);
		
		m_UIInfo = transform.Find("pop").Find("info").GetComponent<UISprite>();
		m_UIMax = transform.Find("pop").Find("max").GetComponent<UILabel>();
		m_UILevelBefore = transform.Find("pop").Find("info").Find("level").GetComponent<UILabel>();
		m_UILevelChange = transform.Find("pop").Find("info").Find("level_next").GetComponent<UILabel>();
		m_UIGage = transform.Find("pop").Find("info").Find("gage").GetComponent<UISprite>();
		m_UIExp = m_UIGage.transform.Find("exp").GetComponent<UILabel>();

		m_UICount = transform.Find("pop").Find("info").Find("count").GetComponent<UILabel>();
		// Creates one slot icon per material slot, so the slot row and m_UsedCardList stay the
		// same length.
		m_UIIconUse = new UISprite[m_UsedCardList.Length];
		m_UIIconUsePlus = new UILabel[m_UsedCardList.Length];
		m_UIIconUseLevel = new UILabel[m_UsedCardList.Length];
		UISprite temp2 = transform.Find("pop").Find("info").Find("icon_use").GetComponent<UISprite>();
		for(int i = 0; i < m_UIIconUse.Length; i++) {
			m_UIIconUse[i] = (UISprite)Instantiate(temp2, temp2.transform.position, Quaternion.identity);
			m_UIIconUse[i].transform.parent = temp2.transform.parent;
			m_TempVec.Set(1f, 1f, 1f);
			m_UIIconUse[i].transform.localScale = m_TempVec;
			m_UIIconUse[i].gameObject.SetActive(true);
			m_UIIconUsePlus[i] = m_UIIconUse[i].transform.Find("plus").GetComponent<UILabel>();
			m_UIIconUseLevel[i] = m_UIIconUse[i].transform.Find("level").GetComponent<UILabel>();
		}
		temp2.gameObject.SetActive(false);

		m_UIButtonBaseCount = transform.Find("pop").Find("info").Find("button_up").Find("base").GetComponent<UILabel>();
		m_Option = transform.Find("pop").Find("icon_info").Find("option").GetComponent<info_soul_option>();

		m_UIMain = transform.Find("pop").Find("icon_info").Find("main_1").GetComponent<UILabel>();
		m_UIMain_Value = m_UIMain.transform.Find("value").GetComponent<UILabel>();
		m_UIMain_2_1 = transform.Find("pop").Find("icon_info").Find("main_2_1").GetComponent<UILabel>();
		m_UIMain_Value_2_1 = m_UIMain_2_1.transform.Find("value").GetComponent<UILabel>();
		m_UIMain_2_2 = transform.Find("pop").Find("icon_info").Find("main_2_2").GetComponent<UILabel>();
		m_UIMain_Value_2_2 = m_UIMain_2_2.transform.Find("value").GetComponent<UILabel>();
	}

	void FixedUpdate() {
		// 경험치와 레벨
		bool isRedraw = true;
		// Steps the shown exp by a twentieth of a level per fixed tick, with a minimum of 1, so
		// each level fills in about 20 ticks. For example, a cost of 100 gives steps of 5, and a
		// cost of 15 gives steps of 1.
		int nExpSpeed = m_LevelExpBounce / 20;
		nExpSpeed = nExpSpeed < 1 ? 1 : nExpSpeed;
		if(m_Exp > m_ShowExp) {
			m_ShowExp += nExpSpeed;
			m_ShowExp = m_ShowExp > m_Exp ? m_Exp : m_ShowExp;
		}
		else if(m_Exp < m_ShowExp) {
			m_ShowExp = m_Exp;
		}
		else {
			isRedraw = false;
		}

		if(isRedraw) {
			// 경험치와 레벨 그리는거 업데이트
			DrawExpAndLevel();
		}
	}

	// 레벨과 경험치 다시 그림
	private void DrawExpAndLevel() {
		// 강화하면 강화 레벨, 현재 레벨 표시
		if(m_LevelMax > m_Level) {
			if(!m_UIInfo.gameObject.activeSelf) {
				m_UIInfo.gameObject.SetActive(true);
				m_UIMax.gameObject.SetActive(false);
			}
		}
		else {
			if(m_UIInfo.gameObject.activeSelf) {
				m_UIInfo.gameObject.SetActive(false);
				m_UIMax.gameObject.SetActive(true);
			}
			return;
		}
		
		// The shown level is the current level plus whole levels within the shown exp.
		m_ShowLevel = m_Level + m_ShowExp / m_LevelExpBounce;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append(m_Level.ToString());
		m_UILevelBefore.text = m_TempStr.ToString();
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("[71FA01FF]LV.");
		m_TempStr.Append(m_ShowLevel.ToString());
		m_TempStr.Append("[765B46FF] ( MAX LV.");
		m_TempStr.Append(DEF_Balancing_SoulMode.GRADE_LEVEL_MAX[m_Grade].ToString());
		m_TempStr.Append(" )");
		m_UILevelChange.text = m_TempStr.ToString();
		
		// The gauge is the fraction of the current level that is filled. For example, 250 shown
		// exp at 100 per level gives level +2, a gauge of 0.5 and "50%".
		float fGage = m_ShowExp % m_LevelExpBounce;
		fGage /= m_LevelExpBounce;
		if(m_IsLevelMax) {
			m_UIGage.fillAmount = 1; 
		}
		else {
			m_UIGage.fillAmount = fGage;
		}

		m_TempStr.Remove(0, m_TempStr.Length);
		if(m_IsLevelMax) {
			m_TempStr.Append("100%");
		}
		else {
			m_TempStr.Append((int)(fGage * 100));
			m_TempStr.Append("%");
		}
		m_UIExp.text = m_TempStr.ToString();
	}

	// 사용할 무기 카드 간격 구하기 - 갯수에 따라 유동적
	private float GetUseCardGab(float nCount) {
		// One or two icons always sit 100 apart.
		if(nCount <= 2) {
			return 100;
		}

		const float nTotal = 385;

		// For three or more icons the row is spread over 385 units, with the gap capped at 100.
		// For example, 4 icons give 128.3, capped to 100; 5 give 96.25; 30 give about 13.3.
		float nGap = nTotal / (nCount - 1);
		nGap = nGap > 100 ? 100 : nGap;

		return nGap;
	}
}

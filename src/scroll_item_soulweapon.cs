using UnityEngine;

/// <summary>
/// One slot in the soul-weapon list; a null weapon hides it.
/// </summary>
public class scroll_item_soulweapon : MonoBehaviour {

	////////////////////////////////////////////////////////////////////////
	// Member Variable
	////////////////////////////////////////////////////////////////////////

	UISprite m_UIIcon;
	UILabel m_UILevel;
	UILabel m_UIPlus;
	UISprite m_UIFocus;
	UISprite m_UISelected;

	pop_soul_list m_POPSoulList;

	/// <summary>
	/// Compared with the selected list index so one slot is highlighted.
	/// </summary>
	int m_Index;							// 영혼무기의 등록 리스트상의 Index. 1 ~ 6
	int m_WeaponIndex;						// 영혼무기의 종류. 0 ~ 17.

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();



	////////////////////////////////////////////////////////////////////////
	// Method
	////////////////////////////////////////////////////////////////////////

	// 리스트와 객체의 정보를 갱신.
	public void Refresh (struct_soulmode_weapon nWeapon, int nShowItem_ListIndex)
	{
		// 아이템이 존재할 경우.
		if (nWeapon != null) {
			// 객체 활성화.
			this.gameObject.SetActive (true);

			// 아이템 기본정보 일시적 저장.
			m_WeaponIndex = nWeapon.Weapon;
			int grade = nWeapon.Grade;
			int plus = nWeapon.Plus;
			int level = nWeapon.Level;
			bool focus = nWeapon.IsFocus;

			// Icon 설정.
			m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon (m_WeaponIndex, grade);

			// 강화 수준 설정.
			m_UIPlus.text = DEF_Balancing_SoulMode.PlusString (plus);

			// Level 설정.
			m_UILevel.text = DEF_Balancing_SoulMode.LevelString (nWeapon);

			// 포커싱 표기 여부.
			if (nWeapon.IsFocus) {
				m_UIFocus.gameObject.SetActive (true);
			} else {
				m_UIFocus.gameObject.SetActive (false);
			}

			//팝업이 출력될때 선택되는것. 선택Index가 내 리스트와 같으면 셀렉트 팝업 보이기.
			if (nShowItem_ListIndex == m_Index) {
				// Shows the selection frame only on the slot whose list index was passed in.
				m_UISelected.gameObject.SetActive (true);
			} else {
				m_UISelected.gameObject.SetActive (false);
			}
		}
		// 아이템이 존재하지 않는 경우.
		else {
			// -1 marks an empty slot so OnClick ignores clicks.
			m_WeaponIndex = -1;

			m_UIIcon.spriteName = string.Empty;
			m_UILevel.text = string.Empty;
			m_UIPlus.text = string.Empty;
			m_UIFocus.gameObject.SetActive (false);

			// The slot hides itself; it must be activated again by a later Refresh with a weapon.
			this.gameObject.SetActive (false);
		}
	}

	// 리스트가 갱신되었으나, 비어있는 슬롯인 경우. & 무기를 10개 이상 착용할 수 없도록 강제 봉쇄.
	public void RefreshEmpty ()
	{
		// Unlike Refresh with null, m_WeaponIndex is kept, so the old weapon can still be clicked
		// if the slot is re-shown.
		m_UIIcon.spriteName = string.Empty;
		m_UILevel.text = string.Empty;
		m_UIPlus.text = string.Empty;
		m_UIFocus.gameObject.SetActive (false);
		
		this.gameObject.SetActive (false);
	}



	////////////////////////////////////////////////////////////////////////
	// OneClick
	////////////////////////////////////////////////////////////////////////

	public void OnClick ()
	{
		// Only slots holding a weapon forward the click to the list popup.
		if (m_WeaponIndex >= 0) {
			m_POPSoulList.Refresh (m_Index);
		}
	}



	////////////////////////////////////////////////////////////////////////
	// Init
	////////////////////////////////////////////////////////////////////////

	public void Init (int nIndex, pop_soul_list nPOP)
	{
		m_Index = nIndex;
		m_POPSoulList = nPOP;

		m_UIIcon = this.GetComponent <UISprite>();
		m_UILevel = this.transform.Find ("level").GetComponent <UILabel>();
		m_UIPlus = this.transform.Find ("plus").GetComponent <UILabel>();
		m_UIFocus = this.transform.Find ("focus").GetComponent <UISprite>();
		m_UISelected = this.transform.Find ("selected").GetComponent <UISprite>();
	}
}

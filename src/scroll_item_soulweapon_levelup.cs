/*
 * Shows one soul weapon in the level-up list and passes its selection to pop_soul_levelup. Refresh
 * keeps the category and list position, reads that entry from DEF.SoulWeaponList for the icon,
 * plus and level text, and activates the slot; RefreshEmpty blanks and hides it. On click, the
 * popup is asked to select slot m_Index, and only if it returns true is ReadyLevelUP called on the
 * stored entry. Init must run before Refresh, and Refresh before any click.
 */
using UnityEngine;

public class scroll_item_soulweapon_levelup : MonoBehaviour
{	////////////////////////////////////////////////////////////////////////
	// Member Variable
	////////////////////////////////////////////////////////////////////////

	int m_Index;							// 영혼무기의 등록 리스트상의 Index. 1 ~ 6
	
	/// <summary>
	/// Together these locate the shown entry, and they are reused by OnClick_Select; RefreshEmpty
	/// leaves them as they were.
	/// </summary>
	DEF.SoulWeapon m_Weapon;
	int m_ListIndex;
	
	pop_soul_levelup m_POPLevelUP;			// 슬롯에 에러 방지용으로 넣어주자.
	
	UISprite m_UIIcon;
	UILabel m_UILevel;
	UILabel m_UIPlus;
	UISprite m_UISelected;
	
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();



	////////////////////////////////////////////////////////////////////////
	// Method
	////////////////////////////////////////////////////////////////////////

	// 리스트와 객체의 정보를 갱신.
	public void Refresh (DEF.SoulWeapon nWeapon, int nListIndex)
	{
		m_Weapon = nWeapon;
		m_ListIndex = nListIndex;
		
		// 아이템이 존재하는 경우라면.
		int weaponType = DEF.SoulWeaponList (m_Weapon)[m_ListIndex].Weapon;
		int grade = DEF.SoulWeaponList (m_Weapon)[m_ListIndex].Grade;
		int plus = DEF.SoulWeaponList (m_Weapon)[m_ListIndex].Plus;
		int level = DEF.SoulWeaponList (m_Weapon)[m_ListIndex].Level;
		bool focus = DEF.SoulWeaponList (m_Weapon)[m_ListIndex].IsFocus;
		
		//Icon 설정;
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon (weaponType, grade);
		
		// 강화 수준 설정.
		m_UIPlus.text = DEF_Balancing_SoulMode.PlusString (plus);
		
		// Level 설정.
		m_UILevel.text = DEF_Balancing_SoulMode.LevelString (DEF.SoulWeaponList (m_Weapon)[m_ListIndex]);
		
		// 객체 활성화.
		this.gameObject.SetActive (true);
	}
	
	// 리스트가 갱신되었으나, 비어있는 슬롯인 경우. & 무기를 10개 이상 착용할 수 없도록 강제 봉쇄.
	public void RefreshEmpty ()
	{
		m_UIIcon.spriteName = string.Empty;
		m_UILevel.text = string.Empty;
		m_UIPlus.text = string.Empty;
		
		this.gameObject.SetActive (false);
	}



	////////////////////////////////////////////////////////////////////////
	// OneClick
	////////////////////////////////////////////////////////////////////////

	public void OnClick_Select ()
	{
		// The popup decides whether the selection counts, using the slot number from Init; the
		// weapon entry comes from the category and position set by Refresh.
		if (m_POPLevelUP.RefreshSelectedItem (m_Index)) {
			DEF.SoulWeaponList (m_Weapon)[m_ListIndex].ReadyLevelUP();
		}
	}
	
	// 선택된 객체의 표기.
	public void RefreshSelected (int nFocus)
	{
		// Called with the popup's current slot; every other slot hides its marker.
		if (nFocus == m_Index) {
			m_UISelected.gameObject.SetActive (true);
		} else {
			m_UISelected.gameObject.SetActive (false);
		}
	}



	////////////////////////////////////////////////////////////////////////
	// Init
	////////////////////////////////////////////////////////////////////////
	
	public void Init (int nIndex, pop_soul_levelup nPOPLevelUP)
	{
		m_Index = nIndex;
		m_POPLevelUP = nPOPLevelUP;
		
		m_UIIcon = this.GetComponent <UISprite>();
		m_UILevel = this.transform.Find ("level").GetComponent <UILabel>();
		m_UIPlus = this.transform.Find ("plus").GetComponent <UILabel>();
		m_UISelected = this.transform.Find ("selected").GetComponent <UISprite>();
	}
}

/*
 * Fills one pet row from the shared pet tables. Init caches the icon, star and level children,
 * then RefreshInfo picks the sprite, shows the grade from Datamanager and builds the level text
 * from DEF.gPetList at the same index. A negative Plus marks the pet as locked: the row then shows
 * LOCK and a darkened icon. Init must run before RefreshInfo, because RefreshInfo uses the cached
 * children.
 */
using UnityEngine;

public class scroll_item_pet_list : MonoBehaviour {

	////////////////////////////////////////////////////////////////////////
	// Member Variable
	////////////////////////////////////////////////////////////////////////

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();

	int		m_Index;				// 리스트 아이템의 번호
	UISprite		m_UIIcon;		// 펫 아이콘
	ug_arrow	m_UIGrade;			// 펫 별수 정보
	UILabel		m_UILevel;			// 레벨& 플러스 정보

	////////////////////////////////////////////////////////////////////////
	// Method
	////////////////////////////////////////////////////////////////////////

	// 화면을 갱신.
	public void RefreshInfo ()
	{
		// 아이콘 설정.
		if( m_Index < 8 )
		{
			// Index 0 becomes pet_1 and index 7 becomes pet_8; any index from 8 up falls back to
			// pet_1 below.
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("pet_");
			m_TempStr.Append ((m_Index + 1).ToString ());
			m_UIIcon.spriteName = m_TempStr.ToString ();
		}
		else
		{
			m_UIIcon.spriteName = "pet_1";
		}



		// 등급 설정.
		m_UIGrade.Show (Datamanager.getPetInfo (m_Index).Grade, false);



		// 레벨 & 플러스 설정.
		m_TempStr.Remove (0, m_TempStr.Length);

		// Plus doubles as the lock flag: zero or more shows the level, negative shows LOCK.
		// Example: Level 5 and Plus 2 give "[ffaa00]LV 5   [ffffff]+2", and Plus 0 drops the plus
		// part.
		if( DEF.gPetList[m_Index].Plus >= 0 )
		{
			m_TempStr.Append ("[ffaa00]LV ");
			m_TempStr.Append (DEF.gPetList[m_Index].Level.ToString ());

			if( DEF.gPetList[m_Index].Plus > 0 )
			{
				m_TempStr.Append ("   [ffffff]+");
				m_TempStr.Append (DEF.gPetList[m_Index].Plus.ToString ());
			}
		}
		else
		{
			m_TempStr.Append ("LOCK");
		}

		m_UILevel.text = m_TempStr.ToString ();





		// 아이콘 비활성화 : 검은색으로 만들어버림.
		if( DEF.gPetList[m_Index].Plus < 0 )
		{
			// Uses the same Plus < 0 test as the label, so a locked row is both labelled and
			// darkened at half alpha.
			m_UIIcon.color = UG.COLOR (0.0f, 0.0f, 0.0f);
			m_UIIcon.alpha = 0.5f;
		}
		else
		{
			m_UIIcon.color = UG.COLOR (255.0f, 255.0f, 255.0f);
			m_UIIcon.alpha = 1.0f;
		}
	}



	////////////////////////////////////////////////////////////////////////
	// Init
	////////////////////////////////////////////////////////////////////////
	
	public void Init (int nIndex)
	{
		m_Index = nIndex;
		
		m_UIIcon = this.transform.Find ("pet").GetComponent <UISprite>();
		m_UIGrade = this.transform.Find ("star").GetComponent <ug_arrow>();
		m_UILevel = this.transform.Find ("level").GetComponent <UILabel>();

		// Refreshes at once, so the row shows data as soon as it is set up.
		RefreshInfo ();
	}



	////////////////////////////////////////////////////////////////////////
	// Base
	////////////////////////////////////////////////////////////////////////
	
	void Update ()
	{
	}
}

/*
 * Shows the n-th unlocked saved pet in a slot, or hides the slot. Awake caches the icon's children
 * and the open and empty labels. Init activates the object and stores the slot number, and Refresh
 * scans DEF.gPetList for entries with Index >= 0 and State == 1, taking the m_Index-th match. The
 * found pet sets the icon, stars, skill sort icon and text, and plus label. OpenSkill later hands
 * that same pet to the skill popup.
 */
using UnityEngine;

public class scroll_item_pet_save : MonoBehaviour
{
	////////////////////////////////////////////////////////////////////////
	// Member Variable
	////////////////////////////////////////////////////////////////////////

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder ();

	int		m_Index;			// 리스트 아이템의 번호
	UISprite	m_UIIcon;			// 펫 아이콘
	UISprite	m_UISortIcon;		// 펫 속성 아이콘
	ug_arrow	m_UIStar;			// 펫 별수 정보
	UILabel		m_UISort;			// 펫 속성 라벨
	UILabel		m_UIPlus;			// 펫 레벨 정보

	UILabel		m_UIOpen;			// 펫을 해금하지 않은 상태
	UILabel		m_UIEmpty;			// 비어있는 정보

	struct_save_pet m_Pet;			// 리스트에 표기될 펫.

	public pop_pet_skill	m_POPSkill;	// 스킬 정보 보기 버튼 팝업.



	////////////////////////////////////////////////////////////////////////
	// Method
	////////////////////////////////////////////////////////////////////////

	public void Init (int nIndex)
	{
		// Activating first lets Unity run Awake on an object that starts inactive, so the cached
		// references exist before Refresh uses them.
		this.gameObject.SetActive (true);

		m_Index = nIndex;
		Refresh ();
	}

	public void Refresh ()
	{
		int nTempCount;
		int nTempIndex;

		nTempCount = 0;
		m_Pet = null;

		// The count is zero-based among matches only. If entries 0 and 3 match, slot 0 gets entry
		// 0 and slot 1 gets entry 3; a slot with no match leaves m_Pet null.
		for( int i = 0; i < DEF.gPetList.Length; i ++ )
		{
			if( DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 1 )
			{
				if( m_Index == nTempCount )
				{
					m_Pet = DEF.gPetList[i];
					break;
				}
				nTempCount ++;
			}
		}



		// 펫의 정보가 존재할 경우.
		if( m_Pet != null )
		{
			this.gameObject.SetActive (true);
			m_UIIcon.gameObject.SetActive (true);
			m_UIEmpty.gameObject.SetActive (false);

			// 아이콘 설정.
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("pet_");
			m_TempStr.Append (m_Pet.Index.ToString ());
			m_UIIcon.spriteName = m_TempStr.ToString ();

			// 별수 설정.
			m_UIStar.Show (m_Pet.Grade, false);

			// 속성 설정.
			nTempIndex = Datamanager.getPetInfo (m_Pet.Index).SKILL_SORT;

			// Only sort values 10, 20 and 30 change the sprite; any other value keeps whatever
			// sprite was set before.
			if( nTempIndex == 10 )		m_UISortIcon.spriteName = "pet_skill_warrior";
			else if( nTempIndex == 20 )	m_UISortIcon.spriteName = "pet_skill_hero";
			else if( nTempIndex == 30 )	m_UISortIcon.spriteName = "pet_skill_gold";

			m_UISort.text = DEF.getSkillSortText( nTempIndex );
			m_UISort.color = DEF.getSkillSortTextColor( nTempIndex );
			


			// 레벨 설정.

			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("+");
			m_TempStr.Append (m_Pet.Plus);

			m_UIPlus.text = m_TempStr.ToString ();
			
		}
		else
		{
			// With no pet the whole slot is hidden; the icon and empty-label toggles only become
			// visible if the object is activated again.
			this.gameObject.SetActive (false);
			m_UIIcon.gameObject.SetActive (false);
			m_UIEmpty.gameObject.SetActive (true);
		}
	}

	public void OpenSkill ()
	{
		m_POPSkill.Open (m_Pet, false);
	}



	////////////////////////////////////////////////////////////////////////
	// Base
	////////////////////////////////////////////////////////////////////////

	void Awake ()
	{
		m_UIIcon = transform.Find ("icon").GetComponent <UISprite>();
		m_UISortIcon = m_UIIcon.transform.Find ("sort_icon").GetComponent <UISprite>();
		m_UIStar = m_UIIcon.transform.Find ("grade").GetComponent <ug_arrow>();
		m_UISort = m_UIIcon.transform.Find ("sort").GetComponent <UILabel>();
		m_UIPlus = m_UIIcon.transform.Find ("plus").GetComponent <UILabel>();
		
		m_UIOpen = transform.Find ("open").GetComponent <UILabel>();
		m_UIEmpty = transform.Find ("empty").GetComponent <UILabel>();
	}

	void Update ()
	{
	}
}

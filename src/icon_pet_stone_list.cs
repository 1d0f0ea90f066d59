/*
 * Shows one cell of the pet stone grid from DEF.gPetStoneList and passes clicks on to
 * pop_pet_stone_list. Init sets the index and widgets and must run before Refresh.
 */
using UnityEngine;

public class icon_pet_stone_list : MonoBehaviour {

	pop_pet_stone_list	m_POPStoneList;

	UISprite			m_UIIcon;
	UILabel				m_UICount;

	int					m_Index;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();

	public 	void 	Refresh()
	{
		// Indices are read as rows of five: the last column and every index from 25 up are hidden.
		if(m_Index % 5 == 4 || m_Index >= 25)
		{
			this.gameObject.SetActive(false);
			return;
		}

		// An empty count darkens the icon and hides the number.
		if(DEF.gPetStoneList[m_Index] == 0)
		{
			m_UIIcon.color = UG.COLOR(50,50,50);
			m_UICount.gameObject.SetActive(false);
		}
		else
		{
			m_UIIcon.color = UG.COLOR(255,255,255);
			m_UIIcon.gameObject.SetActive(true);
			m_UICount.gameObject.SetActive(true);
		}

		// For example, index 13 gives row 2, column 3 for the sprite lookup.
		int sIndex	= m_Index / 5;
		int bIndex	= m_Index % 5;

		m_UIIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(sIndex,bIndex);
		m_UICount.text = DEF.gPetStoneList[m_Index].ToString();
	}

	public 	void 	OnClick()
	{
		m_POPStoneList.OnClickFocus(m_Index);
	}
	
	public	void	Init(int nIndex, pop_pet_stone_list nPOPStoneList)
	{
		m_Index			= nIndex;
		m_POPStoneList 	= nPOPStoneList;

		m_UIIcon 		= transform.Find("icon").GetComponent<UISprite>();
		m_UICount 		= transform.Find("count").GetComponent<UILabel>();
	}
}

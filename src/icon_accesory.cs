/*
 * Shows one accessory slot and sends its clicks to the page_accesory panel. Init must run first:
 * it stores the slot index and finds the panel and the child widgets. Refresh draws an accessory
 * by index, or an empty slot when the index is negative.
 */
using UnityEngine;

public class icon_accesory : MonoBehaviour {

	int				m_Index;
	page_accesory	m_PageAccesory;

	UISprite		m_UIIcon;
	UILabel			m_UIGrade;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();

	public	void 	Refresh(int nIndex)
	{
		if(nIndex >= 0)
		{
			m_UIGrade.gameObject.SetActive(true);

			int GradeIndex = DEF.getAccesoryGrade(nIndex);
			m_UIGrade.text = GradeIndex.ToString();

			int SIndex = nIndex;

			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("accesory");
			// For example, index 7 gives the sprite "accesory7".
			m_TempStr.Append(SIndex.ToString());
			m_UIIcon.spriteName = m_TempStr.ToString();
		}
		else
		{
			m_UIGrade.gameObject.SetActive(false);
			m_UIIcon.spriteName = string.Empty;
		}
	}

	public void OnClick_Accesory()
	{
		if(page_accesory.gMakeMode)
		{
			// In make mode a click clears this slot's entry to -1 and redraws the page instead of
			// opening anything.
			page_accesory.gMakeList[m_Index] = -1;
			m_PageAccesory.Refresh();
			return;
		}

		// Slots below DEF.getAccesorySetMax open the info view; the rest open the slot view.
		if(m_Index < DEF.getAccesorySetMax)
		{
			m_PageAccesory.OpenInfo(m_Index);
		}
		else
		{
			m_PageAccesory.OpenSlot();
		}
	}

	public	void	Init(int nIndex)
	{
		m_Index = nIndex;
		m_PageAccesory 	= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();

		m_UIIcon 		= transform.GetComponent<UISprite>();
		m_UIGrade 		= transform.Find("level").GetComponent<UILabel>();
	}
}

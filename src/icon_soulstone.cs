/*
 * Shows one soul stone entry of pop_soul_stone, with its icon, owned count, button state and
 * description, and passes clicks on to the popup. Init casts the index to DEF.SoulStone, so the
 * index and the enum value are the same number throughout.
 */
using UnityEngine;

public class icon_soulstone : MonoBehaviour {

	pop_soul_stone		m_POPStone;

	DEF.SoulStone		m_Stone;

	UISprite			m_UIIcon;
	UILabel				m_UICount;
	UILabel				m_UIText;

	UISprite			m_UIButton;

	int					m_Index;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();
	
	public 	void 	Refresh(int nFocus)
	{
		m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameRing((int)m_Stone);

		// A positive count shows the number and the "on" button sprite; zero hides the number and
		// shows "off".
		if(DEF.GetSoulStoneListCount(m_Stone) > 0)
		{
			m_UICount.gameObject.SetActive(true);
			m_UICount.text = DEF.GetSoulStoneListCount(m_Stone).ToString();
			m_UIButton.spriteName = "button1_on";
		}
		else
		{
			m_UICount.gameObject.SetActive(false);
			m_UIButton.spriteName = "button1_off";
		}

		m_TempStr.Remove(0,m_TempStr.Length);
		
		m_TempStr.Append("[FFB300FF]");
		m_TempStr.Append(DEF_Balancing_SoulMode.NecklaceName(m_Index));
		m_TempStr.Append("\n[E6C794FF]");
		// The "{P}" placeholder receives this stone's value from DEF.getStoneValue, formatted by
		// getStoneValueString.
		m_UIText.text = DEF_Balancing_SoulMode.NecklaceText(m_Index).Replace("{P}", DEF_Balancing_SoulMode.getStoneValueString((DEF.SoulStone)m_Index, DEF.getStoneValue((DEF.SoulStone)m_Index)));

	}

	public 	void 	OnClick()
	{
		m_POPStone.RefeshFocus(m_Index);
	}

	public 	void 	OnClick_OpenUpgradePOP()
	{
		m_POPStone.OpenUpgradePOP(m_Index);
	}
	
	public	void	Init(int nIndex, pop_soul_stone nPOPStone)
	{
		m_Index			= nIndex;
		m_Stone 		= (DEF.SoulStone)nIndex;

		m_POPStone 		= nPOPStone;

		m_UIIcon 		= transform.Find("icon").GetComponent<UISprite>();
		m_UICount 		= transform.Find("count").GetComponent<UILabel>();
		m_UIText 		= transform.Find("text").GetComponent<UILabel>();
		m_UIButton 		= transform.Find("button").GetComponent<UISprite>();
	}
}

/*
 * Shows one passive blessing entry, index 0 to 3, with its icon, heading, description and the time
 * left on it. Refresh builds the colored text. RefreshText then applies the active or dimmed look
 * and the time suffix, and RefreshTime recomputes that suffix at most once per second. UseSkill
 * adds time through Datamanager and refreshes the popup.
 */
using UnityEngine;

public class icon_skill_passive : MonoBehaviour {

	pop_skill_passive	m_POPSkill;

	UISprite			m_UIIcon;
	UILabel				m_UIName;
	UILabel				m_UIText;
	UILabel				m_UITime;

	int					m_Index;

	string				m_StrText;
	string				m_TempStrTime;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();
	
	float				m_Frame=0.0f;

	public	void		Refresh()
	{
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("icon_bless_");
		m_TempStr.Append((m_Index + 1).ToString());

		m_UIIcon.spriteName = m_TempStr.ToString();

		m_TempStr.Remove(0,m_TempStr.Length);
		// The bracketed hex codes are NGUI color tags; "[-]" ends the first color before the line
		// break.
		m_TempStr.Append("[FBE900FF]");
		if(m_Index == 0)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_GOLD);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_GOLD);
		}
		else if(m_Index == 1)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_MONGOLD);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_MONGOLD);
		}
		else if(m_Index == 2)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_JEWEL);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_JEWEL);
		}
		else if(m_Index == 3)
		{
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_NAME_EMBLE);
			m_TempStr.Append("[-]\n");
			m_TempStr.Append(GLOBAL.SKILL_PASSIVE_TEXT_EMBLE);
		}

		m_TempStr.Append("\n");
		m_TempStr.Append("[77FF00FF]");

		// m_StrText keeps the heading, the text and the opening green tag, so RefreshText can
		// append the time string later.
		m_StrText = m_TempStr.ToString();

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(m_StrText);
		m_TempStr.Append("-");	
		
		m_UIName.text = m_TempStr.ToString();

		RefreshText();
		RefreshTime();
	}

	public	void		OnClick()
	{
		m_POPSkill.SetFocus(m_Index);
	}

	public void	UseSkill(long nTime)
	{
		Datamanager.PlusSkillPassvieTime(m_Index, nTime);
		RefreshText();
		RefreshTime();

		m_POPSkill.RefreshData();
	}

	public	void	Init(int nIndex, pop_skill_passive nPOP)
	{
		m_Index 		= nIndex;
		m_POPSkill		= nPOP;
		m_UIIcon 		= transform.GetComponent<UISprite>();
		m_UIName		= transform.Find("name").GetComponent<UILabel>();
		m_UIText		= transform.Find("text").GetComponent<UILabel>();
		m_UITime 		= transform.Find("time").GetComponent<UILabel>();
	}

	public	void	RefreshTime()
	{
		m_Frame += Time.deltaTime;

		// m_Frame builds up deltaTime, and only when it passes 1.0 is it reset and the time
		// recalculated.
		if(m_Frame > 1.0f)
		{
			m_Frame = 0;
		}
		else 
		{
			return;
		}

		if(DEF.gSkillPassiveTime[m_Index] > 0)
		{
			long m_TempLong = DEF.gSkillPassiveTime[m_Index] - DEF.gServerTime;
			// The difference is scaled by 0.001, so 90,000 becomes 90 before formatting.
			m_TempLong = (long)(m_TempLong * 0.001f);
			m_TempStrTime = DEF.GetIngTimeFormat(m_TempLong);
			
			// A null result is treated as expired: the stored time is cleared, "-" is shown and
			// the popup refreshes.
			if(m_TempStrTime == null)
			{
				DEF.gSkillPassiveTime[m_Index] = 0;
				m_TempStrTime = "-";
				
				RefreshText();
				m_POPSkill.RefreshData();
			}
			else if(m_TempStrTime.StartsWith("Day"))
			{
				// "Day-3" becomes "3" and is placed into the MONTH_DAY template at "[%]".
				m_TempStrTime = m_TempStrTime.Replace("Day-", string.Empty);
				m_TempStrTime = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", m_TempStrTime);
				RefreshText();
			}
			else
			{
				RefreshText();
			}
		}
	}

	void		RefreshText()
	{
		// Any positive stored time counts as active and gives full color; otherwise the entry is
		// greyed to 0.2 alpha.
		if(DEF.gSkillPassiveTime[m_Index] > 0)
		{
			m_UIIcon.color					= UG.COLOR(251, 233, 0);
			
			m_UIName.GetComponent<UILabel>().alpha		= 1.0f;
			m_UIText.GetComponent<UILabel>().alpha		= 1.0f;
			m_UITime.GetComponent<UILabel>().alpha		= 1.0f;
		}
		else
		{
			m_UIIcon.color					= UG.COLOR(50,50,50);

			m_UIName.GetComponent<UILabel>().alpha		= 0.2f;
			m_UIText.GetComponent<UILabel>().alpha		= 0.2f;
			m_UITime.GetComponent<UILabel>().alpha		= 0.2f;
		}

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append(m_StrText);
		m_TempStr.Append(m_TempStrTime);
		
		m_UIName.text = m_TempStr.ToString();
	}
}

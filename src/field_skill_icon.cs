/*
 * Drives a field skill icon's gauge from Datamanager's skill state. Draw is called from outside:
 * while the skill is in use it shows the gauge, and otherwise it ends the skill.
 */
using UnityEngine;

public class field_skill_icon : MonoBehaviour {

	Datamanager.SKILL	m_Skill;

	UISprite			m_UIIcon;
	UISprite			m_UIGage;

	/// <summary>
	/// Starting at 1.0 lets the first active Draw pass the one-second throttle at once, and the
	/// inactive branch restores 1.0 for the next activation.
	/// </summary>
	float				m_CheckFrame 	= 1.0f;

	public	void	Init(Datamanager.SKILL nSkill)
	{
		m_Skill	=	nSkill;
		m_UIIcon	=	transform.GetComponent<UISprite>();
		m_UIGage	=	transform.Find("gage").GetComponent<UISprite>();
	}

	public void Draw()
	{
		if(Datamanager.SkillUse(m_Skill))
		{
			if(!m_UIGage.gameObject.activeSelf)
			{
				m_UIGage.gameObject.SetActive(true);
			}

			m_CheckFrame += Time.deltaTime;

			if(m_CheckFrame < 1.0f)
				return;
			else
				m_CheckFrame = 0;

			Datamanager.UseSkill(m_Skill);
			
			// Dividing the elapsed time by 10,000,000 and then by the skill's max time gives the
			// fraction used; at 1 or more the timer is reset.
			float fSkillUseValue = DEF.GetSystemTime() - Datamanager.getTime(m_Skill);
			fSkillUseValue /= 10000000.0f;
			fSkillUseValue /= Datamanager.getSkillMaxTime(m_Skill);
			
			if(fSkillUseValue >= 1)
			{
				Datamanager.setTime(m_Skill, DEF.GetSystemTime());
				Datamanager.setTimeMax(m_Skill, 0);
			}
		}
		else 
		{
			Datamanager.EndSkill(m_Skill);
			
			m_UIGage.gameObject.SetActive(false);
			m_CheckFrame = 1.0f;	
		}
	}
}

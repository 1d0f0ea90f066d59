/*
 * Shows one row of the active skill list: the icon, name, description and remaining time of one
 * Datamanager.SKILL. Awake finds the child widgets, and Init places the row and binds it to a
 * skill by index. Update refreshes the cooldown fill and the time text every frame. setText,
 * setFocus and OnClick_Use switch the row between highlighted and dimmed colors, and OnClick_Use
 * also starts the skill and logs a retention event.
 */
using UnityEngine;

public class icon_skill : MonoBehaviour {

	Datamanager.SKILL	m_Skill;

	UISprite			m_UIIcon;
	UISprite			m_UIIconBack;
	UILabel				m_UITime;
	UILabel				m_UIName;
	UILabel				m_UIText;

	page_field			m_PageField;
	public pop_skill	m_POPSkill;

	Vector3				m_TempVec;

	int 				m_Timer;

	System.Text.StringBuilder	m_TempStr = new System.Text.StringBuilder();

	public void Init(int nIndex)
	{
		// Rows are spaced 135 units apart starting from y 63, so index 2 sits at y -207.
		m_TempVec.Set(-230.0f,63-(135*nIndex),0.0f);
		transform.localPosition = m_TempVec;

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("hero_skill_");
		m_TempStr.Append((nIndex + 1).ToString());

		m_UIIcon.spriteName 	= m_TempStr.ToString();
		m_UIIconBack.spriteName = m_TempStr.ToString();

		// Only indices 0 to 3 bind a skill; any other index leaves m_Skill at its default.
		if(nIndex == 0)
		{
			m_UIName.text 		= GLOBAL.SKILL_NAME_DESC_SPEED;
			m_Skill 			= Datamanager.SKILL.SPEED;	
		}
		else if(nIndex == 1)
		{	
			m_UIName.text 		= GLOBAL.SKILL_NAME_DESC_ATT; 		
			m_Skill 			= Datamanager.SKILL.ATT;	
		}
		else if(nIndex == 2)
		{			
			m_UIName.text 		= GLOBAL.SKILL_NAME_DESC_JEWEL; 	
			m_Skill 			= Datamanager.SKILL.JEWEL;	
		}
		else if(nIndex == 3)
		{			
			m_UIName.text 		= GLOBAL.SKILL_NAME_DESC_PET;		
			m_Skill 			= Datamanager.SKILL.PET;	
		}		
	}

	public void setText(string nText)
	{
		m_UIText.text = nText;

		if(Datamanager.SkillUse(m_Skill))
		{
			m_UIText.color 									= UG.COLOR(255,255,255);
			m_UIName.GetComponent<UILabel>().color 			= UG.COLOR(255,140,0);
			m_UITime.alpha									= 1.0f;
		}
		else
		{
			m_UIText.color 									= UG.COLOR(86,63,49);
			m_UIName.GetComponent<UILabel>().color 			= UG.COLOR(129,88,61);
			m_UITime.alpha									= 0.3f;
		}

		// For example, 300,000,000 elapsed with a max time of 60 gives 0.5, so the icon is left
		// half filled.
		float fAlpha = DEF.GetSystemTime() - Datamanager.getTime(m_Skill);
		fAlpha /= 10000000.0f;
		fAlpha /= Datamanager.getSkillMaxTime(m_Skill);
		m_UIIcon.fillAmount = 1.0f - fAlpha;
	}

	public void setFocus()
	{
		m_UIText.color 									= UG.COLOR(255,255,255);
		m_UIName.GetComponent<UILabel>().color 			= UG.COLOR(255,140,0);
		m_UITime.alpha									= 1.0f;	
	}

	public void OnClick_Select()
	{
		m_POPSkill.SetFocus(m_Skill);
	}

	public void OnClick_Use(int nTime)
	{
		Datamanager.SkillStart(m_Skill, nTime);

		m_UIText.color 									= UG.COLOR(255,255,255);
		m_UIName.GetComponent<UILabel>().color 			= UG.COLOR(255,140,0);
		m_UITime.alpha									= 1.0f;

		string TempString 				= string.Empty;

		// The label becomes part of the logged event name: an ATT skill bought for 30 logs
		// "cash_skill_SKILL.ATT_30".
		if(m_Skill == Datamanager.SKILL.ATT)
		{
			TempString	="SKILL.ATT";
		}
		else if(m_Skill == Datamanager.SKILL.JEWEL)
		{
			TempString	="SKILL.JEWEL";
		}
		else if(m_Skill == Datamanager.SKILL.PET)
		{
			TempString	="SKILL.PET";
		}
		else if(m_Skill == Datamanager.SKILL.SPEED)
		{
			TempString	="SKILL.SPEED";
		}

		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append("cash_skill_");
		m_TempStr.Append(TempString.ToString());
		m_TempStr.Append("_");
		m_TempStr.Append(nTime.ToString());

		MyIgaw.Log_Retention(m_TempStr.ToString());

		m_UITime.color 									= UG.COLOR(255,200,0);
	}

	void Awake()
	{
		m_UIIcon 		= GetComponent<UISprite>();
		m_UIIconBack 	= transform.Find("back").GetComponent<UISprite>();
		m_UITime 		= transform.Find("time").GetComponent<UILabel>();
		m_UIName 		= transform.Find("name").GetComponent<UILabel>();
		m_UIText 		= transform.Find("text").GetComponent<UILabel>();
	}

	void	Update()
	{
		if(Datamanager.SkillUse(m_Skill))
		{
			Datamanager.UseSkill(m_Skill);
			
			float fAlpha = DEF.GetSystemTime() - Datamanager.getTime(m_Skill);
			fAlpha /= 10000000.0f;
			fAlpha /= Datamanager.getSkillMaxTime(m_Skill);


			// Once the full time has passed, the start time is set to now and the max time to 0.
			if(fAlpha >= 1)
			{
				Datamanager.setTime(m_Skill, DEF.GetSystemTime());
				Datamanager.setTimeMax(m_Skill, 0);
			}

			m_UIIcon.fillAmount = 1.0f - fAlpha;

			// Integer division is used here: a max of 60 with 150,000,000 elapsed leaves 45.
			long lTimeValue = Datamanager.getSkillMaxTime(m_Skill) - (DEF.GetSystemTime() - Datamanager.getTime(m_Skill))/10000000;

			m_UITime.text = DEF.GetIngTimeFormat(lTimeValue);
		}
		else
		{
			// While the skill is inactive, the fill is emptied, the skill is ended on every frame
			// and the time shows "-".
			m_UIIcon.fillAmount = 0.0f;

			Datamanager.EndSkill(m_Skill);
			m_UITime.text = "-";
		}
	}
}

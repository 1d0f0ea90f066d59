/*
 * Runs the skill popup, where the player picks one of four skills and activates it with cash, a
 * free video ad, or an in-app purchase. The static gSkill holds the focused skill, and the use,
 * free-time and timer helpers branch on it. Init clones four icons from a template and parks the
 * popup far off screen. Load fills the description texts, and LoadEnd hides the popup and moves it
 * into place. Each frame, Update drives the use flash, the open pulse, the free-time countdown and
 * the back key.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_skill : MonoBehaviour {
/// <summary>
/// Static focus shared by all instances. SetFocus writes it, and the use, free and timer methods
/// read it to choose a skill.
/// </summary>
public static Datamanager.SKILL gSkill;

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	private UISprite m_UIPOP;
	private UISprite m_UIFocus;
	private UISprite m_UIEffect;
	private UILabel m_UIFreeTime;
	private icon_skill[] m_UISkill;
	private pop m_POP;
	private Vector3 m_TempVec;
	private page_field m_PageField;
	private GameObject m_UINetwork;
	/// <summary>
	/// Frame counter for the flash after a paid use; 0 means idle and 1 starts it.
	/// </summary>
	private int m_UPEffect;
	private int m_OpenTimer;
	/// <summary>
	/// Description texts by skill index, left blank by Init until Load fills them.
	/// </summary>
	private string[] m_Text = new string[4];
	private string m_StrFreeTime = string.Empty;
	
	
	
	public void Open()
	{
		this.gameObject.SetActive(true);
		
		// Opening always resets the focus to the speed skill, which also refreshes the percentage
		// labels.
		SetFocus(Datamanager.SKILL.SPEED);
		
		m_OpenTimer = 1;
		
		m_UIFreeTime.gameObject.SetActive(false);
		
		// Hides the network waiting panel and its finish marker, which may be left over from an
		// earlier purchase.
		OnClick_CloseNetwork();
	}
	
	public bool SetFocus(Datamanager.SKILL nSort)
	{
		gSkill = nSort;
		
		RefreshInfo();
		
		// The marker moves down 135 units per enum value from y 13, so value 2 puts it at -257.
		// The same value indexes the four icons, so it must be 0 to 3.
		m_TempVec.Set(-227f, 13-(135*(int)nSort), 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		
		m_UISkill[(int)nSort].setFocus();
		
		return gSkill==nSort;
	}
	
	public void RefreshInfo()
	{
		// Each label shows its text and then the upgrade effect as a rounded percentage, so an
		// effect of 0.134 gives "text ( 13% )". Indices 0 to 3 are fixed here and do not depend on
		// the focus.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_Text[0]);
		m_TempStr.Append(" ( ");
		m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(0, DEF.getHeroUpgrade(0))*100)));
		m_TempStr.Append("% )");
		m_UISkill[0].setText(m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_Text[1]);
		m_TempStr.Append(" ( ");
		m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(1, DEF.getHeroUpgrade(1))*100)));
		m_TempStr.Append("% )");
		m_UISkill[1].setText(m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_Text[2]);
		m_TempStr.Append(" ( ");
		m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(2, DEF.getHeroUpgrade(2))*100)));
		m_TempStr.Append("% )");
		m_UISkill[2].setText(m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(m_Text[3]);
		m_TempStr.Append(" ( ");
		m_TempStr.Append(Mathf.Round((float)(DEF_Balancing_Emble.getHeroUpgradeEffect(3, DEF.getHeroUpgrade(3))*100)));
		m_TempStr.Append("% )");
		m_UISkill[3].setText(m_TempStr.ToString());
	}


	public void Load()
	{
		//Language
		gameObject.SetActive(true);
		// Whatever state it had before, the popup is inactive when Load returns.
		m_Text[0] = GLOBAL.SKILL_DESC_SPEED;
		m_Text[1] = GLOBAL.SKILL_DESC_ATT;
		m_Text[2] = GLOBAL.SKILL_DESC_JEWEL;
		m_Text[3] = GLOBAL.SKILL_DESC_PET;
		gameObject.SetActive(false);
	}
	
	
	
	
	public void OnClick_Use_30s()
	{
		// Costs 10 cash. If StartSkillEffect refuses the skill, nothing is charged, saved or
		// shown.
		int nCash = 10;
		
		if(DEF.Cash>=nCash)
		{
			if(m_PageField.StartSkillEffect((int)gSkill))
			{
				//Effect
				m_UPEffect = 1;
				
				DEF_MISSION.MissionComplete(0);
				
				DEF.UseCash(-nCash);
				
				// The icon receives the duration in seconds, 30 here.
				if(gSkill == Datamanager.SKILL.SPEED)
				{
					m_UISkill[0].OnClick_Use(30);
				}
				else if(gSkill == Datamanager.SKILL.ATT)
				{
					m_UISkill[1].OnClick_Use(30);
				}
				else if(gSkill == Datamanager.SKILL.JEWEL)
				{
					m_UISkill[2].OnClick_Use(30);
				}
				else if(gSkill == Datamanager.SKILL.PET)
				{
					m_UISkill[3].OnClick_Use(30);
				}
				
				DEF.SAVE();
				DEF.SAVE_DEVICE();
			}
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
	}
	
	public void OnClick_Use_10()
	{
		// Same flow as the 30-second use: 100 cash for 10*60 = 600 seconds.
		int nCash = 100;
		
		if(DEF.Cash>=nCash)
		{
			if(m_PageField.StartSkillEffect((int)gSkill))
			{
				//Effect
				m_UPEffect = 1;
				
				DEF_MISSION.MissionComplete(0);
				
				DEF.UseCash(-nCash);
				
				if(gSkill == Datamanager.SKILL.JEWEL)
				{
					m_UISkill[2].OnClick_Use(10*60);
				}
				else if(gSkill == Datamanager.SKILL.ATT)
				{
					m_UISkill[1].OnClick_Use(10*60);
				}
				else if(gSkill == Datamanager.SKILL.SPEED)
				{
					m_UISkill[0].OnClick_Use(10*60);
				}
				else if(gSkill == Datamanager.SKILL.PET)
				{
					m_UISkill[3].OnClick_Use(10*60);
				}
				
				DEF.SAVE();
				DEF.SAVE_DEVICE();
			}
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
	}
	
	
	public void OnClick_Use_60()
	{
		// Same flow: 500 cash for 60*6*60 = 21600 seconds. After this use, only SAVE runs.
		int nCash = 500;
		
		if(DEF.Cash>=nCash)
		{
			if(m_PageField.StartSkillEffect((int)gSkill))
			{
				//Effect
				m_UPEffect = 1;
				
				DEF_MISSION.MissionComplete(0);
				
				DEF.UseCash(-nCash);
				
				if(gSkill == Datamanager.SKILL.JEWEL)
				{
					m_UISkill[2].OnClick_Use(60*6*60);
				}
				else if(gSkill == Datamanager.SKILL.ATT)
				{
					m_UISkill[1].OnClick_Use(60*6*60);
				}
				else if(gSkill == Datamanager.SKILL.SPEED)
				{
					m_UISkill[0].OnClick_Use(60*6*60);
				}
				else if(gSkill == Datamanager.SKILL.PET)
				{
					m_UISkill[3].OnClick_Use(60*6*60);
				}
				
				DEF.SAVE();
			}
		}
		else
		{
			m_POP.Open("alert_less_cash");
		}
	}
	
	public void OnClick_Free()
	{
		// The free ad is offered only while the focused skill's stored free time is 0. If the ad
		// call returns false, the not-ready alert opens.
		if(getSkillFreeTime()==0)
		{
			if(gSkill == Datamanager.SKILL.JEWEL)
			{
				if(!MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_JEWEL)) m_POP.Open("alert_not_ready_video");
			}
			else if(gSkill == Datamanager.SKILL.ATT)
			{
				if(!MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_ATT)) m_POP.Open("alert_not_ready_video");
			}
			else if(gSkill == Datamanager.SKILL.SPEED)
			{
				if(!MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_SPEED)) m_POP.Open("alert_not_ready_video");
			}
			else if(gSkill == Datamanager.SKILL.PET)
			{
				if(!MyUnityAds.ShowUnityAds(MyUnityAds.FROM.FREE_SKILL_PET)) m_POP.Open("alert_not_ready_video");
			}
		}
	}
	
	
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}
	
	public void OnClick_Buy()
	{
		// Shows the network waiting panel during the store purchase. BuySuccess and
		// BuySuccessMonth reveal its finish child, and OnClick_CloseNetwork hides both.
		m_UINetwork.gameObject.SetActive(true);
		
		MyIAP.GetInstance().BuyItem("package_skill", "IOS_SKILL");
	}
	
	public void OnClick_Buy_Month()
	{
		m_UINetwork.gameObject.SetActive(true);
		
		MyIAP.GetInstance().BuyItem("monthly_vip_skill", "SKILL_VIP_RENEWABLE");
	}

	public void OnClick_CloseNetwork()
	{
		m_UINetwork.gameObject.SetActive(false);
		
		// Finds the finish marker by its full scene path from UI Root, so renaming any node on
		// that path breaks the lookup.
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill").Find("network").Find("finish").gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Static, so it needs no instance. It starts all four skills for 3600*6 = 21600 seconds and
	/// shows the finish marker.
	/// </summary>
	public static void BuySuccess()
	{
		Datamanager.SkillStart(Datamanager.SKILL.ATT, 3600*6);
		Datamanager.SkillStart(Datamanager.SKILL.SPEED, 3600*6);
		Datamanager.SkillStart(Datamanager.SKILL.JEWEL, 3600*6);
		Datamanager.SkillStart(Datamanager.SKILL.PET, 3600*6);
		
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill").Find("network").Find("finish").gameObject.SetActive(true);
	}
	
	
	public static void BuySuccessMonth()
	{
		// Thirty days: 3600*24*30 = 2592000 seconds for each skill.
		Datamanager.SkillStart(Datamanager.SKILL.ATT, 3600*24*30);
		Datamanager.SkillStart(Datamanager.SKILL.SPEED, 3600*24*30);
		Datamanager.SkillStart(Datamanager.SKILL.JEWEL, 3600*24*30);
		Datamanager.SkillStart(Datamanager.SKILL.PET, 3600*24*30);
		
		
		
		GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill").Find("network").Find("finish").gameObject.SetActive(true);
	}
	
	
	
	
	/// <summary>
	/// An unmatched focus returns 1, which counts as not free for OnClick_Free and shows the
	/// countdown in UpdateFreeSkill.
	/// </summary>
	private long getSkillFreeTime()
	{
		if(gSkill == Datamanager.SKILL.JEWEL)
		{
			return DEF.gSkillJEWELFreeTime;
		}
		else if(gSkill == Datamanager.SKILL.ATT)
		{
			return DEF.gSkillATTFreeTime;
		}
		else if(gSkill == Datamanager.SKILL.SPEED)
		{
			return DEF.gSkillSPDFreeTime;
		}
		else if(gSkill == Datamanager.SKILL.PET)
		{
			return DEF.gSkillPETFreeTime;
		}
		
		return 1;
	}
	
	private void resetSkillFreeTime()
	{
		// Hides the countdown and sets the focused skill's stored time to 0, so its free ad
		// becomes available again.
		m_UIFreeTime.gameObject.SetActive(false);
		
		if(gSkill == Datamanager.SKILL.JEWEL)
		{
			DEF.gSkillJEWELFreeTime = 0;
		}
		else if(gSkill == Datamanager.SKILL.ATT)
		{
			DEF.gSkillATTFreeTime= 0;
		}
		else if(gSkill == Datamanager.SKILL.SPEED)
		{
			DEF.gSkillSPDFreeTime= 0;
		}
		else if(gSkill == Datamanager.SKILL.PET)
		{
			DEF.gSkillPETFreeTime= 0;
		}
	}
	
	
	
	public void Init()
	{
		// Both lookups need the UI Root hierarchy, and every UI field is filled here, so Init must
		// run before the other methods.
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIFocus = m_UIPOP.transform.Find("focus").GetComponent<UISprite>();
		m_UIEffect = m_UIFocus.transform.Find("effect").GetComponent<UISprite>();
		m_UIFreeTime = transform.Find("pop").Find("button_buy_free").Find("wait_time").GetComponent<UILabel>();
		
		m_UINetwork = transform.Find("network").gameObject;

		// The template icon is cloned four times under its own parent, each clone is given its
		// index, and then the template is hidden.
		m_UISkill = new icon_skill[4];
		
		icon_skill icon = m_UIPOP.transform.Find("icon").GetComponent<icon_skill>();
		for(int i=0; i<m_UISkill.Length; i++)
		{
			m_UISkill[i] = UnityEngine.GameObject.Instantiate(icon, icon.transform.position, Quaternion.identity) as icon_skill;
			m_UISkill[i].transform.parent = icon.transform.parent;
			m_UISkill[i].transform.localScale = new Vector3(1, 1, 1);
			m_UISkill[i].Init(i);
		}
		icon.gameObject.SetActive(false);
		
		for(int i=0; i<4; i++) m_Text[i] = string.Empty;
		
		// Stays active but parked off screen at 10000,10000 until LoadEnd hides it and moves it to
		// 2000,275.
		gameObject.SetActive(true);
		
		m_TempVec.Set(10000f, 10000f, 0f);
		transform.localPosition = m_TempVec;
	}
	
	public void LoadEnd()
	{
		gameObject.SetActive(false);
		
		m_TempVec.Set(2000f, 275f, 0f);
		transform.localPosition = m_TempVec;
	}
	


	
	
	private void setTimeReady(int nSecond)
	{
		// Stores the duration and the current system time in the focused skill's timer pair.
		if(gSkill == Datamanager.SKILL.ATT)
		{
			DEF.gATTTimeMax = nSecond;
			DEF.gATTTime = DEF.GetSystemTime();
		}
		else if(gSkill == Datamanager.SKILL.SPEED)
		{
			DEF.gSPDTimeMax = nSecond;
			DEF.gSPDTime = DEF.GetSystemTime();
		}
		else if(gSkill == Datamanager.SKILL.JEWEL)
		{
			DEF.gGOLDTimeMax = nSecond;
			DEF.gGOLDTime = DEF.GetSystemTime();
		}
		else if(gSkill == Datamanager.SKILL.PET)
		{
			DEF.gPETTimeMax = nSecond;
			DEF.gPETTime = DEF.GetSystemTime();
		}
	}
	

	
	void Update()
	{
		UpEffect();
		UpdateOpen();
		UpdateFreeSkill();
		
		// Closing clears the back-key flag, so it is consumed once.
		if(DEF.gBACKKEY)
		{
			OnClick_Close();
			
			DEF.gBACKKEY = false;
		}
	}
	
	private void UpEffect()
	{
		if(m_UPEffect>0)
		{
			m_UPEffect++;
			
			m_UIEffect.gameObject.SetActive(true);
			m_UIEffect.spriteName = "basic_round";
			
			// On the first frame the counter is 2 and alpha is 0.16. Alpha falls 0.02 per frame to
			// 0 at counter 10, where the effect is hidden, alpha is reset to 1, and the sprite is
			// swapped.
			m_UIEffect.alpha = 0.2f-(m_UPEffect*0.02f);
			
			if(m_UPEffect==10)
			{
				m_UIEffect.alpha = 1f;
				m_UIEffect.gameObject.SetActive(false);
				m_UIEffect.spriteName = "shop_once";
			}
		}
	}
	
	private void UpdateOpen()
	{
		if(m_OpenTimer>0)
		{
			m_OpenTimer++;
			
			// Scale runs 0.98 up to 1.03, then 1.02, 1.01, 1.00, and then the timer resets to 0.
			int nTime = m_OpenTimer-2;
			float fS = 1f;
			
			if(nTime<6)
			{
				fS = 0.98f+(nTime*0.01f);
			}
			else if(nTime<9)
			{
				fS = 1.02f-((nTime-6)*0.01f);
			}
			else
			{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set(fS, fS, fS);
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
	
	private void UpdateFreeSkill()
	{
		if(getSkillFreeTime()>0)
		{
			if(!m_UIFreeTime.gameObject.activeSelf) m_UIFreeTime.gameObject.SetActive(true);
		
			// The stored value is read as UTC ticks, and ticks / 10000000 gives seconds. The
			// result is the seconds left of a 600-second wait, so a value stored 120 seconds ago
			// leaves 480.
			long lTime = 10*60-((System.DateTime.UtcNow.Ticks - getSkillFreeTime())/10000000);
			
			m_StrFreeTime = DEF.GetIngTimeFormat(lTime);
			
			// A null format result ends the wait through resetSkillFreeTime; otherwise the label
			// shows the formatted time.
			if(m_StrFreeTime==null)
			{
				resetSkillFreeTime();
			}
			else
			{
				m_UIFreeTime.text = m_StrFreeTime;
			}
		}
		else
		{
			if(m_UIFreeTime.gameObject.activeSelf) m_UIFreeTime.gameObject.SetActive(false);
		}
	}
}

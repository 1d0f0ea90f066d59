/*
 * Runs the passive skill popup: four icons cloned from a template in Init, a focus marker moved by
 * SetFocus, and three paid durations. Each use first needs a reset count of at least 10; below
 * that, it shows the count out of 10. Otherwise the confirm popup opens with index 0, 1 or 2, and
 * its OK calls back the matching Confirm method here. That method charges cash and gives the
 * duration to the focused icon.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;


public class pop_skill_passive : MonoBehaviour {
private page_field m_PageField;
	
	private pop m_UIPOP;
	
	
	private motion_pop m_POP;
	private UIGrid m_UIGrid;
	private UISprite m_UIFocus;
	private icon_skill_passive[] m_UISkill;
	
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	/// <summary>
	/// Icon index that the Confirm methods apply time to, set by SetFocus.
	/// </summary>
	private int m_Focus;
	private Vector3 m_TempVec = new Vector3();
	private pop_skill_passive_confirm m_POPConfirm;
	
	
	public void OnClick_Open()
	{
		this.gameObject.SetActive(true);
		
		m_POP.Play();
		
		Refresh();
		
		SetFocus(0);
	}

	public void Refresh()
	{
		for(int i=0; i<4; i++)
		{
			m_UISkill[i].Refresh();
		}
		
		// Reposition lays the grid children out again after the icons refresh.
		m_UIGrid.Reposition();
	}
	
	public void SetFocus(int nFocus)
	{
		m_Focus = nFocus;
		
		// The marker y is 13 minus 135 per index, so focus 3 sits at -392.
		m_TempVec.Set(-227f, 13-(135*m_Focus), 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}
	
	public void OnClick_Use1Hour()
	{
		if(DEF.gResetCount<10)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			// The message is the need-reset text followed by "( count[ffdd00] / 10 [-])". The
			// brackets are NGUI color markup.
			m_TempStr.Append( GLOBAL.ALERT_NEED_RESET10 );
			m_TempStr.Append("\n( ");
			m_TempStr.Append(DEF.gResetCount.ToString());
			m_TempStr.Append("[ffdd00] / 10 [-])");
			m_UIPOP.OpenByString(m_TempStr.ToString());
		}
		else
		{
			m_POPConfirm.Open( 0 );
		}
	}
	
	public void OnClick_Use1Hour_Confirm()
	{
		// 500 cash for 3600 seconds. Of the three Confirm methods, only this one calls SAVE.
		if(DEF.Cash>=500)
		{
			DEF.UseCash(-500);
			
			m_UISkill[m_Focus].UseSkill(3600);
			
			DEF.SAVE();
		}
		else
		{
			m_UIPOP.Open("alert_less_cash");
		}
	}
	

	public void OnClick_Use1Day()
	{
		if(DEF.gResetCount<10)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append( GLOBAL.ALERT_NEED_RESET10 );
			m_TempStr.Append("\n( ");
			m_TempStr.Append(DEF.gResetCount.ToString());
			m_TempStr.Append("[ffdd00] / 10 [-])");
			m_UIPOP.OpenByString(m_TempStr.ToString());
		}
		else
		{
			m_POPConfirm.Open( 1 );
		}
	}
	
	public void OnClick_Use1Day_Confirm()
	{
		// 2000 cash for 3600*24 = 86400 seconds.
		if(DEF.Cash>=2000)
		{
			DEF.UseCash(-2000);
			
			m_UISkill[m_Focus].UseSkill(3600*24);
		}
		else
		{
			m_UIPOP.Open("alert_less_cash");
		}
	}
	
	public void OnClick_Use1Week()
	{
		if(DEF.gResetCount<10)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append( GLOBAL.ALERT_NEED_RESET10 );
			m_TempStr.Append("\n( ");
			m_TempStr.Append(DEF.gResetCount.ToString());
			m_TempStr.Append("[ffdd00] / 10 [-])");
			m_UIPOP.OpenByString(m_TempStr.ToString());
		}
		else
		{
			m_POPConfirm.Open( 2 );
		}
	}
	
	public void OnClick_Use1Week_Confirm()
	{
		// 5000 cash for 3600*24*7 = 604800 seconds.
		if(DEF.Cash>=5000)
		{
			DEF.UseCash(-5000);
			
			m_UISkill[m_Focus].UseSkill(3600*24*7);
		}
		else
		{
			m_UIPOP.Open("alert_less_cash");
		}
	}
	
	
	public void RefreshTime()
	{
		for(int i=0; i<4; i++)
		{
			m_UISkill[i].RefreshTime();
		}
	}
	
	public void RefreshData()
	{
		// Recomputes all balancing data first, then refreshes the village on the field page.
		DEF_Balancing.AllDataRefresh();
		
		m_PageField.VillageRefresh();
	}

	

	public void Init(page_field nPageField)
	{
		m_PageField = nPageField;
		
		m_UIPOP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_POP = transform.Find("pop").GetComponent<motion_pop>();
		
		m_UIFocus = m_POP.transform.Find("focus").GetComponent<UISprite>();
		m_UIGrid = m_POP.transform.Find("Grid").GetComponent<UIGrid>();
		
		m_UISkill = new icon_skill_passive[4];
		icon_skill_passive icon = m_UIGrid.transform.Find("icon").GetComponent<icon_skill_passive>();
		
		for(int i=0; i<m_UISkill.Length; i++)
		{
			m_UISkill[i] = UnityEngine.GameObject.Instantiate(icon, icon.transform.position, Quaternion.identity) as icon_skill_passive;
			m_UISkill[i].transform.parent = icon.transform.parent;
			m_UISkill[i].transform.localScale = new Vector3(1, 1, 1);
			m_UISkill[i].Init(i, this);
		}
		icon.gameObject.SetActive(false);
		
		
		// The confirm popup is a child and receives this instance to call back.
		m_POPConfirm = transform.Find("pop_skill_passive_confirm").GetComponent<pop_skill_passive_confirm>();
		m_POPConfirm.Init( this );
	}
	
	
	void FixedUpdate()
	{
		if(DEF.gBACKKEY)
		{
			// The flag is cleared even while the general alert is open, and then nothing closes.
			// Otherwise an open confirm popup closes first, or else this popup does.
			DEF.gBACKKEY = false;
			
			if(!m_UIPOP.gameObject.activeSelf)
			{
				if(m_POPConfirm.gameObject.activeSelf)
				{
					m_POPConfirm.OnClick_Close();
				}
				else
				{
					OnClick_Close();
				}
			}
		}
	}
	
}

/*
 * Confirmation popup for a passive skill purchase. Open takes duration index 0, 1 or 2 and shows
 * its price of 500, 2000 or 5000. OK forwards to the matching Confirm method of the popup given to
 * Init and then closes.
 */
using UnityEngine;


public class pop_skill_passive_confirm : MonoBehaviour {
	private int m_Time;
	
	private UILabel m_UITime;
	private UILabel m_UICash;
	
	private pop_skill_passive m_POP;
	
	
	public void Open(int nTime)
	{
		gameObject.SetActive(true);
		
		m_Time = nTime;
		
		// Any other index leaves the labels as they were, and OK then only closes.
		if(m_Time==0)
		{
			m_UITime.text = string.Empty;
			m_UICash.text = "500";
		}
		else if(m_Time==1)
		{
			m_UITime.text = string.Empty;
			m_UICash.text = "2000";
		}
		else if(m_Time==2)
		{
			m_UITime.text = string.Empty;
			m_UICash.text = "5000";
		}
	}
	

	public void OnClick_OK()
	{
		if(m_Time==0)
		{
			m_POP.OnClick_Use1Hour_Confirm();
		}
		else if(m_Time==1)
		{
			m_POP.OnClick_Use1Day_Confirm();
		}
		else if(m_Time==2)
		{
			m_POP.OnClick_Use1Week_Confirm();
		}
		
		OnClick_Close();
	}
	
	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
	}
	
	
	public void Init(pop_skill_passive nPOP)
	{
		m_POP = nPOP;
		
		m_UITime = transform.Find("button_ok").Find("time").GetComponent<UILabel>();
		m_UICash = transform.Find("button_ok").Find("cash").GetComponent<UILabel>();
	}
}

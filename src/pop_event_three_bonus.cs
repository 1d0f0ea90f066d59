/*
 * Shows an event popup that pays a cash reward up to five times, gated both by calendar day and by
 * 24 hours of server time. Init must run first to cache the widgets. Open captures the server base
 * time and shows the reward, UpdateRewardTime swaps the claim button for a countdown, and
 * OnClick_GetBonus records the claim in DEF statics, saves, and plays the result popup.
 */
using UnityEngine;

public class pop_event_three_bonus : MonoBehaviour
{
	private motion_pop	m_UIPOP;
	private motion_pop	m_UIPOPResult;
	private UISprite	m_UIButton;
	private UILabel		m_UITime;
	private UILabel		m_UIReward;
	private UISprite	m_UIClose;
	private UILabel		m_UIRewardResult;
	
	private int			m_Reward;
	private long		m_ServerBaseTime;
	public void Open()
	{
		m_UIPOP.Play();
		m_ServerBaseTime= MyCheckTimeCheat.GetInstance().getTimeBase();
		MyCheckTimeCheat.GetInstance().getTime(); // 글로벌타임 업데이트..
		m_UIClose.gameObject.SetActive(true);
		m_UIPOPResult.gameObject.SetActive(false);
		
		DEF.DEBUG("m_ServerBaseTime : " + m_ServerBaseTime);
		DEF.DEBUG("DEF.gServerTime : " + DEF.gServerTime);
		Refresh();
	}
	
	private void Refresh()
	{
		m_Reward= getRewardCount();
		m_UIReward.text= m_Reward.ToString();
		m_UIRewardResult.text= m_Reward.ToString();
	}
	
	public void OnClick_Close()
	{
		gameObject.SetActive( false );
	}
	
	public void OnClick_GetBonus()
	{
		// A visible result popup means this opening has already paid out, so further clicks do
		// nothing.
		if (m_UIPOPResult.gameObject.activeSelf)
			return;
			
		if( DEF.gEVENTRewardCount < 5 )
		{
			// Packs the device's local date as yyyymmdd, so a later day compares as a larger
			// integer.
			int	tYMD= System.DateTime.Now.Year*10000;
			tYMD += System.DateTime.Now.Month*100;
			tYMD += System.DateTime.Now.Day;

			DEF.gEVENTRewardGetTime= m_ServerBaseTime + 86400000; // 86400초 후(다음날 이벤트 받기 가능)
			// Forcing the count to 5 ends the event: the count check above then rejects claims,
			// and getRewardCount returns 0.
			if( DEF.gEVENTRewardGetTime >= pop_event_three.gEventEndDay ) // 이벤트기간끝에 닿았으면 그걸로 종료
			{
				DEF.gEVENTRewardCount= 5;
				DEF.gEVENTDayNewYear= tYMD;
			}
			else // 기간끝이 아직 오지 않았으면 횟수증가
			{
				DEF.gEVENTRewardCount++;
				DEF.gEVENTDayNewYear= tYMD;
			}
			DEF.UseCash(m_Reward);
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			m_UIClose.gameObject.SetActive( false );
			m_UIPOPResult.Play();
		}
	}
	
	public void Init()
	{
		m_UIPOP = transform.GetComponent<motion_pop>();
		m_UIPOPResult = transform.Find("pop_result").GetComponent<motion_pop>();
		m_UIRewardResult = m_UIPOPResult.transform.Find("cash").GetComponent<UILabel>();
		m_UIButton = m_UIPOP.transform.Find("button").GetComponent<UISprite>();
		m_UITime = m_UIPOP.transform.Find("time").GetComponent<UILabel>();
		m_UIReward = m_UIPOP.transform.Find("cash").GetComponent<UILabel>();
		m_UIClose = m_UIPOP.transform.Find("close").GetComponent<UISprite>();
	}
	
	public bool UpdateRewardTime()
	{
		int	tYMD= System.DateTime.Now.Year*10000;
		tYMD += System.DateTime.Now.Month*100;
		tYMD += System.DateTime.Now.Day;
		
		// Both conditions must hold. The local date must be past the last claim day, and server
		// time must be past the stored next-claim time.
		if( DEF.gEVENTDayNewYear < tYMD && DEF.gEVENTRewardGetTime < DEF.gServerTime )
		{
			m_UIButton.gameObject.SetActive( true );
			m_UITime.gameObject.SetActive( false );
			return true;
		}
		else
		{
			m_UIButton.gameObject.SetActive( false );
			m_UITime.gameObject.SetActive( true );
			// Converts the remaining milliseconds to seconds; for example, 3,600,000 ms left gives
			// 3600.
			m_UITime.text= DEF.GetIngTimeFormat( (long)((m_ServerBaseTime + 86400000 - DEF.gServerTime)*0.001f) );
			return false;
		}
	}
	
	/// <summary>
	/// Returns 2000 for claim counts 0 to 4, and 0 once five claims are recorded.
	/// </summary>
	public int getRewardCount()
	{
		if (DEF.gEVENTRewardCount==0)
		{
			return 2000;
		}
		else if (DEF.gEVENTRewardCount==1)
		{
			return 2000;
		}
		else if (DEF.gEVENTRewardCount==2)
		{
			return 2000;
		}
		else if (DEF.gEVENTRewardCount==3)
		{
			return 2000;
		}
		else if (DEF.gEVENTRewardCount==4)
		{
			return 2000;
		}

		return 0;
	}
}

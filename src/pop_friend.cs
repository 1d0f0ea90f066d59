/*
 * Shows the player's friend count out of 500, plus an item notice that appears once the count
 * reaches 50. The notice can be toggled by hand, and after it is shown that way, Update counts
 * frames, fades it out over ten frames and then hides it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class pop_friend : MonoBehaviour
{
	private UILabel				m_UICount;
	private UISprite			m_UIItem;
	
	private StringBuilder		m_TempStr= new StringBuilder();
	
	private int					m_ShowTimer;
	
	public void Open()
	{
		gameObject.SetActive( true );
		m_UIItem.gameObject.SetActive( false );

		int	nCount= DEF.gFriendCount;
		// Only the displayed number is capped at 500; the item check below uses the uncapped
		// count.
		nCount= (nCount > 500)? 500:nCount;
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append( nCount.ToString() );
		m_TempStr.Append( "[ffdd00]" );
		if( DEF.gFriendCount < 50 )
		{
			m_TempStr.Append( " / 500" );
			m_UIItem.gameObject.SetActive( false );
		}
		else
		{
			m_TempStr.Append( " / 500" );
			m_UIItem.gameObject.SetActive( true );
		}
		
		m_UICount.text= m_TempStr.ToString();
	}
	
	public void OnClick_Share()
	{
		MyAllPlugin.GetInstance().Share();
		MyIgaw.Log_Retention("log_share_gift");
	}
	
	public void OnClick_Record()
	{
		MyAndroidPlugin.GetInstance().CallJavaFunc("StartRecord", string.Empty);
	}
	
	public void OnClick_Info()
	{
		if( m_UIItem.gameObject.activeSelf )
		{
			m_UIItem.gameObject.SetActive( false );
		}
		else
		{
			// Alpha is reset because a previous fade may have left it near zero.
			m_UIItem.alpha= 1f;
			m_UIItem.gameObject.SetActive( true );
			// Starting at 1 arms the frame counter in Update; 0 means no fade is running.
			m_ShowTimer= 1;
		}
	}
	
	private void Awake()
	{
		m_UICount= transform.Find("total_friend").Find("count").GetComponent<UILabel>();
		m_UIItem= transform.Find("last_item").GetComponent<UISprite>();
	}
	
	private void Update()
	{
		if( m_ShowTimer > 0 )
		{
			m_ShowTimer++;
			
			// Frames 1 to 300 only count. When the counter reaches 301, alpha becomes 0.9 and
			// drops by 0.1 each frame, and at 310 the item hides and the timer stops.
			int nTimer= m_ShowTimer-300;
			if( nTimer > 0 )
			{
				m_UIItem.alpha= 1f - ( 0.1f * nTimer );
				if( nTimer >= 10 )
				{
					m_UIItem.gameObject.SetActive( false );
					m_ShowTimer= 0;
				}
			}
		}
	}
}

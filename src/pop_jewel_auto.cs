/*
 * Popup for choosing the auto target jewel. Left and Right step DEF.gJewelTarget within 0 to 8 and
 * update the jewel sprite. Right refuses, with an alert, to move past gBestJewel while
 * DEF.gResetCount is 0. Init must run first to find the child objects, and the back key closes the
 * popup from FixedUpdate.
 */
using UnityEngine;

public class pop_jewel_auto : MonoBehaviour {
	
	/// <summary>
	/// Evaluates to 10800.
	/// </summary>
	public const int	AUTO_FREE_TIME = 60*60*3;
	
	motion_pop			m_UIPOP;
	UISprite			m_UIJewel;
	UISprite			m_UIPlay;

	System.Text.StringBuilder	m_TempStr       = new System.Text.StringBuilder();

	motion_pop			m_POPConfirm;
	
	motion_button		m_BTLeft;
	motion_button		m_BTRight;
	
	UILabel				m_ConfirmCash;
	
	UILabel				m_UICountFree;
	UILabel				m_UICount500;
	
	motion_button		m_BTFree;
	motion_button		m_BTStart;
	
	pop					m_POP;
	
	public void Open()
	{
		base.gameObject.SetActive( true );
		
		m_UIPOP.Play();

		SetJewelIcon();
	}
	
	public void OnClick_Close()
	{
		base.gameObject.SetActive( false );
	}
	
	public void OnClick_Left()
	{
		if( DEF.gJewelTarget > 0 )
		{
			DEF.gJewelTarget--;
			
			m_BTLeft.Play();
		}
		
		SetJewelIcon();
	}
	
	public void OnClick_Right()
	{
		// This check comes before the range test, so at gBestJewel with no resets the target
		// cannot rise even when it is below 8.
		if( DEF.gJewelTarget == pop_jewel.gBestJewel && DEF.gResetCount == 0 )
		{
			m_POP.Open( "alert_yet_jewel" );
			return;
		}
		if( DEF.gJewelTarget < 8 )
		{
			DEF.gJewelTarget++;
			
			m_BTRight.Play();
		}
		
		SetJewelIcon();
	}

	void SetJewelIcon()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("jewel_");
		// Target 0 maps to the sprite jewel_1.
		m_TempStr.Append( DEF.gJewelTarget + 1 );
		m_UIJewel.spriteName = m_TempStr.ToString();
	}
	
	public void Init()
	{
		m_POP		= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_UIPOP		= transform.Find("pop").GetComponent<motion_pop>();
		
		m_UIJewel	= m_UIPOP.transform.Find("jewel").GetComponent<UISprite>();


		m_UIPlay	= m_UIJewel.transform.Find("play").GetComponent<UISprite>();
		
		m_POPConfirm	= transform.Find("pop_confirm").GetComponent<motion_pop>();
		m_ConfirmCash	= m_POPConfirm.transform.Find("cash").GetComponent<UILabel>();
		
		m_BTLeft	= m_UIJewel.transform.Find("left").GetComponent<motion_button>();
		m_BTRight	= m_UIJewel.transform.Find("right").GetComponent<motion_button>();
		
		m_BTStart	= m_UIPOP.transform.Find("button_play").GetComponent<motion_button>();
	}
	
	void FixedUpdate()
	{
		if( DEF.gBACKKEY )
		{
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}
}

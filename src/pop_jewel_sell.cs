/*
 * Confirm popup that sets the focused jewel count to zero and saves. Open starts a short scale
 * pop-in on the child pop sprite, and the back key closes the popup.
 */
using UnityEngine;

public class pop_jewel_sell : MonoBehaviour {
	
	UISprite			m_UIPOP;
	
	int					m_OpenTimer		= 0;
	Vector3				m_TempVec		= new Vector3();
	 
	int					m_ButtonTimer	= 0;
	
	public void Open()
	{
		// Ignored while the animation runs. OnDisable resets the timer so the next Open animates
		// again.
		if( m_OpenTimer == 0 )
		{
			m_OpenTimer = 1;
			this.gameObject.SetActive( true );
		}
	}
	
	public void OnClick_Close()
	{
		this.gameObject.SetActive( false );
	}

	public void OnClick_Sell()
	{
		// Uses the index shared through pop_jewel.gFocus.
		DEF.gJewel[pop_jewel.gFocus] = 0;
		DEF.SAVE();
		
		this.gameObject.SetActive( false );
	}
	
	void Awake()
	{
		m_UIPOP		= transform.Find( "pop" ).GetComponent<UISprite>();
	}
	
	void OnDisable()
	{
		m_OpenTimer = 0;
	}
	
	void Update ()
	{
		UpdateOpen();
		UpdateButton();
		if( DEF.gBACKKEY )
		{
			DEF.gBACKKEY = false;
			OnClick_Close();
		}
	}
	
	void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer ++;
			
			int				nIndex		= m_OpenTimer - 2;
			float			fScale		= 1;
			
			// The scale goes from 0.98 up to 1.03 at nIndex 5, back down to 1.0 at nIndex 8, then
			// stops.
			if( nIndex < 6 )
			{
				fScale	= 0.98f + ( (float)nIndex * 0.01f );
			}
			else if( nIndex < 9 )
			{
				fScale	= 1.02f - ( (float)( nIndex - 6 ) * 0.01f );
			}
			else
			{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set( fScale, fScale, fScale );
			m_UIPOP.transform.localScale = m_TempVec;
		}
	}
	
	void UpdateButton()
	{
		if( m_ButtonTimer > 0 )
		{
			m_ButtonTimer ++;
			
			int				nIndex		= m_ButtonTimer - 2;
			if( nIndex == 0 )
			{
				m_ButtonTimer = 0;
			}
		}
	}
}

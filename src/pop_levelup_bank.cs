/*
 * Level-up popup for the bank. Each Open raises DEF.gBankLevel by one, saves, shows the new level
 * and a stage title, and plays a scale pop-in. Closing waits 0.15 seconds.
 */
using UnityEngine;
using System.Collections;

public class pop_levelup_bank : MonoBehaviour {

	UILabel				m_UILevel;
	UILabel				m_UIStage;
	
	int					m_OpenTimer		= 0;
	Vector3				m_TempVec		= new Vector3();
	
	System.Text.StringBuilder	m_TempStr       = new System.Text.StringBuilder();
	
	public void Open()
	{
		base.gameObject.SetActive( true );
		
		m_OpenTimer = 1;
		
		m_TempStr.Remove(0, m_TempStr.Length);

		// Fills "[%]" with the previous stage number. For example, STAGE 5 gives 4.
		m_TempStr.Append( GLOBAL.COSTUME_LEVEL_GET.Replace( "[%]", "" + ( DEF.STAGE - 1 ) ) );

		m_UIStage.text = m_TempStr.ToString();


		// Every Open call raises the level, so opening twice counts twice. Both save calls come
		// after the change.
		DEF.gBankLevel ++;

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		// Shown 1-based, so a gBankLevel of 2 shows LV.3.
		m_TempStr.Append( DEF.gBankLevel + 1 );
		m_UILevel.text	= m_TempStr.ToString();

	}
	
	public void OnClick_Close()
	{
		// A coroutine delays deactivation by 0.15 seconds.
		StartCoroutine( OnClick_Close_Button() );
	}
	
	private IEnumerator OnClick_Close_Button()
	{
		yield return new WaitForSeconds( 0.15f );

		this.gameObject.SetActive( false );
		yield return null;
	}
	
	void Awake()
	{
		m_UIStage		= transform.Find( "title" ).GetComponent<UILabel>();
		m_UILevel		= transform.Find( "level" ).GetComponent<UILabel>();

	}
	
	void Update ()
	{
		UpdateOpen();
		if( DEF.gBACKKEY )
		{
			OnClick_Close();
			DEF.gBACKKEY = false;
		}
	}
	
	void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer ++;
			
			int				nIndex		= m_OpenTimer - 2;
			float			fScale		= 1;
			
			// Uses the same 0.98 to 1.03 to 1.0 curve as the sell popup, applied to this object.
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
			base.transform.localScale = m_TempVec;
		}
	}
	
	
}

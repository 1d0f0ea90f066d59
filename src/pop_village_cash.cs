/*
 * Popup that sells an immediate collection at a village building for cash. Open prices it from the
 * building's original time. Buy waits 0.15 seconds, then deducts cash if there is enough, restarts
 * the building's timer at the current system time, adds its gold, saves and logs the purchase.
 * Close and the back key hide the popup without buying.
 */
using UnityEngine;
using System.Collections;

public class pop_village_cash : MonoBehaviour 
{
	int					m_Index ;
	int					m_Cash ;
	
	motion_pop			m_UIPOP ;
	UILabel				m_UICash ;

	


	System.Text.StringBuilder 	m_TempStr = new System.Text.StringBuilder();
	
	// Use this for initialization
	void Awake () 
	{
		m_UIPOP 	= this.transform.Find("pop").GetComponent<motion_pop>() ;
		m_UICash	= m_UIPOP.transform.Find("cash").GetComponent<UILabel>() ;
	}


	public void Open( int nIndex )
	{
		this.gameObject.SetActive( true ) ;
		m_UIPOP.gameObject.SetActive(true) ;
		m_UIPOP.Play() ;

		m_Index	= nIndex ;
		// One unit per 600 of original time, at least 1, times 10: 3000 gives 5 units and 50 cash,
		// while 300 gives 0, raised to 1, and 10 cash.
		int nRand	= (int)(DEF_Balancing_Village.getVillage_Time_Original(m_Index)/600.0f) ;
		nRand	= nRand<1 ? 1 : nRand ;
		m_Cash		= nRand*10 ;
		m_UICash.text	= "" + m_Cash ;
	}
	
	public void OnClick_Close()
	{
		StartCoroutine( OnClick_Close_Button() ) ;
	}
	
	IEnumerator OnClick_Close_Button()
	{
		yield return new WaitForSeconds( 0.15f ) ;
		this.gameObject.SetActive( false ) ;
		m_UIPOP.gameObject.SetActive(false) ;
		yield return null;
	}
	
	public void OnClick_Buy()
	{
		StartCoroutine( OnClick_Buy_Button() ) ;
	}
	
	IEnumerator OnClick_Buy_Button()
	{
		yield return new WaitForSeconds( 0.15f ) ;
		
		// When cash is short, nothing happens and the popup stays open.
		if( DEF.Cash >= m_Cash )
		{
			DEF.UseCash( -m_Cash ) ;
			this.gameObject.SetActive( false ) ;
			m_UIPOP.gameObject.SetActive( false ) ;

			// The timer is reset before the gold is added, and the save covers both.
			DEF.SetBuildingTime( m_Index , DEF.GetSystemTime() ) ;
			DEF.PlusCoin( DEF_Balancing_Village.getVillage_GetGold(m_Index , false) ) ;
			DEF.SAVE() ;

			m_TempStr.Remove( 0 , m_TempStr.Length ) ;
			m_TempStr.Append( "cash_village_fast_" ) ;
			m_TempStr.Append( m_Index.ToString() ) ;
			MyIgaw.Log_Retention( m_TempStr.ToString() ) ;
		}
		yield return null;
	}	

	void Update () 
	{
		if( DEF.gBACKKEY == true )
		{
			this.gameObject.SetActive( false ) ;
			m_UIPOP.gameObject.SetActive( false ) ;
			DEF.gBACKKEY = false ;
		}
	}
}

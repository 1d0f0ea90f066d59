/*
 * Popup for buying the next village manager with cash or gold. DEF.gVillageManager is both the
 * index of the manager on offer and the count already bought. RefreshManger fills the labels from
 * it, and BuyManager spends, starts that building's timer if needed, advances the index and saves.
 * The buy coroutine then reopens the popup to show the next level. Init must run before Open,
 * since it finds all the widgets.
 */
using UnityEngine;
using System.Collections;
using ScottGarland;

public class pop_village_manager : MonoBehaviour 
{
	/// <summary>
	/// Guard set on a buy tap and cleared when the coroutine finishes or the object is disabled, so
	/// taps during the 0.15 second delay are ignored.
	/// </summary>
	bool				m_Touch				= false ;

	UISprite			m_UIPOP ;
	
	Vector3				m_TempVec ;
	
	pop					m_POP ;
	page_village		m_PageVillage ;

	UISprite			m_UIBuilding ;
	UILabel				m_UITitle ;
	UILabel				m_UIName ;
	UILabel				m_UIUPCash ;
	UILabel				m_UIUPGold ;
	UISprite			m_UIUPGoldIcon ;
	UISprite			m_UIUPGoldBT ;
	UILabel				m_UILevel ;
	/// <summary>
	/// Gold price of the manager shown, cached so that Update can dim the gold button each frame.
	/// </summary>
	BigInteger			m_ManagerCoin		= new BigInteger("0") ;
	int					m_OpenTimer			= 0 ;

	System.Text.StringBuilder 	m_TempStr = new System.Text.StringBuilder();




	// Use this for initialization
	public void Init () 
	{
		m_POP			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>() ;
		m_PageVillage	= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>() ;

		m_UIPOP 		= this.transform.Find("pop").GetComponent<UISprite>() ;
		m_UILevel 		= m_UIPOP.transform.Find("level").GetComponent<UILabel>() ;
		m_UIBuilding 	= m_UIPOP.transform.Find("building").GetComponent<UISprite>() ;
		m_UIName 		= m_UIPOP.transform.Find("name").GetComponent<UILabel>() ;
		m_UITitle 		= m_UIPOP.transform.Find("title").GetComponent<UILabel>() ;
		m_UIUPCash 		= m_UIPOP.transform.Find("cash").GetComponent<UILabel>() ;
		m_UIUPGold 		= m_UIPOP.transform.Find("gold").GetComponent<UILabel>() ;
		m_UIUPGoldIcon 	= m_UIPOP.transform.Find("icon_gold").GetComponent<UISprite>() ;
		m_UIUPGoldBT 	= m_UIPOP.transform.Find("button_gold").GetComponent<UISprite>() ;
	}


	public void Open() 
	{
		m_OpenTimer	= 1 ;
		this.gameObject.SetActive( true ) ;

		this.RefreshManger() ;
	}

	public void OnClick_Close()
	{
		this.gameObject.SetActive( false ) ;
	}


	public void OnClick_Buy_Cash()
	{
		if( m_Touch == false )
		{
			m_Touch	= true ;
			StartCoroutine( OnClick_Buy_Button(true) ) ;
		}
	}

	public void OnClick_Buy_Gold()
	{
		if( m_Touch == false )
		{
			m_Touch	= true ;
			StartCoroutine( OnClick_Buy_Button(false) ) ;
		}
	}

	IEnumerator OnClick_Buy_Button( bool nCash )
	{
		yield return new WaitForSeconds( 0.15f ) ;
		
		if( this.BuyManager( nCash ) )
		{
			this.Open() ;
			// At 25 the popup closes right after the refresh that Open performs.
			if( DEF.gVillageManager == 25 )
			{
				this.gameObject.SetActive( false ) ;
			}
		}
		m_Touch	= false ;
		yield return null;
	}
	
	public bool BuyManager( bool nCash )
	{
		bool nResult	= false ;
		if( nCash == true )
		{
			// Price comes from the current manager index; the negated value makes UseCash deduct
			// it.
			long cash = DEF_Balancing_Village.getVillage_ManagerCash( DEF.gVillageManager ) ;
			if( DEF.Cash >= cash )
			{
				DEF.UseCash( -cash ) ;
				nResult = true ;
				
				m_TempStr.Remove( 0 ,m_TempStr.Length ) ;
				m_TempStr.Append( "cash_village_manager_" ) ;
				m_TempStr.Append( DEF.gVillageManager.ToString() ) ;
				MyIgaw.Log_Retention( m_TempStr.ToString() ) ;
			}
			else
			{
				m_POP.Open( "alert_less_cash" ) ;
			}
		}
		else
		{
			BigInteger gold = DEF_Balancing_Village.getVillage_ManagerGold( DEF.gVillageManager ) ;
			// Unlike the cash path, a gold shortfall shows no alert; Update dims the button
			// instead.
			if( DEF.Coin >= gold )
			{
				DEF.MinusCoin( gold ) ;
				nResult = true ;
			}
		}

		if( nResult == true )
		{
			m_TempStr.Remove( 0 ,m_TempStr.Length ) ;
			m_TempStr.Append( "Village_Open_" ) ;
			m_TempStr.Append( DEF.gVillageManager.ToString() ) ;
			MyIgaw.Log_Retention( m_TempStr.ToString() ) ;

			// A built building with no recorded time gets its timer started now.
			if( DEF.VillageBuildingLevel(DEF.gVillageManager) > 0 && DEF.GetBuildingTime(DEF.gVillageManager) == 0 )
			{
				DEF.SetBuildingTime( DEF.gVillageManager , DEF.GetSystemTime() ) ;
			}
			// Advanced only after every lookup that uses the old index.
			DEF.gVillageManager	+= 1 ;
			m_PageVillage.RefreshManagerIcon() ;
			DEF.SAVE() ;
			return true ;
		}
		return false ;
	}


	public void RefreshManger() 
	{
		int nIndex		= DEF.gVillageManager ;
			
		m_TempStr.Remove( 0 ,m_TempStr.Length ) ;
		m_TempStr.Append( "shop_" ) ;
		// Sprite and level are 1-based: index 0 gives "shop_1" and "LV.1".
		m_TempStr.Append( (nIndex+1).ToString() ) ;
		m_UIBuilding.spriteName	= m_TempStr.ToString() ;
				
		m_TempStr.Remove( 0 ,m_TempStr.Length ) ;
		m_TempStr.Append( "LV." ) ;
		m_TempStr.Append( (nIndex+1).ToString() ) ;
		m_UILevel.text	= m_TempStr.ToString() ;
		m_UIUPCash.text		= DEF_String.ShowShort( DEF_Balancing_Village.getVillage_ManagerCash( nIndex ).ToString() ) ;
		m_UIUPGold.text		= DEF_String.ShowShort( DEF_Balancing_Village.getVillage_ManagerGold( nIndex ).ToString() ) ;
		m_ManagerCoin		= DEF_Balancing_Village.getVillage_ManagerGold( nIndex ) ;
		m_UIName.text		= GLOBAL.VILLAGE_NAME[nIndex] ;
	}

	void OnDisable()
	{
		// Deactivating the object stops its coroutines, so the guard is reset here rather than
		// left set.
		m_Touch	= false ;
	}

	// Update is called once per frame
	void Update () 
	{
		this.UpdateOpen() ;

		if( DEF.Coin < m_ManagerCoin )
		{
			m_UIUPGoldBT.alpha	= 0.3f ;
			m_UIUPGold.alpha	= 0.3f ;
		}
		else
		{
			m_UIUPGoldBT.alpha	= 1.0f ;
			m_UIUPGold.alpha	= 1.0f ;
		}

		// Ignored while the alert popup is open, so the back key reaches the alert first.
		if( DEF.gBACKKEY == true && m_POP.gameObject.activeSelf == false )
		{
			DEF.gBACKKEY = false ;
			this.gameObject.SetActive(false) ;
		}
	}

	
	void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer++ ;
			// Same curve as the treasure popup: 0.98 up to 1.03 over six frames, then back to
			// 1.00.
			int i = m_OpenTimer - 2 ;
			float scale = 1.0f ;
			if( i < 6 )
			{
				scale = 0.98f + (0.01f*i) ;
			}
			else if( i < 9 )
			{
				scale = 1.02f - (0.01f*(i-6)) ;
			}
			else
			{
				m_OpenTimer = 0 ;
			}
			m_TempVec.Set( scale , scale , scale ) ;
			m_UIPOP.transform.localScale	= m_TempVec ;
		}
	}
}

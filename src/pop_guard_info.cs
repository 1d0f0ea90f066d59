/*
 * Detail popup for one armor or helmet costume piece. Init caches the labels, sprites and the
 * other pages the popup talks to, and it must run before Open. Open stores the sort and index,
 * redraws through Refresh and starts a short scale-in animation. Buying goes through a coroutine
 * that spends cash, saves, redraws this popup and the guard page, and equips the piece on its
 * first purchase. Equipping writes the focus through DEF_COSTUME, refreshes the guard and field
 * pages, saves and closes. Update keeps the currency labels current and handles the back key.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ScottGarland;

public class pop_guard_info : MonoBehaviour
{
	/// <summary>
	/// Set while a purchase coroutine is pending, so repeated taps cannot start a second one. The
	/// coroutine clears it when it ends.
	/// </summary>
	bool			m_OnClickBuy = ( false );
	int				m_Index = ( 0 );
	DEF_COSTUME.SORT	m_Sort = ( DEF_COSTUME.SORT.ARMOR );
	StringBuilder	m_TempStr = new StringBuilder();
	UILabel			m_UICoin = (null);
	UILabel			m_UIEmble = (null);
	UILabel			m_UICash = (null);
	
	UISprite		m_UIIcon = ( null );
	UILabel			m_UIName = ( null );
	UILabel			m_UIState = ( null );

	UILabel			m_UIFirstText = ( null );
	UILabel			m_UISecondTitle = ( null );
	UILabel			m_UISecondText = ( null );
	UILabel			m_UIButtonTextMax = ( null );
	UILabel			m_UIButtonText = ( null );
	UILabel			m_UIButtonCash = ( null );
	UISprite		m_UIButtonSet = ( null );
	UISprite		m_UIButtonUp = ( null );
	UILabel			m_UIButtonSetText = ( null );
	UISprite		m_UIPOP = ( null );

	pop				m_POP = ( null );
	page_guard		m_PageGuard = ( null );
	page_field		m_PageField = ( null );

	/// <summary>
	/// Last values shown in the currency labels. Update rewrites a label only when the matching
	/// value in DEF differs.
	/// </summary>
	BigInteger		m_ShowCoin;
	BigInteger		m_ShowEmble;
	long			m_ShowCash = (0);

	/// <summary>
	/// Animation frame counter: 0 means idle, Open sets it to 1, and UpdateOpen advances it.
	/// </summary>
	int				m_OpenTimer = (0);
	Vector3			m_TempVec = ( Vector3.zero );
	

	
	public void Open( DEF_COSTUME.SORT nSort , int nIndex )
	{
		m_Index = ( nIndex );
		m_Sort = ( nSort );
		gameObject.SetActive( true );
		Refresh();

		m_OpenTimer = ( 1 );
		// Clearing the flag here lets a reopened popup accept a purchase again.
		m_OnClickBuy = ( false );

 	}


	public void OnClick_Set()
	{
		// Only an owned piece (level above 0) can be equipped or unequipped; a tap on a level 0
		// piece does nothing.
		int			i = ( DEF_COSTUME.Level( m_Sort , m_Index ) );
		if ( i > 0 ){	
			OnClick_Set_Button();	
		}
	
	}

	void OnClick_Set_Button()		// 착용
	{
		int			i = ( m_Index );
		// Compared with the focus of this piece's sort. Tapping the equipped piece passes -1,
		// so the button toggles it off.
		if ( m_Index == DEF_COSTUME.getFocus( m_Sort ) ){
			i = ( -1 );
		}
		DEF_COSTUME.setFocus( m_Sort , i );
		m_PageGuard.ButtonRefresh( m_Sort );
		m_PageField.ChangeCostume();

		// If gOpen marks this piece, the mark is reset to -1 once the piece is set.
		if ( m_Index == DEF_COSTUME.gOpen ){
			DEF_COSTUME.gOpen = ( -1 );
		}

		// Saving comes after the focus and gOpen changes so that both are stored; the popup then
		// closes.
		DEF.SAVE();
		RefreshSetButton();
		m_PageGuard.ScrollLoad();
		Close();

	}

	public void Refresh()
	{
		m_TempStr.Remove( 0 , m_TempStr.Length );
		m_TempStr.Remove( 0 , m_TempStr.Length ); 

		if ( m_Sort == DEF_COSTUME.SORT.ARMOR ){
			// Sprite names are 1-based: index 0 gives icon_armor_1.
			m_TempStr.Append(  "icon_armor_" + ( m_Index + 1 ).ToString() );
		}else if ( m_Sort == DEF_COSTUME.SORT.HELMET ){
			m_TempStr.Append(  "icon_helmet_" + ( m_Index + 1 ).ToString() );
		}
		
		m_UIIcon.spriteName = ( m_TempStr.ToString() );

		int		tCostumeLevel = ( DEF_COSTUME.Level( m_Sort , m_Index ) );
		m_TempStr.Remove( 0 , m_TempStr.Length ); 
		if ( m_Sort == DEF_COSTUME.SORT.ARMOR ){
			m_TempStr.Append( GLOBAL.GetArmorName( m_Index ) );
		}else if ( m_Sort == DEF_COSTUME.SORT.HELMET ){
			m_TempStr.Append( GLOBAL.GetHelmetName( m_Index ) );
		}

		m_UIName.text = ( m_TempStr.ToString() );
				 
		if ( tCostumeLevel == 0 ){	//	개방 되지 않았다면..
			m_TempStr.Remove( 0 , m_TempStr.Length ); 
			// A locked piece shows the info template with its [%] placeholder replaced by the
			// stage from AutoOpenStage.
			m_TempStr.Append( GLOBAL.COSTUME_LEVEL_INFO.Replace( "[%]" , DEF_COSTUME.AutoOpenStage( m_Sort , m_Index ).ToString( ) ) );
			m_UIState.text = ( m_TempStr.ToString() );
		}else{
			m_TempStr.Remove( 0 , m_TempStr.Length ); 
			// An owned piece shows its level in green and its current ability text in yellow on
			// the next line; level 3, for example, gives LV.3 followed by the ability line.
			m_TempStr.Append( "[9BEE2A]LV." + tCostumeLevel.ToString() + "\n[FFDD00]" + DEF_COSTUME.getAbillityText( m_Sort , m_Index , DEF_COSTUME.getAbillity( m_Sort , m_Index ) ) );
			m_UIState.text = ( m_TempStr.ToString() );
		}

		if ( m_Sort == DEF_COSTUME.SORT.ARMOR ){
			m_UIFirstText.text = ( GLOBAL.ARMOR_TEXT[ m_Index ] );
		}else if ( m_Sort == DEF_COSTUME.SORT.HELMET ){
			m_UIFirstText.text = ( GLOBAL.HELMET_TEXT[ m_Index ] );
		}

		if ( m_Sort == DEF_COSTUME.SORT.ARMOR ){	//	방어구라면..추가기능이 없습니당~
			m_UISecondTitle.gameObject.SetActive( false );
			m_UISecondText.gameObject.SetActive( false );
		}else{
			m_UISecondTitle.gameObject.SetActive( false );
			m_UISecondText.gameObject.SetActive( false );	

		}
		// Whichever branch runs above, the second title and text end up hidden.
		m_UISecondTitle.gameObject.SetActive( false );
		m_UISecondText.gameObject.SetActive( false );	

		// The price comes from getUpgradeCash by index. At level 0 the button reads buy now, and
		// at higher levels it shows the next ability step. At CostumeMax only the max text stays
		// visible.
		if ( tCostumeLevel < DEF_COSTUME.CostumeMax( m_Index ) ){
			m_UIButtonTextMax.gameObject.SetActive( false );
			m_UIButtonText.gameObject.SetActive( true );
			m_UIButtonCash.gameObject.SetActive( true );

			m_UIButtonCash.text = ( DEF_COSTUME.getUpgradeCash( m_Index ).ToString() );
			if ( tCostumeLevel == 0 ){
				m_UIButtonText.text = ( GLOBAL.GetStringGlobal( GLOBAL.TAG.WORD_BUY_NOW ) );
			}else{
				m_TempStr.Remove( 0 , m_TempStr.Length ); 
				m_TempStr.Append( DEF_COSTUME.getAbillityUPText( m_Sort , m_Index , DEF_COSTUME.getAbillityUP( m_Sort , m_Index ) ) );
				m_UIButtonText.text = ( m_TempStr.ToString() );
			}
		}else{
			m_UIButtonTextMax.gameObject.SetActive( true );
			m_UIButtonText.gameObject.SetActive( false );
			m_UIButtonCash.gameObject.SetActive( false );		
		}

		RefreshSetButton();
	}
	void RefreshSetButton()
	{
		int			tLevel = 	DEF_COSTUME.Level( m_Sort , m_Index ) ;
		// Without a set button the upgrade button sits centered at x 0; an unowned piece has none.
		m_UIButtonSet.gameObject.SetActive( false );
		m_TempVec.Set( 0 , -231 , 0 );
		m_UIButtonUp.transform.localPosition = ( m_TempVec );
		// An owned armor piece with an index below 5 gets the set button at x 80, and the upgrade
		// button moves to x -80. Every other piece keeps the centered layout.
		if ( tLevel != 0 ){
			if ( m_Sort == DEF_COSTUME.SORT.ARMOR ){
				if ( m_Index < 5 ){
					m_UIButtonSet.gameObject.SetActive( true );
					m_TempVec.Set( 80 , -231 , 0 );
					m_UIButtonSet.transform.localPosition = ( m_TempVec );
					m_TempVec.Set( -80 , -231 , 0 );
					m_UIButtonUp.transform.localPosition = ( m_TempVec );
				}
				
			}

			// The set button label shows the mount word in yellow for the focused piece and the
			// unmount word otherwise. It is written even when the button stays hidden.
			if ( m_Index == DEF_COSTUME.getFocus( m_Sort ) ){
				m_TempStr.Remove( 0 , m_TempStr.Length ); 
				m_TempStr.Append( "[ffdd00]" + GLOBAL.GetStringGlobal( GLOBAL.TAG.WORD_COSTUME_MOUNT ) );
				m_UIButtonSetText.text = ( m_TempStr.ToString() );
			}else{
				m_UIButtonSetText.text = ( GLOBAL.GetStringGlobal( GLOBAL.TAG.WORD_COSTUME_UNMOUNT ) );
			}
		}
	}

	public void OnClick_Buy()
	{
		if ( m_OnClickBuy == false ){
			m_OnClickBuy = ( true );
			StartCoroutine( OnClick_Buy_Button() );
		}
		
	}

	IEnumerator OnClick_Buy_Button()
	{
		// A 0.1 second delay comes before the price check.
		yield return new WaitForSeconds( 0.1f );
		int				tCash = ( 0 );

		tCash = DEF_COSTUME.getUpgradeCash( m_Index );

		// The price is checked against cash before Buy runs. UseCash receives the negated price,
		// just as in the gold shop's calls.
		if ( tCash <= DEF.Cash ){
			DEF_COSTUME.Buy( m_Sort , m_Index );
			DEF.UseCash( -tCash );
			DEF.SAVE();
			
			// Refresh runs after Buy, so the popup shows the new level and the next price.
			Refresh();
			m_PageGuard.ScrollLoad();

			m_TempStr.Remove( 0 , m_TempStr.Length );
			if ( m_Sort == DEF_COSTUME.SORT.ARMOR ){
				m_TempStr.Append( "cash_costume_armor_" );
			}else if ( m_Sort == DEF_COSTUME.SORT.HELMET ){
				m_TempStr.Append( "cash_costume_helmet_" );
			}else{
				m_TempStr.Append( "cash_costume_all_" );
			}
			// The retention event key combines sort and index; armor index 3, for example, logs
			// cash_costume_armor_3.
			m_TempStr.Append( m_Index.ToString() );
			MyIgaw.Log_Retention(m_TempStr.ToString() );

			int		tLevel = 	DEF_COSTUME.Level( m_Sort , m_Index );
			// Level 1 right after a purchase marks a first purchase. It equips the piece and
			// closes the popup through OnClick_Set_Button.
			if ( tLevel == 1 ){
				OnClick_Set_Button();
			}
		}else{
			m_POP.Open( "alert_less_cash" );
		}

		// Reached on both success and failure, so the buy button responds again afterwards.
		m_OnClickBuy = ( false );
		yield return null;
	}
	
	
	public void Close()
	{
		gameObject.SetActive( false );
	}
	public void Init()
	{
		// Every reference is found by its hierarchy path here. Open, Refresh and Update use them
		// without checks, so Init must run first.
		m_POP			= ( GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>() );
		
		m_PageGuard		= (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>());
		m_PageField		= (GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>());
		
		m_UICoin			= (transform.Find( "gold" ).GetComponent<UILabel>() );
		m_UIEmble		= (transform.Find( "emble" ).GetComponent<UILabel>() );
		m_UICash		= (transform.Find( "cash" ).GetComponent<UILabel>() );
		
		m_UIPOP			= (transform.Find( "pop" ).GetComponent<UISprite>() );
		m_UIIcon			= (transform.Find( "pop" ).Find( "main" ).Find( "icon" ).GetComponent<UISprite>());
		m_UIName		= (transform.Find( "pop" ).Find( "main" ).Find( "name" ).GetComponent<UILabel>());
		m_UIState		= (transform.Find( "pop" ).Find( "main" ).Find( "state" ).GetComponent<UILabel>());

		m_UIFirstText		= (transform.Find( "pop" ).Find( "text1" ).GetComponent<UILabel>() );
		m_UISecondText		= (transform.Find( "pop" ).Find( "text2" ).GetComponent<UILabel>() );
		m_UISecondTitle		= (transform.Find( "pop" ).Find( "title2" ).GetComponent<UILabel>() );

		m_UIButtonUp		= (transform.Find( "pop" ).Find( "button" ).GetComponent<UISprite>() );
		m_UIButtonTextMax		= (transform.Find( "pop" ).Find( "button" ).Find( "max_text" ).GetComponent<UILabel>() );
		m_UIButtonText		= (transform.Find( "pop" ).Find( "button" ).Find( "text" ).GetComponent<UILabel>() );
		m_UIButtonCash		= (transform.Find( "pop" ).Find( "button" ).Find( "cash" ).GetComponent<UILabel>() );

		m_UIButtonSet		= (transform.Find( "pop" ).Find( "button_set" ).GetComponent<UISprite>() );
		m_UIButtonSetText		= (m_UIButtonSet.transform.Find( "text" ).GetComponent<UILabel>() );
	
	}

	void Update()
	{
		// Coin and emble are shortened through ShowShort, while cash shows its raw number.
		if ( m_ShowCoin != ( DEF.Coin )){
			m_ShowCoin = ( DEF.Coin );
			m_UICoin.text = ( DEF_String.ShowShort( DEF.Coin.ToString() ));
		}
		if ( m_ShowEmble != ( DEF.Emble )){
			m_ShowEmble = ( DEF.Emble );
			m_UIEmble.text = ( DEF_String.ShowShort( DEF.Emble.ToString() ));
		}
		if ( m_ShowCash != ( DEF.Cash )){
			m_ShowCash = ( DEF.Cash );
			m_UICash.text = ( m_ShowCash.ToString() );
		}
		UpdateOpen();
		
		// The back key closes this popup only while the shared alert popup is hidden. It clears
		// the flag so the key press is handled once.
		if ( DEF.gBACKKEY ){
			if ( m_POP.gameObject.activeSelf == false ){
				DEF.gBACKKEY = false;
				Close();
			
				return;
			}
		}
	}

	void UpdateOpen()
	{
		// Trace: the counter runs 2, 3 and on. tCount 0 to 5 scales 0.98 up to 1.03, tCount 6 to 8
		// scales 1.02 down to 1.00, and tCount 9 sets scale 1.0 and resets the counter to 0.
		if ( m_OpenTimer > 0 ){
			m_OpenTimer++;
			int		tCount = m_OpenTimer - 2;
			float	tSize = 1.0f;
			if ( tCount < 6 ){
				tSize = 0.98f + tCount * 0.01f;
			}else if ( tCount < 9 ){
				tSize = 1.02f - ( tCount - 6 ) * 0.01f;
			}else{
				m_OpenTimer = 0;
			}

			m_TempVec.Set( tSize , tSize , tSize ) ;
			m_UIPOP.transform.localScale = m_TempVec;

			return;
		}
	}
	

}

/*
 * Runs a gold-shop window: Open fills three labels with bundle amounts, each Buy method charges
 * cash or shows an alert, and Update counts frames before crediting gold, saving and closing.
 * Awake must run first, since it caches the labels and the alert pop.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using ScottGarland;

/// <summary>
/// Sells three fixed gold bundles for cash. After a purchase the inner pop is hidden, and the
/// window adds the gold, saves and closes after a frame count.
/// </summary>
public class pop_goldshop : MonoBehaviour
{
	
	/// <summary>
	/// Frame counter for a pending purchase; 0 means none, and any positive value is advanced each
	/// Update.
	/// </summary>
	int				m_UpGold = ( 0 );
	long			m_Gold = ( 0 );
	long			m_GoldStep1 = ( 0 );
	long			m_GoldStep2 = ( 0 );
	long			m_GoldStep3 = ( 0 );
	StringBuilder	m_TempStr = new StringBuilder();
	UILabel			m_UIText1 = ( null );
	UILabel			m_UIText2 = ( null );
	UILabel			m_UIText3 = ( null );
	UISprite		m_UIPop = ( null );
	
	pop				m_POP = ( null );
	
	public void Open()
	{
		// Close leaves the counter at 52, so without this reset a reactivated window would credit
		// the gold again on its next Update.
		m_UpGold = ( 0 );
		gameObject.SetActive( true );
		m_UIPop.gameObject.SetActive( true );

		// Clears the shared builder before each label; the color tags show the shortened amount in
		// gold, then the trailing text in white.
		m_TempStr.Remove( 0 , m_TempStr.Length );
		m_TempStr.Append( "[F6D85D]" );
		m_TempStr.Append( DEF_String.ShowShort( m_GoldStep1.ToString() ) );
		m_TempStr.Append( " [ffffff]구매합니다." );
		m_UIText1.text = ( m_TempStr.ToString() );

		m_TempStr.Remove( 0 , m_TempStr.Length );
		m_TempStr.Append( "[F6D85D]" );
		m_TempStr.Append( DEF_String.ShowShort( m_GoldStep2.ToString() ) );
		m_TempStr.Append( " [ffffff]구매합니다." );
		m_UIText2.text = ( m_TempStr.ToString() );

		m_TempStr.Remove( 0 , m_TempStr.Length );
		m_TempStr.Append( "[F6D85D]" );
		m_TempStr.Append( DEF_String.ShowShort( m_GoldStep3.ToString() ) );
		m_TempStr.Append( " [ffffff]구매합니다." );
		m_UIText3.text = ( m_TempStr.ToString() );
		
	}
	
	
	public void Close()
	{
		gameObject.SetActive( false );
	}

	public void Buy1()
	{
		if ( DEF.Cash >= 10 ){
			DEF.UseCash( -10 );
			m_Gold = ( m_GoldStep1 );
			// Starts the countdown. Update adds the gold, saves and closes 51 frames later, as the
			// count runs from 1 to 52.
			m_UpGold = ( 1 );
			m_UIPop.gameObject.SetActive( false );
		}else{
			m_POP.Open( "alert_less_cash" );
		}
	}
	public void Buy2()
	{
		if ( DEF.Cash >= 30 ){
			DEF.UseCash( -30 );
			m_Gold = ( m_GoldStep2 );
			m_UpGold = ( 1 );
			m_UIPop.gameObject.SetActive( false );
		}else{
			m_POP.Open( "alert_less_cash" );
		}
	}
	public void Buy3()
	{
		if ( DEF.Cash >= 100 ){
			DEF.UseCash( -100 );
			m_Gold = ( m_GoldStep3 );
			m_UpGold = ( 1 );
			m_UIPop.gameObject.SetActive( false );
		}else{
			m_POP.Open( "alert_less_cash" );
		}
	}

	
	
	void Awake()
	{
		m_UIPop = (transform.Find( "pop" ).GetComponent<UISprite>() );
		m_UIText1 = ( m_UIPop.transform.Find( "text1" ).GetComponent<UILabel>() );
		m_UIText2 = ( m_UIPop.transform.Find( "text2" ).GetComponent<UILabel>() );
		m_UIText3 = ( m_UIPop.transform.Find( "text3" ).GetComponent<UILabel>() );

		// Finds the shared alert pop by its path under UI Root; Find returns null if any step is
		// missing, and the chained call would then throw.
		m_POP		 = ( GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>() );
		
	}
	
	void Update()
	{
		if ( m_UpGold > 0 ){
			m_UpGold++;
			// Close deactivates the object, so Update stops running until Open resets the counter.
			if ( m_UpGold >= 52 ){
				DEF.PlusCoin( m_Gold );
				DEF.SAVE();
				Close();
			}
		}
		
	}
	
}

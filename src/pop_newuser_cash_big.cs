/*
 * Offers the larger one-time package and follows the same flow as the starter one. Open shows it
 * only while DEF.gPackageCashBig is 0, OnClick_Buy starts the pop_event network state and requests
 * the purchase once, and the static BuySuccess grants the rewards, saves, switches the shop tab,
 * plays its own reward popup and closes the network state.
 */
using UnityEngine;


using ArabicSupport;


public class pop_newuser_cash_big : MonoBehaviour { 
	bool m_TouchBuy;

	public void Open() {
		if( DEF.gPackageCashBig == 0 ) {
			gameObject.SetActive( true );
			GetComponent<motion_pop>().Play();
			m_TouchBuy		= false;
		}
	}

	public void OnClick_Buy() {
		// The flag blocks a second purchase request until Open clears it again.
		if( !m_TouchBuy ) {
			m_TouchBuy	= true;
			GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).GetComponent<pop_event>().StartNetwork();
			MyIAP.GetInstance().BuyItem( "ruby_100_dallor", "IOS_EVENT_BIG" );			// Purchase immediately rather than information click
		}

	}

	public static void BuySuccess() {

		// Update hides this popup as soon as this flag reads 1.
		DEF.gPackageCashBig		= 1;


		DEF.UseSoulIAP( 15000 );
		DEF.UseCashIAP( 30000 );
		DEF.UseRubyIAP( 1000 );

		// Each call passes 3600 * 24, which is 86400, 24 times the value the starter package
		// passes.
		Datamanager.PlusSkillPassvieTime( 0,	3600 * 24 );
		Datamanager.PlusSkillPassvieTime( 1,	3600 * 24 );
		Datamanager.PlusSkillPassvieTime( 2,	3600 * 24 );
		Datamanager.PlusSkillPassvieTime( 3,	3600 * 24 );

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "page_shop" ).GetComponent<page_shop>().OnClick_Tap_1();
		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).Find( "pop_reward_startCashBig" ).GetComponent<motion_pop>().Play();

		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).GetComponent<pop_event>().OnClick_Close_Network();
	}



	void Update() {
		if( DEF.gPackageCashBig == 1 ) {
			gameObject.SetActive( false );
		}
	}

}

/*
 * Offers a one-time starter package. Open shows it only while DEF.gPackageCash is 0; OnClick_Buy
 * puts pop_event into its network state and requests the store purchase. The static BuySuccess
 * grants the rewards and saves, then switches the shop tab, plays a reward popup and closes the
 * network state.
 */
using UnityEngine;
using ArabicSupport;


public class pop_newuser_cash : MonoBehaviour { 

	bool m_TouchBuy;

	public void Open() {
		if( DEF.gPackageCash == 0 ) {
			gameObject.SetActive( true );
			GetComponent<motion_pop>().Play();
			m_TouchBuy		= false;
		}
	}

	public void OnClick_Buy() {
		// m_TouchBuy blocks repeat purchase requests after the first tap, and only Open clears it.
		if( !m_TouchBuy ) {
			m_TouchBuy	= true;
			GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).GetComponent<pop_event>().StartNetwork();
			MyIAP.GetInstance().BuyItem( "package_new_starter_cash1", "IOS_EVENT_SMALL" );			// Purchase immediately rather than information click
		}
	}

	public static void BuySuccess() {


		// Setting the flag to 1 first makes Update hide this popup and stops Open from showing it
		// again.
		DEF.gPackageCash		= 1;

		DEF.UseCashIAP( 20000 );
		DEF.UseRubyIAP( 500 );
		Datamanager.PlusSkillPassvieTime( 0,	3600 );
		Datamanager.PlusSkillPassvieTime( 1,	3600 );
		Datamanager.PlusSkillPassvieTime( 2,	3600 );
		Datamanager.PlusSkillPassvieTime( 3,	3600 );

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "page_shop" ).GetComponent<page_shop>().OnClick_Tap_1();
		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).Find( "pop_reward_startCash" ).GetComponent<motion_pop>().Play();

		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).GetComponent<pop_event>().OnClick_Close_Network();
	}



	void Update() {
		if( DEF.gPackageCash == 1 ) {
			gameObject.SetActive( false );
		}
	}

}

/*
 * Offers a one-time ring package. OnClick_Buy counts filled accessory slots and either requests
 * the purchase or opens an alert through the shared pop found in Awake. The static BuySuccess adds
 * eight accessories, saves, plays a reward popup and closes the pop_event network state. Update
 * hides the popup once the flag is 1, or on the back key.
 */
using UnityEngine;


using ArabicSupport;


public class pop_newuser_ring : MonoBehaviour { 

	bool m_TouchBuy;
	pop m_POP;

	public void Open() {
		if( DEF.gPackageRing == 0 ) {
			m_TouchBuy		= false;
			gameObject.SetActive( true );
			GetComponent<motion_pop>().Play();
		}
	}

	public void OnClick_Buy() {
		if( !m_TouchBuy ) {
			int cnt 		= 0;
			// A slot counts as filled when its value is above -1.
			for( int i=0; i<DEF.gAccesory.Length; ++i ) {
				if( DEF.gAccesory[i] > -1 ) {
					++cnt;
				}
			}
			// More than ten slots must be free, which leaves room for the eight accessories
			// BuySuccess adds; with 100 slots, 89 filled allows the purchase and 90 shows the
			// alert.
			if( cnt < DEF.gAccesory.Length - 10 ) {
				// m_TouchBuy is set only on this branch, so after the alert the player can tap
				// again.
				m_TouchBuy	= true;
				GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).GetComponent<pop_event>().StartNetwork();
				MyIAP.GetInstance().BuyItem( "event_ring", "IOS_EVENT_RING" );			// Purchase immediately rather than information click
			}
			else {
				m_POP.Open( "alert_accesory_max" );
			}
		}

	}

	public static void BuySuccess() {

		DEF.gPackageRing   	= 1;


		DEF.AccesoryADD( 20 );
		DEF.AccesoryADD( 21 );
		DEF.AccesoryADD( 22 );
		DEF.AccesoryADD( 23 );
		DEF.AccesoryADD( 24 );
		DEF.AccesoryADD( 505 );
		DEF.AccesoryADD( 506 );
		DEF.AccesoryADD( 507 );

		DEF.SAVE();
		DEF.SAVE_DEVICE();

		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).Find( "pop_reward_eventring" ).GetComponent<motion_pop>().Play();
		GameObject.Find( "UI Root" ).transform.Find( "screen_game" ).Find( "pop_event" ).GetComponent<pop_event>().OnClick_Close_Network();
	}

	void Awake() {
		m_POP		= GameObject.Find( "UI Root" ).transform.Find( "Camera" ).Find( "pop" ).GetComponent<pop>();
	}

	/// <summary>
	/// The purchase flag takes precedence, and the back key is cleared only when it is used here.
	/// </summary>
	void Update() {
		if( DEF.gPackageRing == 1 ) {
			gameObject.SetActive( false );
		}
		else
		if( DEF.gBACKKEY ) {
			DEF.gBACKKEY 	= false;
			gameObject.SetActive( false );
		}

	}

}

/*
 * Drives a mission popup with a scrolling list and two claim buttons. Awake clones a template row
 * twelve times under its grid and hides the template; Open shows the popup, refreshes every row,
 * lays out the grid, plays the pop motion and updates the buttons. Each button reads a DEF flag
 * and a level value, and its click handler sets the flag, calls DEF.UseRuby and saves only when
 * both allow it. Update closes the popup on the back key.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System;


using Random = UnityEngine.Random;

public class pop_mission : MonoBehaviour {

	UIScrollView							m_UIScroll;
	UIGrid									m_UIGrid;
	/// <summary>
	/// Awake fills this with exactly twelve clones, so every loop over it needs Awake to have run
	/// first.
	/// </summary>
	scroll_item_field_mission[]				m_UIItem;

	motion_pop								m_UIPOP;

	UISprite								m_UIButtonMissionManager;
	UISprite								m_UIButtonMissionLv16;

	//-----------------------------------------
	public void Open() {

		gameObject.SetActive( true );
		for( int i=0; i<m_UIItem.Length; ++i ) {
			m_UIItem[i].Refresh();
		}
		m_UIGrid.Reposition();
		m_UIPOP.Play();

		Refresh();
	}

	public void OnClick_Close() {
		gameObject.SetActive( false );
	}


	public void RefreshScroll() {
		m_UIGrid.Reposition();
		for( int i=0; i<m_UIItem.Length; ++i ) {
			m_UIItem[i].Refresh();
		}
	}


	public void Refresh() {
		// A flag of 0 shows the button and any other value hides it; while it is shown, alpha 1
		// means the level condition is met and 0.3 dims it, so gRankingLevel 15 gives 0.3 and 16
		// gives 1.
		if( DEF.gMissionManager == 0 ) {
			m_UIButtonMissionManager.gameObject.SetActive( true );
			if( DEF.gManagerLevel > 0 ) {
				m_UIButtonMissionManager.alpha = 1f;
			}
			else {
				m_UIButtonMissionManager.alpha = 0.3f;
			}
		}
		else {
			m_UIButtonMissionManager.gameObject.SetActive( false );
		}

		if( DEF.gMissionLv16 == 0 ) {
			m_UIButtonMissionLv16.gameObject.SetActive( true );
			if( DEF.gRankingLevel >= 16 ) {
				m_UIButtonMissionLv16.alpha = 1f;
			}
			else {
				m_UIButtonMissionLv16.alpha = 0.3f;
			}		
		}
		else {
			m_UIButtonMissionLv16.gameObject.SetActive( false );
		}
	}

	public void OnClick_Mission_Manager() {
		if( DEF.gMissionManager == 0 ) {
			if( DEF.gManagerLevel == 1 ) {
				// Setting the flag to -1 makes the following Refresh hide this button, and the
				// check on 0 above stops a second click from calling UseRuby again.
				DEF.gMissionManager = -1;
				DEF.UseRuby( 500 );
				DEF.SAVE();
				DEF.SAVE_DEVICE();

				Refresh();
			}
		}
	}

	public void OnClick_Mission_Lv16() {
		if( DEF.gMissionLv16 == 0 ) {
			if( DEF.gRankingLevel >= 16 ) {
				DEF.gMissionLv16 = -1;
				DEF.UseRuby( 500 );
				DEF.SAVE();
				DEF.SAVE_DEVICE();

				Refresh();
			}		
		}
	}


	void Awake() {
		m_UIPOP					= transform.Find( "pop" ).GetComponent<motion_pop>();
		m_UIScroll 				= m_UIPOP.transform.Find( "Scroll View" ).GetComponent<UIScrollView>();
		m_UIGrid 				= m_UIScroll.transform.Find( "Grid" ).GetComponent<UIGrid>();
		m_UIItem				= new scroll_item_field_mission[ 12 ];

		scroll_item_field_mission sample 					= m_UIGrid.transform.Find( "item" ).GetComponent<scroll_item_field_mission>();
		for( int i=0; i<m_UIItem.Length; ++i ) {
			// Each clone starts at the template's world position, then gets the template's parent
			// and unit scale; Init passes it this popup and its index from 0 to 11.
			m_UIItem[ i ]   				= (scroll_item_field_mission)UnityEngine.Object.Instantiate( sample, sample.transform.position, Quaternion.identity );
			m_UIItem[i].transform.parent	= sample.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1f, 1f, 1f);
			m_UIItem[i].gameObject.SetActive( true );
			m_UIItem[i].Init( this, i );
		}

		sample.gameObject.SetActive( false );

		m_UIButtonMissionManager 		= m_UIPOP.transform.Find( "mission_manager" ).Find( "button" ).GetComponent<UISprite>();
		m_UIButtonMissionLv16 		= m_UIPOP.transform.Find( "mission_lv16" ).Find( "button" ).GetComponent<UISprite>();
	}




	void Update() {
		if( DEF.gBACKKEY ) {
			DEF.gBACKKEY 	= false;
			OnClick_Close();
		}
	}

}

/*
 * Shows a popup for a single armor entry. Open fills the icon, name, description and stage label
 * from nIndex and DEF.STAGE, then sets m_OpenTimer to 1 to start a short scale animation that
 * UpdateOpen steps once per frame. Closing waits 0.15 seconds in a coroutine before hiding, and
 * the back key closes through the same path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine.SocialPlatforms;
using System;

using Random = UnityEngine.Random;


public class pop_open_armor : MonoBehaviour {

	UISprite				m_UIIcon;
	UILabel					m_UIName;
	UILabel					m_UIText;
	UILabel					m_UIStage;
	/// <summary>
	/// 0 means no animation is running; Open sets it to 1 and UpdateOpen counts it up.
	/// </summary>
	int						m_OpenTimer;

	Vector3					m_TempVec;
	StringBuilder			m_TempStr					= new StringBuilder();

	//---------------------------------------------------------------
	public void Open( int nIndex ) {
		gameObject.SetActive( true );
		m_OpenTimer					= 1;

		// Removing the whole length empties the shared builder before it is reused.
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( "icon_armor_" );
		// Sprite names are 1-based, so nIndex 0 gives "icon_armor_1".
		m_TempStr.Append( (nIndex+1).ToString() );
		m_UIIcon.spriteName			= m_TempStr.ToString();

		m_UIName.text				= GLOBAL.GetArmorName( nIndex );
		m_UIText.text				= GLOBAL.ARMOR_TEXT[ nIndex ];

		m_TempStr.Remove( 0, m_TempStr.Length );
		// The "[%]" placeholder receives DEF.STAGE minus one, so stage 5 puts "4" into the text.
		m_TempStr.Append( GLOBAL.COSTUME_LEVEL_GET.Replace( "[%]", (DEF.STAGE-1).ToString() ) );
		m_UIStage.text				= m_TempStr.ToString();
	}

	public void OnClick_Close() {
		StartCoroutine( OnClick_Close_Button() );
	}

	IEnumerator OnClick_Close_Button() {
		yield return new WaitForSeconds( 0.15f );

		gameObject.SetActive( false );
		yield return null;
	}


	void Awake() {
		m_UIIcon 							= transform.Find( "armor" ).GetComponent<UISprite>();
		m_UIStage							= transform.Find( "title" ).GetComponent<UILabel>();
		m_UIName							= transform.Find( "name" ).GetComponent<UILabel>();
		m_UIText							= transform.Find( "text" ).GetComponent<UILabel>();
	}

	void Update() {
		UpdateOpen();

		if( DEF.gBACKKEY ) {
			OnClick_Close();
			DEF.gBACKKEY				= false;
		}
	}


	/// <summary>
	/// The first frame after Open gives cnt 0 and scale 0.98, which rises by 0.01 to 1.03 at cnt 5
	/// and falls to 1.00 at cnt 8; at cnt 9 the timer resets and the scale stays at 1.
	/// </summary>
	void UpdateOpen() {
		if( m_OpenTimer > 0 ) {
			m_OpenTimer++;

			int cnt		= m_OpenTimer - 2;
			float scale	= 1f;
			if( cnt < 6 ) {
				scale	= 0.98f + (float)cnt * 0.01f;
			}
			else if( cnt < 9 ) {
				scale	= 1.02f - (float)(cnt-6) * 0.01f;
			}
			else {
				m_OpenTimer 	= 0;
			}

			m_TempVec.Set( scale, scale, scale );
			transform.localScale 			= m_TempVec;
		}
	}

}

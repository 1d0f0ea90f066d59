/*
 * Shows a popup that fades in over a set number of frames, displays two shortened values, three
 * relic icons and an honor emblem, then fades out and hands control to other popups. Awake must
 * run first, because it resolves every widget by hierarchy path. Open fills the widgets and starts
 * the open counter; each Update raises the alpha, and when the counter ends the inner panel is
 * revealed and its motion played. OnClick_Close waits a short delay, then starts the close
 * counter, which lowers the alpha and, at its end, closes pop_reset and may open the ranking
 * popup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ScottGarland;

public class pop_reset_fade_out : MonoBehaviour {

	int m_Page = 0;

	UISprite	m_UIPOP = null;
	motion_pop  m_UIPOPBase = null;
	UILabel		m_UIEmble = null;
	UILabel		m_UIDimention = null;
	UISprite[]	m_UIRelice = new UISprite[3];
	UISprite[]  m_UIReliceOn = new UISprite[3];
	UISprite	m_UIHonorEmble = null;
	UISprite	m_UIHonorLock = null;
	UILabel		m_UIHonorLevel = null;
	UILabel		m_UIHonorName = null;

	StringBuilder m_TempStr = new StringBuilder();

	pop_reset m_POPReset = null;
	pop_ranking m_POPRanking = null;

	/// <summary>
	/// Frame counters where 0 means idle; they count frames, not seconds, so fade length depends on
	/// frame rate.
	/// </summary>
	int m_OpenTimer = 0;
	int m_CloseTimer = 0;	
	
	public void Open( BigInteger nEmble, long nDimention, bool nRelice1, bool nRelice2, bool nRelice3, int nStage )
	{
		gameObject.SetActive(true);

		m_OpenTimer = 1;
		// Alpha starts at zero so the popup is invisible until UpdateOpen begins raising it.
		m_UIPOP.alpha = 0;

		m_UIPOPBase.gameObject.SetActive(false);

		m_Page = 0;
		m_UIEmble.gameObject.SetActive(false);
		m_UIDimention.gameObject.SetActive(false);		
		m_UIEmble.text = DEF_String.ShowShort(nEmble.ToString());
		m_UIDimention.text = DEF_String.ShowShort(nDimention.ToString());

		for(int i=0;i<3;++i)
		{
			// The base icon colour comes from the global DEF.gRelic, not from the nRelice
			// arguments, which only toggle the "on" overlays below.
			if(DEF.gRelic[i] == 0)
				m_UIRelice[i].color = UG.COLOR( 0, 0, 0 );
			else
				m_UIRelice[i].color = UG.COLOR( 255, 255, 255 );
		}

		// All overlays are switched off first, so none stay lit from a previous Open.
		m_UIReliceOn[0].gameObject.SetActive(false);
		m_UIReliceOn[1].gameObject.SetActive(false);
		m_UIReliceOn[2].gameObject.SetActive(false);

		
		if( nRelice1 )		        
			m_UIReliceOn[0].gameObject.SetActive(true);

		if( nRelice2 )
		    m_UIReliceOn[1].gameObject.SetActive(true);

		if( nRelice3 )
		    m_UIReliceOn[2].gameObject.SetActive(true);

		// 명예 심볼 획득
		if (nStage < 500) {

			// Below stage 500 a locked level-1 placeholder and the unlock condition are shown, and
			// nothing is granted or saved.
			m_UIHonorEmble.spriteName = DEF_Balancing_Emble.getSpriteEmble( DEF_Balancing_Emble.HONOR_EMBLE.CRT, 0 );
			m_UIHonorLock.gameObject.SetActive(true);
			m_UIHonorLevel.text = "LV.1";
			m_UIHonorName.text = GLOBAL.GetStringGlobal( GLOBAL.TAG.TEXT_HONOR_GET_CONDITION );
		}
		else {

			// A random emblem kind is chosen and added to the saved data, so each call at stage
			// 500 or above grants one emblem.
			int level = DEF_Balancing_Emble.getHonorEmbleLevel( nStage );
			int sort = DEF_Balancing_Emble.getHonorEmbleRandomSort();

			m_UIHonorEmble.spriteName = DEF_Balancing_Emble.getSpriteEmble( (DEF_Balancing_Emble.HONOR_EMBLE)sort, level );
			m_UIHonorLock.gameObject.SetActive(false);

			m_TempStr.Remove( 0, m_TempStr.Length );
			m_TempStr.Append( "LV." );
			// The label is one above the stored level, so level 0 shows "LV.1".
			m_TempStr.Append( (level + 1).ToString() );
			m_UIHonorLevel.text = m_TempStr.ToString();
			m_UIHonorName.text = GLOBAL.HONOR_EMBLE[sort];


			DEF_Balancing_Emble.EmbleNacklaceADD( (DEF_Balancing_Emble.HONOR_EMBLE)sort, level );

			// 기록	
			DEF.SAVE();
		}

		// Runs on both branches, unlike DEF.SAVE above.
		DEF.SAVE_DEVICE();
	}

	public void OnClick_Close()
	{
		// A close is accepted only when neither fade is running, so repeated clicks cannot start a
		// second coroutine.
		if( m_OpenTimer == 0 && m_CloseTimer == 0 ) {
			StartCoroutine(OnClick_Close_Button());
		}
	}
	
	IEnumerator OnClick_Close_Button()
	{		
		yield return new WaitForSeconds( 0.15f );
		
		m_CloseTimer = 1;
		m_POPReset.OnClick_Hide();

		m_UIEmble.gameObject.SetActive(false);
		m_UIDimention.gameObject.SetActive(false);		

		m_UIPOPBase.gameObject.SetActive(false);





		yield return null;
	}



	private void Awake()
	{
		// Find throws a null reference if any named object is absent, so these hierarchy names
		// must match the scene.
		m_POPReset = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_reset").GetComponent<pop_reset>();
		m_POPRanking = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_ranking").GetComponent<pop_ranking>();
		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIPOPBase = m_UIPOP.transform.Find("pop").GetComponent<motion_pop>();
		m_UIEmble = m_UIPOPBase.transform.Find("emble").GetComponent<UILabel>();
		m_UIDimention = m_UIPOPBase.transform.Find("dimention").GetComponent<UILabel>();

		m_UIRelice[0] = m_UIPOPBase.transform.Find("relice1").GetComponent<UISprite>();
		m_UIRelice[1] = m_UIPOPBase.transform.Find("relice2").GetComponent<UISprite>();
		m_UIRelice[2] = m_UIPOPBase.transform.Find("relice3").GetComponent<UISprite>();

		m_UIReliceOn[0] = m_UIRelice[0].transform.Find("on").GetComponent<UISprite>();
		m_UIReliceOn[1] = m_UIRelice[1].transform.Find("on").GetComponent<UISprite>();
		m_UIReliceOn[2] = m_UIRelice[2].transform.Find("on").GetComponent<UISprite>();

		m_UIHonorEmble = m_UIPOPBase.transform.Find("honor_emble").GetComponent<UISprite>();
		m_UIHonorLock = m_UIHonorEmble.transform.Find("lock").GetComponent<UISprite>();
		m_UIHonorLevel = m_UIHonorEmble.transform.Find("level").GetComponent<UILabel>();
		m_UIHonorName = m_UIHonorEmble.transform.Find("name").GetComponent<UILabel>();


	}
	
	private void Update()
	{	
		UpdateOpen();
		UpdateClose();
	}
	
	private void UpdateOpen()
	{
		if( m_OpenTimer > 0 ) {
			m_OpenTimer++;
			
			// The counter is already 2 on the first frame, giving alpha 0.1, and it reaches 1.0 at
			// 20.
			float fAlpha = m_OpenTimer * 0.05f;
			m_UIPOP.alpha = fAlpha;
			
			if( m_OpenTimer >= 20 ) {
				// Runs once, when the fade-in completes.
				MyCloud.BackUpData();

				m_OpenTimer = 0;
				
				m_UIEmble.gameObject.SetActive(true);
				m_UIDimention.gameObject.SetActive(true);				
				
				m_UIPOPBase.gameObject.SetActive(true);
				m_UIPOPBase.Play();				
			}
		}
	}
	
	private void UpdateClose()
	{
		if( m_CloseTimer > 0 ) {
			m_CloseTimer++;
			
			// On the first frame the counter is 2, giving alpha 0.96, and it reaches 0 at 50.
			float fAlpha = 1.0f - m_CloseTimer * 0.02f;
			m_UIPOP.alpha = fAlpha;			

			if( m_CloseTimer >= 50 ) {
				m_CloseTimer = 0;
				m_POPReset.OnClick_Close();
				// The ranking popup opens only when the stored ranking ID has at least three
				// characters.
				if(DEF.gRankingID.Length >= 3){
					m_POPRanking.Open();
				}
			}
		}
	}
}

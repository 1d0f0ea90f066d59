/*
 * Drives the settings popup: on opening it plays a short scale-bounce, saves game and device data,
 * shows the sound icon and ID label, and checks whether a recovery log is pending. While it is
 * open, each frame advances the animation and handles the back key. Back first dismisses any
 * visible send-result popup, and closes the settings only when no restart or loading popup is
 * showing. Button handlers open platform services and toggle sound. Recovery and backup results
 * are shown through shared static state on `DEF` and `pop_recovery`.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Tapjoy;
using System;

public class pop_setting : MonoBehaviour
{
	UISprite m_UIPOP;
	pop_coupon m_POPCoupon;
	pop_recovery m_POPRecovery;
	UISprite m_UISound;
	GameObject m_UIPOPLoading;
	MySoundPlay m_Sound;	

	motion_pop m_POPSendComplete;
	motion_pop m_POPSendEmpty;
	motion_pop m_UIPOPRestart;
	motion_pop m_UIPOPRestartAfterSave;

	page_field m_PageField;
 	pop_cloud m_POPCloud;

	UILabel m_UIID;
	UILabel m_UITitle;
	UILabel m_UIRecoveryState;
	UISprite m_UIRecoveryStateButton;
	pop_event_gift m_POPEventGift;




	/// <summary>
	/// Resolves every child reference by fixed hierarchy path, so renaming a node in the scene
	/// makes `Find` return null and the following `GetComponent` throw here.
	/// </summary>
	private void Awake () 
	{
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_UIPOPRestart = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_restart").GetComponent<motion_pop>();
		m_UIPOPRestartAfterSave = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_restart_after_save").GetComponent<motion_pop>();
		m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();

		m_UIPOP = transform.Find("pop").GetComponent<UISprite>();
		m_UIPOPLoading = m_UIPOP.transform.Find("pop_wait").gameObject;
		m_POPCoupon = m_UIPOP.transform.Find("pop_coupon").GetComponent<pop_coupon>();
		m_UISound = m_UIPOP.transform.Find("sound").Find("back").Find("icon").GetComponent<UISprite>();
		m_POPSendComplete = m_UIPOP.transform.Find("pop_send_melneren").GetComponent<motion_pop>();
		m_POPSendEmpty = m_UIPOP.transform.Find("pop_send_melneren_fail").GetComponent<motion_pop>();

		m_POPCloud = m_UIPOP.transform.Find("pop_cloud").GetComponent<pop_cloud>();
		m_POPRecovery = m_UIPOP.transform.Find("pop_recovery").GetComponent<pop_recovery>();

		m_UIID = m_UIPOP.transform.Find("id").GetComponent<UILabel>();
		m_UITitle = m_UIID.transform.Find("title").GetComponent<UILabel>();
		m_UIRecoveryState = m_UIPOP.transform.Find("recovery").Find("state").GetComponent<UILabel>();
		m_UIRecoveryStateButton = m_UIRecoveryState.transform.Find("button").GetComponent<UISprite>();
		m_POPEventGift = m_UIPOP.transform.Find("pop_event_gift").GetComponent<pop_event_gift>();
		m_POPEventGift.Init();
	}
	
	// Update is called once per frame
	void Update () 
	{
        UpdateOpen();

		// The back key is ignored while the cloud popup is up, leaving `DEF.gBACKKEY` set for that
		// popup to consume.
		if (DEF.gBACKKEY && m_POPCloud.gameObject.activeSelf == false)
		{
			if (m_POPSendComplete.gameObject.activeSelf)
				m_POPSendComplete.gameObject.SetActive(false);
			else if (m_POPSendEmpty.gameObject.activeSelf)
				m_POPSendEmpty.gameObject.SetActive(false);
			else if (m_UIPOPRestart.gameObject.activeSelf == false && m_UIPOPLoading.gameObject.activeSelf == false && m_UIPOPRestartAfterSave.gameObject.activeSelf == false)
				Close();

			// Cleared even when nothing closed, so a single press never carries over into the next
			// frame.
			DEF.gBACKKEY = false;
		}
	}


	int m_OpenTimer = 0;
	Vector3 m_TempVec = new Vector3 ();
	/// <summary>
	/// Bounce driven by frame count: `Open` sets the timer to 1, so the first tick gives nFrame 0
	/// and scale 0.98. nFrame 5 reaches 1.03, then 6, 7 and 8 step down to 1.02, 1.01 and 1.00. At
	/// nFrame 9 the scale is 1.0 and the timer stops.
	/// </summary>
	void UpdateOpen()
	{ 
		if (m_OpenTimer>0)
		{
			m_OpenTimer++;
			int nFrame = m_OpenTimer-2;

			float fScale = 1.0f;
			if(nFrame<6)
				fScale = 0.98f + nFrame*0.01f;
			else if(nFrame<9)
				fScale = 1.02f - (nFrame-6)*0.01f;
			else
			{
				m_OpenTimer = 0;
			}

			m_TempVec.Set(fScale,fScale,fScale);
			m_UIPOP.transform.localScale = m_TempVec;
		}

	}



	public void Open()
	{
		// Setting the timer to 1 before activation lets the next `Update` begin the bounce from
		// 0.98.
		MyGameCenter.SetUserID();
        m_OpenTimer = 1;

		gameObject.SetActive(true);
		m_POPCoupon.Open();
		DEF.SAVE();
		DEF.SAVE_DEVICE();
		// Any value other than 1 shows the muted icon, matching how `OnClick_Sound` treats it.
		if(DEF.gSound_ON == 1)
			m_UISound.spriteName = "setting_icon_6";
		else
			m_UISound.spriteName = "setting_icon_6_1";

		m_UIID.text = DEF_DEVICE.MAKE_ID;
		m_UITitle.gameObject.SetActive(true);

		if(Application.platform == RuntimePlatform.IPhonePlayer)
			m_UITitle.gameObject.SetActive(false);
			
		// The server query runs only when the log carries the "recovery_" prefix.
		if(RefreshRecoveryButton())
			CheckRecoveryState();
	}

	public void OpenEventGiftPOP()
	{
		m_POPEventGift.Open();
	}

	public void CheckRecoveryState()
	{
		m_UIPOPLoading.gameObject.SetActive(true);
		// `Replace` strips every "recovery_" occurrence, not just the leading one. Only an exact
		// "SUCCESS" reply counts as ready.
		string r = MyCloud.RecoveryData(DEF.gLog.Replace("recovery_",string.Empty),false);
		if(r.Equals("SUCCESS"))		
		{
			DEF.DEBUG("## READY ##");
			pop_recovery.gRecoveryData = true;
			m_UIRecoveryState.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.SETTING_WORD_RECOVERY_FINISH);
			m_UIRecoveryStateButton.spriteName = "button1_on";
		}
		else
		{
			pop_recovery.gRecoveryData = false;
			DEF.DEBUG("## YET ##");
		}
		m_UIPOPLoading.gameObject.SetActive(false);
		
	}

	/// <summary>
	/// Returns true and shows the state row with the off sprite when a recovery log exists.
	/// Otherwise it hides the row and returns false.
	/// </summary>
	public bool RefreshRecoveryButton()
	{
		if(DEF.gLog.StartsWith("recovery_"))
		{
			m_UIRecoveryState.gameObject.SetActive(true);
			m_UIRecoveryState.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.SETTING_WORD_RECOVERY_FINISH);
			m_UIRecoveryStateButton.spriteName = "button1_off";
			return true;
		}
		
		m_UIRecoveryState.gameObject.SetActive(false);
		return false;
	}



	public void Close()
	{		
		gameObject.SetActive(false);
	}

	public void OnClick_SendData_ToSuperClay()
	{
		// Ignored while the loading overlay is visible. With an empty ranking ID, `&&` skips
		// `BackUpData` entirely and the failure popup plays.
		if (m_UIPOPLoading.gameObject.activeSelf) return;

		if(DEF.gRankingID.Length>0 && MyCloud.BackUpData())
		{
			m_POPSendComplete.Play();
		}
		else
		{
			m_POPSendEmpty.Play();
		}

	}

	public void OnClick_Ranking()
	{
		MyGameCenter.GetInstance().ShowLeaderBoard();
	}

	public void OnClick_Mission()
	{
		MyGameCenter.GetInstance().ShowAchievement();
	}

	public void OnClick_Share()
	{
		MyAllPlugin.GetInstance().Share();
		MyIgaw.Log_Retention("log_share_setting");
	}
	
	public void OnClick_Privacy()
	{
		if(RootInit.LANGUAGE == "Korean")
			Application.OpenURL("https://privacy.example/ko");
		else
			Application.OpenURL("http://ranking.example/tool/terms_gdpr.html");
	}
	
	public void OnClick_Rate()
	{
		MyAllPlugin.GetInstance().Rate();
		MyIgaw.Log_Retention("log_rate_setting");
	}

	public void OnClick_Facebook()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
			return;

		MyAllPlugin.GetInstance().GoMelnerenFacebookPage(0);
		
		
	}

	public void OnClick_Naver()
	{
		if(RootInit.LANGUAGE == "Korean")
		Application.OpenURL("http://cafe.naver.com/superclaycashknight");

	}

	public void OnClick_Email()
	{
		MyAllPlugin.GetInstance().Email();
	}

	public void OnClick_Sound()
	{
		// Flips between 0 and 1, where any value other than 1 becomes 1. It then saves, so the
		// choice persists.
		DEF.gSound_ON = (DEF.gSound_ON==1) ? 0 : 1;
		if(DEF.gSound_ON == 1)
		{
			m_UISound.spriteName = "setting_icon_6";
			m_Sound.PlayBGM(DEF_SOUND.BG.FIELD);
		}
		else 
		{
			m_UISound.spriteName = "setting_icon_6_1";
			m_Sound.StopBGM();
		}
		DEF.SAVE();



	}


	public void OnClick_SendRecoveryInfo()
	{  		
		// Posts device phone, game account, ranking ID, language and a local timestamp formatted
		// as year-month-day-hour-minute-second.
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_ios_recovery");
		form.AddField("phone", DEF_DEVICE.gTEL);
		form.AddField("gameid", DEF.gGooglePlayGameID);
		form.AddField("gamemail", DEF.gGooglePlayMail);
		form.AddField("rankid", DEF.gRankingID);
		form.AddField("language", DEF.GetLanguage());
		form.AddField("time", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
		WWW hs_get = new WWW("http://ranking.example/sc_gate_ver2", form);        
	}
}

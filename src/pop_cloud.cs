/*
 * Runs the popup that uploads local game progress to a remote server or downloads it back, keyed
 * by the stored Play Games id and ranking id. OpenCloudSave and OpenCloudLoad show one mode panel.
 * They also show an alert when the player is not logged in or the signed-in account differs from
 * the stored one. OnClick_Save and OnClick_Load start a coroutine that posts a form, waits for the
 * reply, then swaps the in-progress label for a success, no-data or error label. Shared state
 * lives in static DEF and MyGameCenter fields, and Update routes the back key to whichever panel
 * or alert is showing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using System;

public class pop_cloud : MonoBehaviour {

	/// <summary>
	/// Animation component on the "pop" child, played each time the popup opens.
	/// </summary>
	motion_pop m_POP;

	/// <summary>
	/// Mode panels; the Open methods show exactly one of them, and Update checks which is active to
	/// decide what the back key cancels.
	/// </summary>
	UILabel m_UILoad;
	UILabel m_UISave;

	UILabel m_UILoadTip;
	UILabel m_UISaveTip;

	/// <summary>
	/// Result labels; each coroutine hides the in-progress label and then shows one of the others.
	/// </summary>
	UILabel m_UILoadSuccess;
	UILabel m_UISaveSuccess;
	UILabel m_UINetworkIng;
	UILabel m_UINetworkError;

	/// <summary>
	/// Alerts shown by OpenCloudSave or by the click handlers before any network call.
	/// </summary>
	UILabel m_UIAlertNeedGoogleID;
	UILabel m_UIAlertNoData;
	UILabel m_UIAlertDiffUser;
	/// <summary>
	/// Child of the different-user alert, so it is only visible while that alert is.
	/// </summary>
	UILabel m_UIAlertDiffUserMail;

	/// <summary>
	/// Shown when the ranking id is too short to save.
	/// </summary>
	UILabel m_POPNeedID;

	#region CLOUD SAVE
	/// <summary>
	/// Hides every status and alert label first, so a popup reopened after an earlier error starts
	/// clean; OpenCloudLoad relies on this method for the same setup.
	/// </summary>
	public void OpenCloudSave(){

		MyGameCenter.SetUserID ();
		
		this.gameObject.SetActive(true);
		m_POP.Play ();
		m_UISave.gameObject.SetActive (true);
		
		m_UILoad.gameObject.SetActive (false);
		
		m_UILoadSuccess.gameObject.SetActive (false);
		m_UISaveSuccess.gameObject.SetActive (false);
		m_UINetworkIng.gameObject.SetActive (false);
		m_UINetworkError.gameObject.SetActive (false);
		
		m_UIAlertNeedGoogleID.gameObject.SetActive (false);
		m_UIAlertNoData.gameObject.SetActive (false);
		m_UIAlertDiffUser.gameObject.SetActive (false);

		if (!MyGameCenter.gLogin) {
			m_UIAlertNeedGoogleID.gameObject.SetActive (true);
		}else{
			String ID = "ID";

			// Reads the signed-in account's id through the Play Games platform; the "ID" initial
			// value is always overwritten.
			ID = ((PlayGamesPlatform)Social.Active).GetUserId();

			// A mismatch means the signed-in account is not the one the stored id belongs to, so
			// the different-user alert is shown over the panel.
			if(!ID.Equals(DEF.gGooglePlayGameID))
			{
				m_UIAlertDiffUser.gameObject.SetActive (true);
				
				// A stored mail starting with "(change)" hides the mail line; any other value is
				// shown as-is under the alert.
				if (DEF.gGooglePlayMail.StartsWith("(change)"))
				{
					m_UIAlertDiffUserMail.gameObject.SetActive(false);
				}else{
					m_UIAlertDiffUserMail.gameObject.SetActive (true);
					m_UIAlertDiffUserMail.text = DEF.gGooglePlayMail;
				}
			}
		}

		// Texts are reapplied on every open so the current GLOBAL strings appear.
		m_UILoadTip.text = GLOBAL.CLOUD_LOAD_TIP;
		m_UISaveTip.text = GLOBAL.CLOUD_SAVE_TIP;
		
		m_UIAlertNeedGoogleID.text = GLOBAL.CLOUD_NEED_ID_TIP;
		m_UIAlertDiffUser.text = GLOBAL.CLOUD_DIFFER_USER;
	}

	public void OnClick_Save(){

		if (!MyGameCenter.gLogin) {
			m_UIAlertNeedGoogleID.gameObject.SetActive (true);

		}else{

			//닉네임 미저장 사용자의 유효하지 않은 데이터를 저장하지 않도록 함
			if(DEF.gRankingID.Length < 3)
			{
				// Example: a ranking id of "ab" (length 2) shows this popup and returns before any
				// save or request.
				m_POPNeedID.gameObject.SetActive(true);
				return;
			}

			// Progress is written locally before the coroutine reads DEF.getSaveData() for the
			// upload.
			DEF.SAVE ();
			DEF.SAVE_DEVICE ();
			
			// The coroutine hides this label once the request finishes, whatever the outcome.
			m_UINetworkIng.gameObject.SetActive (true);
			StartCoroutine (this.StartMoveData ());
		}
	}

	/// <summary>
	/// Closes only the need-id popup; the save panel stays open.
	/// </summary>
	public void OnClick_CloseAlertNeedID(){

		m_POPNeedID.gameObject.SetActive (false);
	}

	public void OnClick_Save_Cancel(){
		this.gameObject.SetActive(false);
		m_UISave.gameObject.SetActive (false);
	}
	#endregion

	
	#region CLOUD LOAD
	/// <summary>
	/// Opens the popup in load mode: the same checks as save mode (login, same account).
	/// </summary>
	public void OpenCloudLoad(){
		// Must run first because OpenCloudSave turns the save panel on; the next two lines swap it
		// for the load panel.
		OpenCloudSave ();
		m_UISave.gameObject.SetActive (false);
		m_UILoad.gameObject.SetActive (true);
	}

	/// <summary>
	/// Unlike saving, loading checks only login, not ranking id length.
	/// </summary>
	public void OnClick_Load(){

		if (!MyGameCenter.gLogin) {
			m_UIAlertNeedGoogleID.gameObject.SetActive (true);
		}else{
			m_UINetworkIng.gameObject.SetActive (true);
			StartCoroutine (this.StartLoadData ());
		}
	}

	public void OnClick_Load_Cancel(){
		this.gameObject.SetActive(false);
		m_UILoad.gameObject.SetActive (false);
	}
	#endregion



	public void OnClick_Restart(){
		// Asks the native Android side to run "RestartGame" with an empty argument.
		MyAndroidPlugin.GetInstance ().CallJavaFunc ("RestartGame", "");
	}

	public void OnClick_Off(){
		Application.Quit();
	}

	public void OnClick_NetworkError(){
		
		this.gameObject.SetActive(false);
		m_UINetworkError.gameObject.SetActive (false);
	}

	/// <summary>
	/// Closes the popup and starts the platform login; on platforms other than iPhone and Android
	/// only the popup closes.
	/// </summary>
	public void OnClick_AlertNeedGoogleID(){
		
		this.gameObject.SetActive(false);
		m_UIAlertNeedGoogleID.gameObject.SetActive (false);

		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			MyGameCenter.LoginGameCenter_IOS();
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			MyGameCenter.LoginGameCenter_Android();
		}

		// Texts are reapplied after the login call, as in OpenCloudSave.
		m_UILoadTip.text = GLOBAL.CLOUD_LOAD_TIP;
		m_UISaveTip.text = GLOBAL.CLOUD_SAVE_TIP;
		
		m_UIAlertNeedGoogleID.text = GLOBAL.CLOUD_NEED_ID_TIP;
		m_UIAlertDiffUser.text = GLOBAL.CLOUD_DIFFER_USER;

	}

	public void OnClick_AlertNoData(){
		
		this.gameObject.SetActive(false);
		m_UIAlertNoData.gameObject.SetActive (false);
	}
	
	public void OnClick_AlertDiffUser(){
		
		this.gameObject.SetActive(false);
		m_UIAlertDiffUser.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Child lookups by name; a missing child throws here. If the object starts inactive, this runs
	/// inside the SetActive(true) call in OpenCloudSave, which touches no field before that call.
	/// </summary>
	void Awake(){
		m_POP = this.transform.Find ("pop").GetComponent<motion_pop> ();
		
		m_UILoad = this.transform.Find ("pop").Find ("load").GetComponent<UILabel> ();
		m_UISave = this.transform.Find ("pop").Find ("save").GetComponent<UILabel> ();
		
		m_UILoadTip = m_UILoad.transform.Find ("tip").GetComponent<UILabel> ();
		m_UISaveTip = m_UISave.transform.Find ("tip").GetComponent<UILabel> ();
		
		m_UILoadSuccess = this.transform.Find ("pop").Find ("load_success").GetComponent<UILabel> ();
		m_UISaveSuccess = this.transform.Find ("pop").Find ("save_success").GetComponent<UILabel> ();
		m_UINetworkIng = this.transform.Find ("pop").Find ("network_ing").GetComponent<UILabel> ();
		m_UINetworkError = this.transform.Find ("pop").Find ("network_error").GetComponent<UILabel> ();
		
		m_UIAlertNeedGoogleID = this.transform.Find ("pop").Find ("alert_need_googleid").GetComponent<UILabel> ();
		m_UIAlertNoData = this.transform.Find ("pop").Find ("alert_no_data").GetComponent<UILabel> ();
		m_UIAlertDiffUser = this.transform.Find ("pop").Find ("alert_diffrent_user").GetComponent<UILabel> ();
		m_UIAlertDiffUserMail = m_UIAlertDiffUser.transform.Find ("login_id").GetComponent<UILabel> ();

		m_POPNeedID = this.transform.Find ("pop").Find ("pop_need_id").GetComponent<UILabel> ();
		
		m_UILoadTip.text = GLOBAL.CLOUD_LOAD_TIP;
		m_UISaveTip.text = GLOBAL.CLOUD_SAVE_TIP;
		
		m_UIAlertNeedGoogleID.text = GLOBAL.CLOUD_NEED_ID_TIP;
		m_UIAlertDiffUser.text = GLOBAL.CLOUD_DIFFER_USER;
	}


	/// <summary>
	/// Each check is independent, so one back press can run several handlers in the same frame; the
	/// flag is cleared at the end even when nothing was open.
	/// </summary>
	void Update(){
		
		if(DEF.gBACKKEY){
			
			// A panel whose success label is showing is not cancelled by the back key.
			if(m_UILoad.gameObject.activeSelf && !m_UILoadSuccess.gameObject.activeSelf)
			{
				this.OnClick_Load_Cancel();
			}
			
			if(m_UISave.gameObject.activeSelf && !m_UISaveSuccess.gameObject.activeSelf)
			{
				this.OnClick_Save_Cancel();
			}
			
			if(m_UINetworkError.gameObject.activeSelf)
			{
				this.OnClick_NetworkError();
			}
			
			if(m_UIAlertNeedGoogleID.gameObject.activeSelf)
			{
				OnClick_AlertNeedGoogleID();
			}
			
			if(m_UIAlertNoData.gameObject.activeSelf)
			{
				OnClick_AlertNoData();
			}
			
			if(m_UIAlertDiffUser.gameObject.activeSelf)
			{
				OnClick_AlertDiffUser();
			}
			
			DEF.gBACKKEY = false;
		}
	}
	
	/// <summary>
	/// Uploads the save string with mode "SAVE" and shows the outcome once the request completes.
	/// </summary>
	IEnumerator StartMoveData(){

		DEF.DEBUG("StartMoveData : " + DEF.getSaveData().Length);

		WWWForm form = new WWWForm ();
		form.AddField("page","sc_movedata3");
		form.AddField ("googleid", DEF.gGooglePlayGameID);
		form.AddField ("rankid", DEF.gRankingID);
		form.AddField("version", DEF_DEVICE.gVERSION_CODE);

		form.AddField ("data", DEF.getSaveData());
		// Local time as dash-separated year, month, day, hour, minute and second.
		form.AddField ("lasttime", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
		form.AddField ("mode", "SAVE");

		WWW www = new WWW ("https://rankingserver.example/sc_gate_ver2" , form);
		
		// Polls once per frame until the request completes.
		while (!www.isDone) { yield return null;}

		m_UINetworkIng.gameObject.SetActive (false);

		if(www.error == null){


			// Only the exact reply "OK" counts as success; the pending save data is then cleared
			// and an empty string stored under "gSave".
			if(www.text.Equals("OK"))
			{
				DEF.DEBUG("[##########] superclay save success "+www.text);
				
				MyGameCenter.gResetPOP = true;
				DEF.gSaveData = string.Empty;
				
				EncryptedPlayerPrefs.SetString("gSave", DEF.gSaveData);
				DEF.SAVE_DEVICE();
				
				m_UISaveSuccess.gameObject.SetActive (true);

			}else{
				// Example: a reply "FALSE_DATA@msg" shows "msg" in the error label.
				if(www.text.StartsWith("FALSE_DATA@"))
				{
					m_UINetworkError.text = www.text.Replace("FALSE_DATA@",string.Empty);
				}else{
					DEF.DEBUG("[##########] superclay save error : "+www.text);
					// Suffix "(1)" marks an unexpected server reply; "(2)" below marks a transport
					// error.
					m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR +"(1)";
				}
				m_UINetworkError.gameObject.SetActive (true);
			}

		}else{
			
			DEF.DEBUG("[##########] superclay load error : "+ www.error);

			m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR +"(2)";

			m_UINetworkError.gameObject.SetActive (true);
		}
		
		yield return null;
	}

	/// <summary>
	/// Same form as the upload, but with empty data and mode "LOAD"; the reply text is either a
	/// status word or the save payload itself.
	/// </summary>
	IEnumerator StartLoadData(){
		
		Debug.Log ("[##########] StartLoadData ");

		WWWForm form = new WWWForm ();
		form.AddField("page","sc_movedata3");
		form.AddField ("googleid", DEF.gGooglePlayGameID);
		form.AddField ("rankid", DEF.gRankingID);
		form.AddField ("data", string.Empty);
		form.AddField("version", DEF_DEVICE.gVERSION_CODE);
		form.AddField ("lasttime", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
		form.AddField ("mode", "LOAD");

		WWW www = new WWW ("https://rankingserver.example/sc_gate_ver2" , form);
		
		while (!www.isDone) { yield return null;}
		
		m_UINetworkIng.gameObject.SetActive (false);

		if (www.error == null) {

			// NOUSER and NODATA lead to the same no-data alert and differ only in the debug log.
			if(www.text.Equals("NOUSER"))
			{
				DEF.DEBUG("[##########] superclay load fail nouser");

				m_UIAlertNoData.gameObject.SetActive (true);
			}else if(www.text.Equals("NODATA"))
			{
				DEF.DEBUG("[##########] superclay load fail nodata");

				m_UIAlertNoData.gameObject.SetActive (true);
			}else if(www.text.StartsWith("UPGRADE@"))
			{
				m_UINetworkError.gameObject.SetActive (true);
				m_UINetworkError.text = www.text.Replace("UPGRADE@",string.Empty);
			}else{
				// Any other reply is taken as the save payload: it is stored under "gSave", then
				// SAVE_DEVICE and LOAD_DATA run in that order.
				DEF.DEBUG("[##########] superclay load success "+www.text);

				MyGameCenter.gResetPOP = true;
				EncryptedPlayerPrefs.SetString("gSave", www.text);
				DEF.SAVE_DEVICE();
				DEF.LOAD_DATA();

				// A second request with mode "LOAD_CHECK" is started; the coroutine does not wait
				// for it, and the success label shows at once.
				WWWForm form2 = new WWWForm ();
				form2.AddField("page","sc_movedata3");
				form2.AddField ("googleid", DEF.gGooglePlayGameID);
				form2.AddField ("rankid", DEF.gRankingID);
				form2.AddField ("data", string.Empty);
				form2.AddField("version", DEF_DEVICE.gVERSION_CODE);
				form2.AddField ("lasttime", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
				form2.AddField ("mode", "LOAD_CHECK");
				
				WWW www2 = new WWW ("https://rankingserver.example/sc_gate_ver2" , form2);

				m_UILoadSuccess.gameObject.SetActive (true);
			}
		}else
		{
			Debug.Log("[##########] superclay load error : "+ www.error);
			// Transport errors on load show the message with no numeric suffix.
			m_UINetworkError.text = GLOBAL.RANKING_NETWORK_ERROR;
			m_UINetworkError.gameObject.SetActive (true);
		}
		
		yield return null;
	}

}

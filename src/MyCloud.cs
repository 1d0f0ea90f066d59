/*
 * Sends save data to the ranking server and asks it for recovery, using static flags shared by all
 * three calls. m_CloudSaveProcess stays set while a request runs, so a second call made meanwhile
 * returns false or FAIL at once. Each call that proceeds waits for its response before returning.
 * Windows player builds skip the network and report failure.
 */
using UnityEngine;

public class MyCloud : MonoBehaviour {

	/// <summary>
	/// Set on entry to a request and cleared whenever that request completes.
	/// </summary>
	public static bool	m_CloudSaveProcess = false;
	public static bool	m_CloudError = false;
	
	public static bool isSaveIng() { return m_CloudSaveProcess; }
	public static bool isError() { return m_CloudError; }
	
	
	/**********************************************************************************************
	 * 클라우드 백업
	 **********************************************************************************************/
	public static bool BackUpData()
	{
        // Local saves happen before any condition is checked, so they run even when the upload is
        // skipped.
        DEF.SAVE();
        DEF.SAVE_DEVICE();

		// A ranking id of zero or one character, missing save data or a request already running
		// all return false without sending.
		if(Application.platform != RuntimePlatform.WindowsPlayer &&   
		   DEF.gRankingID.Length > 1 &&
		   DEF.getSaveData() != null && 
		   !m_CloudSaveProcess)
		{
			m_CloudSaveProcess = true;
			m_CloudError = false;
			
			WWWForm form = new WWWForm();
			form.AddField("page", "sc_savedata3");
			
			
			form.AddField("phone", DEF_DEVICE.gTEL);
			form.AddField("rankid", DEF.gRankingID);
			form.AddField("savedata", DEF.getSaveData());
			// Client local time, formatted with fixed-width fields from year down to seconds.
			form.AddField("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") );
			form.AddField("mode", "SAVE");
			
			WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
			do
			{
				
			} while (!www.isDone);
			
			if (www.error == null)
			{
				m_CloudSaveProcess = false;
				return true;
			}
			else
			{
				m_CloudSaveProcess = false;
				// Only a transport error marks m_CloudError; the reply body is not inspected here.
				m_CloudError = true;
				
				return false;
			}
		}
		else
		{
			return false;
		}
	}

	/**********************************************************************************************
	 * Recovery Request
	 **********************************************************************************************/
	public static string RecoveryRequest(string nID)
	{
		if(Application.platform != RuntimePlatform.WindowsPlayer &&
		   !m_CloudSaveProcess)
		{
			m_CloudSaveProcess = true;
			m_CloudError = false;
			
			WWWForm form = new WWWForm();
			form.AddField("page", "sc_savedata3");
			form.AddField("rankid", nID);
			form.AddField("phone", DEF_DEVICE.gTEL);
			form.AddField("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") );
			form.AddField("mode", "RECOVERY_REQUEST");
			
			WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
			do
			{
				
			} while (!www.isDone);
			DEF.DEBUG("## RecoveryRequest : " + www.text);
			
			if (www.error == null)
			{
				m_CloudSaveProcess = false;
				m_CloudError = true;
				
				
				// Only an exact OK reply gives SUCCESS; FAIL_ID, FAIL_PHONE and any other text all
				// give FAIL.
				switch (www.text)
				{
				case "OK" :
					return "SUCCESS";
				case "FAIL_ID" :
					return "FAIL";
				case "FAIL_PHONE" :
					return "FAIL";
				default :
					return "FAIL";
				}
			}
			else
			{
				m_CloudSaveProcess = false;
				
				return "FAIL";
			}
			
		}
		else
		{
			return "FAIL";
		}
	}
	
	
	/**********************************************************************************************
	 * Recovery Data
	 **********************************************************************************************/
	public static string RecoveryData(string nID, bool nLoad)
	{
		if(Application.platform != RuntimePlatform.WindowsPlayer)
		{
			DEF.DEBUG("## RecoveryData Call ##");
			if(!m_CloudSaveProcess)
			{
				m_CloudSaveProcess = true;
				m_CloudError = false;
				
				WWWForm form = new WWWForm();
				form.AddField("page", "sc_savedata3");
				form.AddField("rankid", nID);
				form.AddField("lasttime", System.DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") );
				
				// With nLoad true the request asks for the stored data, with false only for the
				// ready check; both answers come back as the raw reply text.
				if(nLoad)
					form.AddField("mode", "RECOVERY_LOAD");
				else
					form.AddField("mode", "RECOVERY_READY_CHECK");
				
				WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
				do
				{
					
				} while (!www.isDone);
				
				DEF.DEBUG("## RecoveryData : " + www.text);
				
				if (www.error == null) //가져오기 성공
				{
					Debug.Log("DATA SAVE SUCCESS : " + DEF.gSaveData.Length);
					m_CloudSaveProcess = false;
					m_CloudError = true;
					// Returns the reply body unchanged; a transport error gives FAIL.
					return www.text;
				}
				else //가져오기 실패
				{
					Debug.Log("DATA SAVE FAIL : " + DEF.gSaveData.Length);
					m_CloudSaveProcess = false;
					return "FAIL";
				}
			}
			else
				return "FAIL";
		}
		else
			return "FAIL";
	}
}

/*
 * Shows the opening grade image and runs startup work behind it: language and global setup,
 * Facebook SDK start, story setup and a server check. Update fades the image in over 50 frames,
 * holds it until five seconds have passed, fades it out over 50 frames, then hides itself and
 * calls Story.DoAfterGrade. Meanwhile, CheckUpdateInfo tests connectivity, then posts version
 * details and parses the '#'-separated reply into static settings on other classes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;

public class screen_grade : MonoBehaviour {
	UISprite	m_UIGrade;
	Story		m_UIStory;

	GameObject	m_UINetwork = null;

	/// <summary>
	/// m_Frame holds seconds since the first Update. m_Timer and m_OutTimer count fade frames, and
	/// m_RetryConnect marks that the one retry was used.
	/// </summary>
	float m_Frame=0;
	int m_Timer = 0;
	int m_OutTimer = 0;
	int m_RetryConnect = 0;

	void Awake () {	
		gameObject.SetActive(true);
		RootInit.LANGUAGE = DEF.GetLanguage();
		
		GLOBAL.Init();
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
		{		
			// In the editor the play count is reset and fixed version values replace store build
			// values.
			DEF.gPlayCount = 0;
			RootInit.gLoadBlock = true;
			RootInit.MARKET_APPLE_VER = "172";
			RootInit.MARKET_APPLE_VER_NAME = "1.072";
			DEF_DEVICE.gVERSION_CODE = RootInit.MARKET_APPLE_VER;
			
		}
		
		m_UINetwork = transform.Find("pop_block").gameObject;
			
		if (!FB.IsInitialized) {
			// Initialize the Facebook SDK
			FB.Init(InitCallback, OnHideUnity, null);
		} else {
			// Already initialized, signal an app activation App Event
			FB.ActivateApp();
		}
			
		m_UIStory = GameObject.Find("UI Root").transform.Find("Camera").Find("Story").GetComponent<Story>();
			m_UIStory.Init();
		
		m_UIGrade = transform.Find("grade").GetComponent<UISprite>();
		m_UIGrade.alpha = 0;
		CheckUpdateInfo();
		
		MyIgaw.Init();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if(RootInit.LANGUAGE == "Korean")
			transform.Find ("grade").GetComponent<UISprite>().spriteName = "title_0";
		else
			transform.Find ("grade").GetComponent<UISprite>().spriteName = "title_0_en";
		// Native size is applied first, then the image is scaled to 0.7.
		transform.Find ("grade").GetComponent<UISprite>().MakePixelPerfect();
		transform.Find ("grade").transform.localScale = new Vector3(0.7f,0.7f,0.7f);

	}
	
	private void InitCallback ()
	{
		if (FB.IsInitialized) {
			// Signal an app activation App Event
			FB.ActivateApp();
		} else {
			Debug.Log("################ Failed to Initialize the Facebook SDK ################");
		}

	}
		
	private void OnHideUnity (bool isGameShown)
	{
	}

	// Update is called once per frame
	void Update () {	
	
		m_Frame += Time.deltaTime;
		
		m_Timer ++;
		if(m_Timer <= 50)
		{
			// Alpha rises 0.02 per frame: 0.02 at frame 1 and 1.0 at frame 50.
			float alpha = m_Timer * 0.02f;;
			m_UIGrade.alpha = alpha;
			
			if(m_Timer == 49)
			{
				if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)			
				{
			
				}
				else	
				{					
					// Game Center starts only outside the editor, one frame before the fade-in
					// ends.
					MyGameCenter.InitGameCenter();
						
				}
			}
			else if(m_Timer == 50)
			{
					
			}
		}
		else if(m_Frame > 5.0f)
		{
			m_OutTimer++;
			if(m_OutTimer <= 50)
			{
				float alpha = 1-m_OutTimer * 0.02f;;
				m_UIGrade.alpha = alpha;
			}
			else
			{				
				// Deactivation stops Update, so DoAfterGrade is called once.
				gameObject.SetActive(false);
				m_UIStory.DoAfterGrade();
			}	
		
		}	
	}
	
	public void CheckUpdateInfo()
	{
		// Its result only decides whether the version request is sent.
		WWW www = new WWW("https://www.google.com");
 		StartCoroutine(CheckUpdateInfoStart(www));
	}
	
	private IEnumerator CheckUpdateInfoStart(WWW www)
	{	
		yield return www;	
		
		if (www.error != null)
		{
			print("faild to connect to internet, trying after 2 seconds.");
			// Only one retry: after the first failure it waits 3 s and restarts with the same URL
			// in a new coroutine. A second failure ends without showing the network popup.
			if(m_RetryConnect == 0)
			{
				yield return new WaitForSeconds(3.0f);
				m_RetryConnect = 1;
				StartCoroutine(CheckUpdateInfoStart(new WWW(www.url)));
				yield return null;
			}
			else
			{
				yield return null;
			}
		}		
		else
		{
			DEF.DEBUG("screen_grade Market : " + RootInit.MARKET );

			yield return new WaitForSeconds(1.0f);
			
			#region SC_GATE
			WWWForm form = new WWWForm();		
			form.AddField("page", "sc_version5");	
			// Package and version values are replaced on iPhone and in the Windows editor before
			// being sent.
			if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsEditor)
			{
				DEF_DEVICE.gPackage = "com.velmebex.freecashknight";
				DEF_DEVICE.gVERSION_CODE = RootInit.MARKET_APPLE_VER;
				DEF_DEVICE.gVERSION_NAME = RootInit.MARKET_APPLE_VER_NAME;
			}
			form.AddField("package", DEF_DEVICE.gPackage);	
			form.AddField("version", DEF_DEVICE.gVERSION_CODE);
			form.AddField("purchase", DEF.gPurchaseMoney.ToString());
			form.AddField("id", DEF.gRankingID);
			form.AddField("market", RootInit.MARKET);
			
			form.AddField("language", UnityEngine.Application.systemLanguage.ToString());
				
		 	WWW www2 = new WWW("https://ranking-server.example/sc_gate_ver2", form);
		 	StartCoroutine(CheckUpdateInfoWaitForRequest(www2));
			
			yield return null;	
			#endregion			
		}
	}
	
	private IEnumerator CheckUpdateInfoWaitForRequest(WWW www)
	{		
		yield return www;	
		
		DEF.DEBUG(" ############ UPGRADE INFO ############ : " + www.text);
		// check for errors
		if (www.error == null)
			{
				// '#' fields: 1 and 2 are the force-update code and name, 4 and 5 the current
				// update code and name, 6 the server time and 7 gCafe. Fields 8 to 10 are
				// optional.
				string[] Info = www.text.Split('#');
				DEF_DEVICE.gForceUpdateCode = int.Parse(Info[1]);
				DEF_DEVICE.gForceUpdateCodeName = Info[2];
				DEF_DEVICE.gNowUpdateCode = int.Parse(Info[4]);
				DEF_DEVICE.gNowUpdateCodeName = Info[5];
				DEF.gServerTime = long.Parse(Info[6]);
				#region gCafe
				DEF.gCafe = Info[7];
				#endregion

				if(Info.Length > 8)
				{
					// Six '/'-separated numbers: the first three go to field_gift and the last
					// three to page_shop.
					string[] tADMOB = Info[8].Split('/');
					field_gift.gADMOB_PlayCount = int.Parse(tADMOB[0]);
					field_gift.gADMOB_TapCount = int.Parse(tADMOB[1]);
					field_gift.gADMOB_Show = int.Parse(tADMOB[2]);

					page_shop.gADMOB_PlayCount = int.Parse(tADMOB[3]);
					page_shop.gADMOB_TapCount = int.Parse(tADMOB[4]);
					page_shop.gADMOB_Show = int.Parse(tADMOB[5]);
					DEF.DEBUG(" ## tADMOB INFO ## : "+Info[7]+" / "+tADMOB.Length);
					// Show counts of 0 or less become 1.
					page_shop.gADMOB_Show = (page_shop.gADMOB_Show <= 0) ? 1 : page_shop.gADMOB_Show;
					field_gift.gADMOB_Show = (field_gift.gADMOB_Show <= 0) ? 1 : field_gift.gADMOB_Show;

					// off cheat function
					if(Info.Length > 9)
					{
						// Read only when field 8 exists. After the prefix, the '/'-separated
						// tokens CASH, IAP and INFO set the matching InitGame flags; other tokens
						// are ignored.
						if(Info[9].StartsWith("CHEAT_CHECK_OFF_"))
						{
							string check 		= Info[9].Replace("CHEAT_CHECK_OFF_", string.Empty);
							string[] off_lists 	= check.Split('/');
							for(int i = 0; i < off_lists.Length; ++i)
							{
								if(off_lists[i].Equals("CASH"))
								{
									InitGame.gOffCheckCash = true;
								}
								else if(off_lists[i].Equals("IAP"))
								{
									InitGame.gOffCheckIAP = true;
								}
								else if(off_lists[i].Equals("INFO"))
								{
									InitGame.gOffCheckINFO = true;
								}
							}
						}
						
						if(Info.Length > 10)
						{
							// pop_bank.gCheck is only ever switched off here, never back on.
							if(Info[10].StartsWith("BANK_OFF"))
							{
								pop_bank.gCheck = false;
							}
						}
					}
				}
			}
			else
			{
				// The network block popup appears only when this version request fails.
				m_UINetwork.gameObject.SetActive(true);
			}
		yield return null;		
	}	
}

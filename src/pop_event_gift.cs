/*
 * Runs an event popup where the player registers a code with a ranking server, waits out a 24-hour
 * timer, then claims a gift, alongside a counter of up to 10 bonus videos. Open chooses between
 * re-sending the stored code and redrawing the panels. SendID and GetGift post forms and move the
 * shared DEF.gEventNormalUserTime through its states, and Update counts the timer down and
 * switches it to the ready state. Init must run before any other method, since every UI field is
 * resolved there. Public static flags let other code queue a bonus-video report, which Update
 * sends.
 */
using UnityEngine;
using System.Collections;

public class pop_event_gift : MonoBehaviour
{
	public  pop 	    m_POPAlert;
	UIInput 	    m_UIInput;
	
	GameObject          m_POPFirst;
	GameObject	    m_POPSecond;
	UILabel 	    m_UIRankingID;
	UILabel 	    m_UISecondTime;
	UISprite		m_UISecondTimeButton;
	UISprite		m_UISecondTimeButtonArrow;
	
	motion_pop 	    m_POPSuccess;
	UILabel			m_POPSuccessText;
	motion_pop 	    m_POPLoading;
	motion_pop 	    m_POPFail;
	motion_pop          m_POPAlready;
	motion_pop          m_POPEmpty;
	
	UISprite			m_Bonus;
	UILabel				m_BonusID;
	UISprite			m_BonusButton;
	UILabel				m_BonusCount;
	
	UISprite			m_BonusButtonNew;
	UILabel				m_BonusCountNew;
	
	pop m_POP;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// A stored time of -100 or below marks a claimed gift, so the stored code is sent again and
	/// SendID handles the reply. Otherwise server time is requested and the panel for the current
	/// state is drawn.
	/// </summary>
	public void Open()
	{
		if (DEF.gEventNormalUserTime <= -100)
		{
			gameObject.SetActive(true);
			StartCoroutine(SendID(DEF.gPromotionCode));
		}
		else
		{
			MyCheckTimeCheat.GetInstance().getServerTime();
			gameObject.SetActive(true);

			RefreshPOP();
		}
	}

	void RefreshPOP()
	{
		string tCODE = DEF.gPromotionCode;
		// The waiting panel shows when a code is stored or the time is nonzero; only an empty code
		// together with time 0 shows the entry panel.
		if(!string.IsNullOrEmpty(tCODE) || DEF.gEventNormalUserTime != 0)
		{
			// Time -1 means the countdown has ended and the claim button is live. Any other value
			// dims it, and Update fills the time label while the deadline is positive.
			if(DEF.gEventNormalUserTime == -1)
			{
				m_UISecondTimeButton.alpha		= 1;
				m_UISecondTimeButton.spriteName	= "button1_on";
				m_UISecondTime.text			= "READY";
				m_UISecondTimeButtonArrow.gameObject.SetActive(true);
			}
			else
			{
				m_UISecondTimeButton.alpha		= 0.2f;
				m_UISecondTimeButton.spriteName	= "button1_off";
				m_UISecondTimeButtonArrow.gameObject.SetActive(false);
			}
			
			m_POPFirst.gameObject.SetActive(false);
			m_POPSecond.gameObject.SetActive(true);
			m_UIRankingID.text 	= tCODE;

			OpenVideoButtonNew();
		}
		else
		{
			m_POPFirst.gameObject.SetActive(true);
			m_POPSecond.gameObject.SetActive(false);
		}		
	}
	
	public void OnClick_Send()
	{
		string tRID = m_UIInput.value;
		
		// Empty input sends nothing, and input equal to DEF.gRankingID shows the already popup
		// without making a request.
		if(tRID.Length > 0)
		{
			if(DEF.gRankingID == tRID)
			{
				m_POPAlready.Play();
				return;
			}
		}
		else
			return;

		StartCoroutine(SendID(m_UIInput.value));
	}

	IEnumerator SendID(string nRankingID)
	{
		m_POPLoading.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.1f);
		
		string tRankingID = nRankingID;
		
		WWWForm tForm = new WWWForm();
		tForm.AddField("page",   		"sc_cashknight_event_1_first_ver2");
		tForm.AddField("id", 			tRankingID);
		tForm.AddField("cloud",			DEF.gGooglePlayGameID);
		tForm.AddField("version",   		DEF_DEVICE.gVERSION_CODE);
		tForm.AddField("package",		DEF_DEVICE.gPackage);
		tForm.AddField("market", 		RootInit.MARKET);
		tForm.AddField("language", 		RootInit.LANGUAGE);
		tForm.AddField("mode", 			"normal");

		WWW tweb = new WWW("http://ranking.example/sc_gate_ver2", tForm);
		yield return tweb;
		
		bool tError = false;
		// Transport errors, an empty body and any unrecognised reply all end in the fail popup,
		// and the loading popup is hidden on every path.
		if(!string.IsNullOrEmpty(tweb.error))
		{
			tError = true;
			DEF.DEBUG(tweb.error);
		}		
		else if(string.IsNullOrEmpty(tweb.text))
		{
			tError = true;
			DEF.DEBUG("Packet Null");
		}		
		else
		{			
			DEF.DEBUG(tweb.text);

			if(tweb.text.StartsWith("OK$"))
			{
				DEF.gPromotionCode = tRankingID;
				// The deadline is server time plus 86400000 ms, which is 24 hours. For example,
				// server time 1,000,000 gives 87,400,000, which Update counts down.
				DEF.gEventNormalUserTime = DEF.gServerTime + 86400000L;
				DEF.gEventVideoCount = 0;
				OpenVideoButtonNew();

				DEF.SAVE();
				DEF.SAVE_DEVICE();
				
				RefreshPOP();
			}
			else if(tweb.text.StartsWith("VIDEO$"))
			{
				// The text after VIDEO$ becomes the stored count, e.g. VIDEO$3 gives 3. The bonus
				// panel then opens for the entered ID, and no registration takes place.
				string count = tweb.text.Replace("VIDEO$", string.Empty);
				DEF.gEventVideoCount = int.Parse(count);
				DEF.SAVE();
				DEF.SAVE_DEVICE();

				OpenVideoButton(tRankingID);
			}
			else if(tweb.text.Equals("FAIL$ALREADY"))
			{
				// On the resend that Open makes for a claimed gift, this reply closes the popup
				// and shows the alert with the stored code. After a manual send it shows the
				// already popup.
				if(DEF.gEventNormalUserTime <= -100)
				{
					gameObject.SetActive(false);
					m_POPAlert.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_WORD_12).Replace("[R]", DEF.gPromotionCode));
				}
				else
					m_POPAlready.Play();
			}
			else if(tweb.text.StartsWith("FINISH_VIDEO$"))
			{
				// A count of 10 puts both bonus buttons in their off state and blocks further ads.
				DEF.gEventVideoCount = 10;
				DEF.SAVE();
				DEF.SAVE_DEVICE();
				OpenVideoButton(tRankingID);
			}
			else if(tweb.text.Equals("FAIL$EMPTY"))
			{
				m_POPEmpty.Play();
			}
			else
				tError = true;
		}
		
		if(tError)
			m_POPFail.Play();
		
		m_POPLoading.gameObject.SetActive(false);
		
		yield return null;
	}
	
	/// <summary>
	/// Hides the input and shows the bonus panel for the given ID. The button is on below 10
	/// videos, and the label reads VIDEO with a yellow-tagged "( 3 / 10 )" line for a count of 3.
	/// </summary>
	public void OpenVideoButton(string nID)
	{
		m_UIInput.gameObject.SetActive(false);
		m_Bonus.gameObject.SetActive(true);
		m_BonusID.text = nID;

		if(DEF.gEventVideoCount < 10)
			m_BonusButton.spriteName = "button1_on";
		else
			m_BonusButton.spriteName = "button1_off";

		// The builder is shared with OpenVideoButtonNew, so it is cleared first; otherwise that
		// method's last text would remain in front.
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("VIDEO\n");
		m_TempStr.Append("[ffdd00]( ");
		m_TempStr.Append(DEF.gEventVideoCount.ToString());
		m_TempStr.Append(" / 10 )");
		m_BonusCount.text = m_TempStr.ToString();
	}
	
	/// <summary>
	/// Draws the same count text as OpenVideoButton, but on the waiting panel's button, and leaves
	/// the input visible.
	/// </summary>
	public void OpenVideoButtonNew()
	{
		if(DEF.gEventVideoCount < 10)
			m_BonusButtonNew.spriteName = "button1_on";
		else
			m_BonusButtonNew.spriteName = "button1_off";

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("VIDEO\n");
		m_TempStr.Append("[ffdd00]( ");
		m_TempStr.Append(DEF.gEventVideoCount.ToString());
		m_TempStr.Append(" / 10 )");
		m_BonusCountNew.text = m_TempStr.ToString();
	}
	
	public static bool gVideo_normal_user_already = false;
	public static bool gVideo_normal_user_new = false;
	/// <summary>
	/// At 10 or more videos a tip is shown instead of an ad. The ad request carries a source tag
	/// for the already-user case, while the method below uses the new-user tag.
	/// </summary>
	public void OnClick_BonusVideo_Already()
	{
		if(DEF.gEventVideoCount < 10)
			MyUnityAds.ShowUnityAds(MyUnityAds.FROM.EVENT_BONUS_NORMAL_USER_ALREADY);		
		else
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_BONUS_VIDEO_MAX_TIP));
	}	
	
	public void OnClick_BonusVideo_NEw()
	{
		if(DEF.gEventVideoCount < 10)
			MyUnityAds.ShowUnityAds(MyUnityAds.FROM.EVENT_BONUS_NORMAL_USER_NEW);		
		else
			m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_BONUS_VIDEO_MAX_TIP));
	}	

	public void OnClick_GetGift()
	{
		// Only the ready state -1 starts a claim. Setting -2 first makes repeated taps do nothing
		// until GetGift restores -1 on failure or sets -100 on success.
		if(DEF.gEventNormalUserTime == -1)
		{
			DEF.gEventNormalUserTime = -2;

			StartCoroutine(GetGift());
		}
	}

	public void OnClick_Success_Go()
	{
		Application.OpenURL("market://details?id=" + DEF_DEVICE.gPackage);

		gameObject.SetActive(false);
	}
	
	public void OnClick_Success_Close()
	{
		gameObject.SetActive(false);
	}
	
	IEnumerator GetGift()
	{
		m_POPLoading.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.1f);
		
		string tRankingID = DEF.gPromotionCode;
		WWWForm tForm = new WWWForm();
		tForm.AddField("page", 		 "sc_cashknight_event_2_get");
		tForm.AddField("id", 	 	 tRankingID);
		tForm.AddField("cloud", 	 DEF.gGooglePlayGameID);
		tForm.AddField("version",   	 DEF_DEVICE.gVERSION_CODE);
		tForm.AddField("package",	 DEF_DEVICE.gPackage);
		tForm.AddField("market", 	 RootInit.MARKET);
		tForm.AddField("language", 	 RootInit.LANGUAGE);
		
		WWW tweb = new WWW("http://ranking.example/sc_gate_ver2", tForm);
		yield return tweb;
		
		if(!string.IsNullOrEmpty(tweb.error))
		{
			DEF.DEBUG(tweb.error);
			DEF.gEventNormalUserTime = -1;
		}		
		else if(!string.IsNullOrEmpty(tweb.text) && !tweb.text.StartsWith("FAIL"))
		{			
			DEF.DEBUG(tweb.text);
			
			DEF.gEventNormalUserTime = -100;
			DEF.SAVE();
			DEF.SAVE_DEVICE();
			
			m_POPSuccess.Play();
			m_POPSuccessText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_WORD_12).Replace("[R]",DEF.gPromotionCode);
		}
		else
			DEF.gEventNormalUserTime = -1;
		
		m_POPLoading.gameObject.SetActive(false);
		
		yield return null;
	}
	
	/// <summary>
	/// Reports a watched bonus video for either the ID on the bonus panel or the stored code, and
	/// waits for the reply inside this call. A VIDEO$ reply stores the new count, redraws the
	/// matching button and shows the sent message with [ID] replaced. Other replies and errors are
	/// only logged.
	/// </summary>
	public void SendNormalUser(bool nAlreadyUser)
	{
		DEF.DEBUG("SendNormalUser");
		WWWForm tForm = new WWWForm();
		tForm.AddField("page",   		"sc_cashknight_event_video_bonus");
		if(nAlreadyUser)
			tForm.AddField("id", 		m_BonusID.text);
		else		
			tForm.AddField("id", 		DEF.gPromotionCode);
		tForm.AddField("cloud",			DEF.gGooglePlayGameID);
		tForm.AddField("version",   	DEF_DEVICE.gVERSION_CODE);
		tForm.AddField("package",		DEF_DEVICE.gPackage);
		tForm.AddField("market", 		RootInit.MARKET);
		tForm.AddField("language", 		RootInit.LANGUAGE);
		
		WWW web = new WWW("http://ranking.example/sc_gate_ver2", tForm);
		while(!web.isDone);

		if(string.IsNullOrEmpty(web.error) && !string.IsNullOrEmpty(web.text))
		{
			Debug.Log(web.text);
			
			if(web.text.StartsWith("VIDEO$"))
			{
				string count = web.text.Replace("VIDEO$", string.Empty);
				DEF.gEventVideoCount = int.Parse(count);
				DEF.SAVE();
				
				if(nAlreadyUser)
					OpenVideoButton(m_BonusID.text);
				else
					OpenVideoButtonNew();

				if(nAlreadyUser)
					m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_BONUS_NORMAL_USER_SEND).Replace("[ID]",m_BonusID.text));
				else
					m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_BONUS_NORMAL_USER_SEND).Replace("[ID]",DEF.gPromotionCode));
			}
			else
			{
				Debug.Log(web.text);
			}
		}
		else
		{
			Debug.Log(web.error);
		}
	}
	
	public void Init()
	{
		// Every lookup goes by fixed child names under this object. The shared message popup is
		// found under the scene's UI Root camera.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

		m_POPFirst  		= transform.Find("pop").gameObject;		
		m_POPSecond  		= transform.Find("pop_wait").gameObject;
		m_UIRankingID 		= m_POPSecond.transform.Find("rankid").GetComponent<UILabel>();
		m_UISecondTime 		= m_POPSecond.transform.Find("time").GetComponent<UILabel>();
		m_UISecondTimeButton 	= m_POPSecond.transform.Find("ok").GetComponent<UISprite>();
		m_UISecondTimeButtonArrow = m_UISecondTimeButton.transform.Find("arrow").GetComponent<UISprite>();
		m_POPSuccess 		= m_POPSecond.transform.Find("pop_success").GetComponent<motion_pop>();
		m_POPSuccessText	= m_POPSuccess.transform.Find("title").GetComponent<UILabel>();
		m_UIInput 		= transform.Find("pop").Find("Input").GetComponent<UIInput>();
		m_POPLoading 		= transform.Find("pop").Find("pop_network").GetComponent<motion_pop>();
		m_POPFail 		= transform.Find("pop").Find("pop_fail").GetComponent<motion_pop>();
		m_POPAlready 		= transform.Find("pop").Find("pop_already").GetComponent<motion_pop>();
		m_POPEmpty		= transform.Find("pop").Find("pop_empty").GetComponent<motion_pop>();
		
		m_Bonus			= transform.Find("pop").Find("bonus").GetComponent<UISprite>();
		m_BonusID		= transform.Find("pop").Find("bonus").Find("ID").GetComponent<UILabel>();
		m_BonusButton		= transform.Find("pop").Find("bonus").Find("button").GetComponent<UISprite>();
		m_BonusCount		= m_BonusButton.transform.Find("text").GetComponent<UILabel>();
		
		m_BonusButtonNew	= transform.Find("pop_wait").Find("bonus").Find("button").GetComponent<UISprite>();
		m_BonusCountNew		= m_BonusButtonNew.transform.Find("text").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Keeps only ASCII letters and digits from the first 10 characters. Rejected characters still
	/// count toward the limit, so "ab-c12345678" becomes "abc123456".
	/// </summary>
	public void onChangeInput()
	{
		string tistr 	= m_UIInput.value;
		string tstr	= string.Empty;
		
		int tcnt = 0;
		foreach(char t in tistr)
		{
			tcnt++;
			if(tcnt <= 10)
				if(t >= 'a' && t <= 'z')
					tstr+= t;
				else if(t >= 'A' && t <= 'Z')
					tstr+= t;
				else if(t >= '0' && t <= '9')
					tstr+= t;
		}
		m_UIInput.value = tstr;
	}
	
	void Update()
	{
		// Each flag is cleared before its request is sent, so one set flag yields exactly one
		// report.
		if (gVideo_normal_user_already)
		{
			gVideo_normal_user_already = false;
			SendNormalUser(true);
		}
		
		if (gVideo_normal_user_new)
		{
			gVideo_normal_user_new = false;
			SendNormalUser(false);
		}

		if(DEF.gEventNormalUserTime > 0)
		{
			// The remaining milliseconds are scaled to seconds, e.g. a deadline 90,000 ms ahead
			// gives 90.
			string tTime = DEF.GetIngTimeFormat((long)((DEF.gEventNormalUserTime - DEF.gServerTime) * 0.001f));
			
			if(tTime != null)
				m_UISecondTime.text = tTime;
			else
			{
				// When the formatter returns null, server time is refreshed. Once that time has
				// passed the deadline, the state becomes -1 and the button is drawn ready, as in
				// RefreshPOP.
				MyCheckTimeCheat.GetInstance().getTime();
				if(DEF.gServerTime > DEF.gEventNormalUserTime)
				{
					DEF.gEventNormalUserTime = -1;
					m_UISecondTimeButton.alpha		= 1;
					m_UISecondTimeButton.spriteName	= "button1_on";
					m_UISecondTime.text			= "READY";	
					m_UISecondTimeButtonArrow.gameObject.SetActive(true);
				}
			}
		}
	}
}

/*
 * Runs an opening story and then a loading screen that hands over to the main scene. Init fills
 * every UI field by finding children by name, so it must run before the other methods. Open plays
 * a two-part fading intro, then OnClick_Next steps through pages with ShowText, whose m_Page_Max
 * getter also shows and hides story cuts as pages are reached, while Update drives fades and
 * per-frame motion from m_Page and frame counters. After the last page, or straight from
 * DoAfterGrade when the story is skipped, GoGame dresses the hero at random and DrawLoading passes
 * control to StartLoadData, which may offer a save restore before the main scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class Story : MonoBehaviour {

	/// <summary>
	/// Mode value for the first-run story; m_Tutorial is compared against it to pick the term
	/// prefix and the 24-page limit.
	/// </summary>
	public const int STORY = 0;

	/// <summary>
	/// Shared across instances; a length above 1 is treated as event mode, which skips the story in
	/// DoAfterGrade and ends in the event-end popup instead of loading the main scene.
	/// </summary>
	public static string gRankingEventID = string.Empty;

	GameObject m_POPLoad;
	UILabel m_POPLoadError;
	UILabel m_POPLoadID;
	
	GameObject m_POPLoadEventEnd;
	UILabel m_POPLoadEventEndText;
	
	/// <summary>
	/// Scratch builder shared by ShowText, GoGame, DrawLoading and the costume methods; each use
	/// clears it with Remove(0, Length) before building a new string.
	/// </summary>
	StringBuilder m_TempStr = new StringBuilder();
	
	// All UI
	I2.Loc.Localize m_UIText;
	int m_Tutorial;
	/// <summary>
	/// Next page to show: ShowText displays m_Page and then increments it, so during display m_Page
	/// is one past the visible page, which is why DrawMotion's page numbers are one higher than
	/// those in m_Page_Max.
	/// </summary>
	int m_Page = 0;
	int m_Timer = 0;
	UISprite m_UIHeroFace;
	UISprite m_UIManagerFace;
	
	UISprite m_UIStory;
	
	UISprite m_UIStoryFirst;
	UILabel m_UIStoryFirstText1;
	UILabel m_UIStoryFirstText2;
	
	UISprite[] m_UIStoryCut;
	UILabel[] m_UIStory20_Text;
	
	UISprite m_UILoad;
	UILabel m_UILoadGage;

	UISprite m_UIManager;
	UISprite m_UIHeroCharactor;

	/// <summary>
	/// Reusable vector for every localPosition assignment in this class.
	/// </summary>
	Vector3 m_TempVec;
	
	Spine.Unity.SkeletonAnimation m_UIHero;

	UILabel m_UIName;
	UILabel m_UIHeroText;
	
	UILabel m_UIStage;
	
	UISprite m_UILoading;
	
	int m_StoryPage = 0;
	
	int m_ShopRetry = 0;
	
	bool m_OpenAdd = false;
	
	bool m_Loading = false;
	
	/// <summary>
	/// Marks the player as having played, so a later DoAfterGrade goes straight to GoGame.
	/// </summary>
	public void Open(int nTutorial)
	{
		DEF.gPlayCount = 1;

		gameObject.SetActive(true);
		
		m_UIText.gameObject.SetActive(false);
		m_UILoad.gameObject.SetActive(false);
		m_UIStory.gameObject.SetActive(true);
		
		m_UIStoryFirst.gameObject.SetActive(true);
		m_UIStoryFirstText1.gameObject.SetActive(true);
		// Intro text starts fully transparent; DrawFistStory raises its alpha each frame.
		m_UIStoryFirstText1.alpha = 0;
		
		m_UIStoryFirstText2.gameObject.SetActive(false);
		m_UIStoryFirstText2.alpha = 0;
		
		// ShowText runs here before m_Page and m_Tutorial are set, so it uses their previous
		// values (0 and 0 on a first open); m_Page is then reset so the story proper starts at
		// page 1 when the intro ends.
		ShowText();
		m_Timer = 1;
		m_Page = 1;
		
		m_Tutorial = nTutorial;
	}

	public void OnClick_Next()
	{
		if(m_UIStoryFirst.gameObject.activeSelf)
		{
			// Clicks are ignored until the intro text has faded in for more than 30 frames; at 31
			// frames alpha is 0.03 × 30 = 0.9.
			if(m_StoryFirstTimer > 30)
			{
				if(m_UIStoryFirstText1.gameObject.activeSelf)
				{
					m_UIStoryFirstText1.gameObject.SetActive(false);
					m_UIStoryFirstText2.gameObject.SetActive(true);

					// Restarting the counter makes the second intro text fade in from 0 and
					// re-arms the 30-frame click delay.
					m_StoryFirstTimer = 0;
				}
				else if(m_UIStoryFirstText2.gameObject.activeSelf)
				{
					m_UIStoryFirst.gameObject.SetActive(false);
					ShowText();
				}
			}
		}
		else
		{
			// ShowText returns false once past the last page; the loading check keeps further
			// clicks after that from calling CloseTutorial again once DrawLoading has shown the
			// loading panel.
			if(false == ShowText() && false == m_UILoad.gameObject.activeSelf)
			{
				CloseTutorial();
			}
		}
	}

	public void DoAfterGrade()
	{
		// Story is shown only when no game has been played and no ranking event ID is set; Open
		// sets gPlayCount to 1, so this branch is taken at most once per session unless gPlayCount
		// is cleared elsewhere.
		if(DEF.gPlayCount == 0 && gRankingEventID.Length <= 1)
		{	// 게임 한번도 안한 놈 - 스토리 보고 들어감
			Open(Story.STORY);
		}
		else 
		{	// 게임 한번이라도 한 놈
			GoGame();
		}
	}

	private void StartLoadData()
	{
		Debug.Log("------------------- CheckLoadData Start -------------------");
		
		m_POPLoad.gameObject.SetActive(false);
		
		MyGameCenter.SetUserID();
		
		
		// The restore check runs only when no ranking ID is stored; otherwise the game proceeds at
		// once through OnClick_Load_Cancel.
		if(DEF.gRankingID.Length < 1)
		{
			// With a known Google Play Games ID the save server is asked for a backup; without one
			// the event server is asked by phone number.
			if(DEF.gGooglePlayGameID.Length > 1)
			{
				// 백업파일 있는지 체크 해보자 ..
				WWWForm form = new WWWForm();
			
				form.AddField( "page", "sc_movedata3" );
				form.AddField( "googleid", DEF.gGooglePlayGameID );
				form.AddField( "rankid", DEF.gRankingID );
				form.AddField( "version", DEF_DEVICE.gVERSION_CODE );
				form.AddField( "data", string.Empty );
				form.AddField( "mode", "LOAD_CHECK" );
				
				WWW www = new WWW( "http://2-dot-save-server.example/sc_gate_ver2", form );
				
				// Spins until the request completes, so this method blocks the frame for the whole
				// round trip.
				do
				{

				}while( !www.isDone );
				
				
				if(www.error == null)
				{
					// A plain "OK" means a backup exists: the hero is hidden and the restore popup
					// is left open for OnClick_Load_OK or OnClick_Load_Cancel.
					if(www.text.Equals("OK"))
					{
						DEF.DEBUG("[##########] velmebex load data exist");
						
						m_UIHero.gameObject.SetActive(false);
						m_POPLoad.gameObject.SetActive(true);
						m_POPLoadID.text = gRankingEventID;
						return;
					}
				}
				else
				{
					DEF.DEBUG("[##########] velmebex load error : " + www.error);
				}
			}
			else
			{
				WWWForm form = new WWWForm();
			
				form.AddField( "page", "sc_movedata_event_by_tel_ver2" );
				
				form.AddField( "rankid", "0" );
				form.AddField( "tel", DEF_DEVICE.gTEL );
				form.AddField( "version", DEF_DEVICE.gVERSION_CODE );
				
				
				form.AddField( "data", "0" );
				form.AddField( "lasttime", "0" );
				form.AddField( "mode", "LOAD_CHECK" );
				
				WWW www = new WWW( "http://1-dot-event-server.example//sc_gate_ver2", form );
				
				Debug.Log("[##########] Event Check : " + DEF_DEVICE.gTEL );
				
				do
				{

				}while( !www.isDone );
				
				
				if(string.IsNullOrEmpty(www.error)
					&& string.IsNullOrEmpty(www.text) == false)
				{
				    Debug.Log("[##########] velmebex load data exist : " + www.text);
					
					// A reply such as "OK$ABC" shows the popup with ID "ABC" when no event ID is
					// set; otherwise the event ID is shown.
					if(www.text.StartsWith("OK$"))
					{
                        m_UIHero.gameObject.SetActive(false);
						m_POPLoad.gameObject.SetActive(true);
                        if (string.IsNullOrEmpty(gRankingEventID))
                        {
                            m_POPLoadID.text = www.text.Replace("OK$", string.Empty);
                        }
                        else
                        {
                            m_POPLoadID.text = gRankingEventID;
                        }
						return;
					}
				}
				else if(www.error != null)
				{
					Debug.Log("[##########] velmebex load error : " + www.error);
				}
			}

			DEF.DEBUG("############################## (2-1) DEF.gPlayCount : " + DEF.gPlayCount);
			// Every path above that shows the popup returns early and the popup was hidden at the
			// top of this method, so reaching here always continues into the game.
			if(m_POPLoad.gameObject.activeSelf == false)
			{
				OnClick_Load_Cancel();
			}
			DEF.DEBUG("############################## (2-3) DEF.gPlayCount : " + DEF.gPlayCount);
		}
		else
		{
			OnClick_Load_Cancel();
		}
		
		
		
		Debug.Log("------------------- CheckLoadData End -------------------");
	}

	/// <summary>
	/// Downloads the backup with mode LOAD and, on success, replaces local save data before
	/// continuing; every failure keeps the popup open and shows the error label.
	/// </summary>
	public void OnClick_Load_OK()
	{
		Debug.Log("------- Load :  ------- " + DEF.gGooglePlayGameID);
		Debug.Log("------- Load :  ------- " + DEF.gRankingID);
		Debug.Log("------- Load :  ------- " + DEF_DEVICE.gVERSION_CODE);
		
		// 백업파일 있는지 체크 해보자 ..
		WWWForm form = new WWWForm();
	
		form.AddField( "page", "sc_movedata3" );
		form.AddField( "googleid", DEF.gGooglePlayGameID );
		form.AddField( "rankid", DEF.gRankingID );
		form.AddField( "version", DEF_DEVICE.gVERSION_CODE );
		form.AddField( "data", string.Empty );
		form.AddField( "mode", "LOAD" );
		
		WWW www = new WWW( "http://2-dot-save-server.example/sc_gate_ver2", form );

		// Blocks until the response arrives, as in StartLoadData.
		do
		{

		}while( !www.isDone );
		
		bool isComplete = true;
		
		if(www.error == null)
		{
			if(www.text.Equals("NOUSER"))
			{
				Debug.Log("[##########] velmebex load fail nouser");
				
				m_POPLoadError.gameObject.SetActive(true);
			}
			else
			if(www.text.Equals("NODATA"))
			{
				Debug.Log("[##########] velmebex load fail nodata");
				
				m_POPLoadError.gameObject.SetActive(true);
			}
			else
			if(www.text.StartsWith("UPGRADE@"))
			{
				m_POPLoadError.text = www.text.Replace("UPGRADE@", string.Empty);
				m_POPLoadError.gameObject.SetActive(true);
			}
			else
			{
				// Any other reply is taken as the save payload itself.
				Debug.Log("[##########] velmebex load success " + www.text);
				
				m_POPLoad.gameObject.SetActive(false);
				
				// The payload is stored under "gSave" before DEF.SAVE_DEVICE and DEF.LOAD_DATA
				// run, then OnClick_Load_Cancel continues as if no restore had been offered.
				EncryptedPlayerPrefs.SetString("gSave", www.text);

				DEF.SAVE_DEVICE();

				DEF.LOAD_DATA();
				OnClick_Load_Cancel();
			}
		}
		else
		{
			Debug.Log("[##########] velmebex load error : " + www.error);
			
			m_POPLoadError.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Opens the app's store listing for the named package and quits the application.
	/// </summary>
	public void OnClick_MarketToInstallRealVersion()
	{
		string tPackageName = "com.velmebex.freecashknight";
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + tPackageName);
		Application.Quit();
	}
	
	public void OnClick_Load_Cancel()
	{
		// 불러올 것이 없기때문에 게임 시작 -> 
		m_POPLoad.gameObject.SetActive(false);
		// In event mode the main scene is not loaded here; the event-end popup is shown with "[R]"
		// in its localized text replaced by the event ID.
		if(gRankingEventID.Length > 1)
		{
			m_UIHero.gameObject.SetActive(false);
			m_POPLoadEventEnd.gameObject.SetActive(true);
			m_POPLoadEventEndText.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.EVENT_WORD_12).Replace("[R]", gRankingEventID);
		}
		else
		{
			Application.LoadLevel("main");
		}
	}

	public void OnClick_GameOff()
	{
		Application.Quit();
	}
	
	public void Init()
	{
		DEF.DEBUG("##################### Start Game #########################");
		
		
		// 게임 시작
		Datamanager.LoadData();

		DEF_Balancing_Village.Init();
        DEF.Define();

		DEF_SOUND.LoadSound();
		
		m_POPLoad = transform.Find("pop_load").gameObject;
		m_POPLoadError = m_POPLoad.transform.Find("error").GetComponent<UILabel>();
		m_POPLoadID = m_POPLoad.transform.Find("id").GetComponent<UILabel>();
		
		m_POPLoadEventEnd = transform.Find("pop_event_end").gameObject;
		m_POPLoadEventEndText = m_POPLoadEventEnd.transform.Find("text").GetComponent<UILabel>();
		
		m_UIText = transform.Find("text").GetComponent<I2.Loc.Localize>();
		m_UIHeroFace = m_UIText.transform.Find("hero").GetComponent<UISprite>();
		m_UIManagerFace = m_UIText.transform.Find("manager").GetComponent<UISprite>();
		
		m_UIStory = transform.Find("story").GetComponent<UISprite>();
		m_UILoading = m_UIStory.transform.Find("cloud_loading").GetComponent<UISprite>();
		
		m_UIStoryFirst = m_UIStory.transform.Find("story_first").GetComponent<UISprite>();
		m_UIStoryFirstText1 = m_UIStoryFirst.transform.Find("text1").GetComponent<UILabel>();
		m_UIStoryFirstText2 = m_UIStoryFirst.transform.Find("text2").GetComponent<UILabel>();
		
		m_UIManager = m_UIStory.transform.Find("manager_image").GetComponent<UISprite>();
		m_UIHeroCharactor = m_UIStory.transform.Find("hero_image").GetComponent<UISprite>();
		m_UIHeroCharactor.gameObject.SetActive(false);
		
		
		// Cuts are found as children "story0" through "story9"; index 9 holds the nine labels used
		// on pages 16 to 24.
		m_UIStoryCut = new UISprite[10];
		for(int i=0; i<10; ++i)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("story");
			m_TempStr.Append(i.ToString());
			m_UIStoryCut[i] = m_UIStory.transform.Find(m_TempStr.ToString()).GetComponent<UISprite>();
		}
		
		m_UIStory20_Text = new UILabel[9];
		for(int i=0; i<9; ++i)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("text");
			// Label index i maps to child "text" + (i + 1), so index 0 is "text1" and index 8 is
			// "text9".
			m_TempStr.Append((i + 1).ToString());
			m_UIStory20_Text[i] = m_UIStoryCut[9].transform.Find(m_TempStr.ToString()).GetComponent<UILabel>();
		}
		
		
		// The loading panel is found through "story" again rather than via m_UIStory.
		m_UILoad = transform.Find("story").Find("loading").GetComponent<UISprite>();
		m_UILoadGage = m_UILoad.transform.Find("loading").GetComponent<UILabel>();



		// The hero animation lives under the scene's "UI Root" object, not under this component's
		// transform.
		m_UIHero = GameObject.Find("UI Root").transform.Find("hero").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_UIName = m_UILoad.transform.Find("name").GetComponent<UILabel>();
		m_UIHeroText = m_UILoad.transform.Find("text").GetComponent<UILabel>();
		
		m_UIStage = m_UILoad.transform.Find("stage").GetComponent<UILabel>();
	}
	
	void Update()
	{
		if(m_Timer > 0)
		{
			// Once Open sets it to 1 the counter rises each frame and drops back to 0 on reaching
			// 50, where it then stays.
			m_Timer++;
			
			if(m_Timer >= 50)
			{
				m_Timer = 0;
			}
		}

		DrawFistStory();
		DrawMotion();
	}
	
	/// <summary>
	/// Reading this property has side effects: for the story mode it resets the motion timer and
	/// shows or hides story cuts for the current m_Page, so ShowText's single read per page applies
	/// each page's visuals; it returns 24 for the story mode and 100 otherwise.
	/// </summary>
	int m_Page_Max
	{
		get
		{
			if(m_Tutorial == Story.STORY)
			{
				if(m_Page == 1)
				{
					m_MotionTimer = 0;
					DEF.DEBUG("Manager !!");
				}
				else if(m_Page == 4)
				{
					m_UIStoryCut[0].gameObject.SetActive(true);
				}
				else if(m_Page == 5)
				{
					m_MotionTimer = 0;
					m_UIHeroCharactor.gameObject.SetActive(true);
				}
				else if(m_Page == 6)
				{
					m_UIStoryCut[0].gameObject.SetActive(false);
					m_UIStoryCut[1].gameObject.SetActive(true);
				}
				else if(m_Page == 8)
				{
					m_UIStoryCut[2].gameObject.SetActive(true);
				}
				else if(m_Page == 9)
				{
					m_UIStoryCut[3].gameObject.SetActive(true);
				}
				else if(m_Page == 10)
				{
					m_UIStoryCut[4].gameObject.SetActive(true);
				}
				else if(m_Page == 11)
				{
					m_UIStoryCut[5].gameObject.SetActive(true);
				}
				else if(m_Page == 12)
				{
					m_UIStoryCut[6].gameObject.SetActive(true);
					m_UIStoryCut[6].GetComponent<motion_button>().Play();
				}
				else if(m_Page == 13)
				{
					m_UIStoryCut[7].gameObject.SetActive(true);
					m_MotionTimer = 0;
				}
				else if(m_Page == 14)
				{
					m_UIStoryCut[6].gameObject.SetActive(false);
					m_UIStoryCut[7].gameObject.SetActive(false);
				}
				else if(m_Page == 15)
				{
					m_MotionTimer = 0;
				}
				else if(m_Page >= 16 && m_Page <= 24)
				{
					m_UIStoryCut[9].gameObject.SetActive(true);
					for(int i=0; i<9; ++i)
					{
						m_UIStory20_Text[i].gameObject.SetActive(false);
					}
					// Pages 16 to 24 map to labels 0 to 8 on cut 9; for example page 18 leaves
					// only label index 2 ("text3") visible.
					m_UIStory20_Text[m_Page - 16].gameObject.SetActive(true);
				}
				return 24;
			}
			return 100;
		}
	}
	bool ShowText()
	{
		if(m_Page <= m_Page_Max)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			
			if(m_Tutorial == Story.STORY)
			{
				// Story terms become keys such as "story/first/story_7"; other modes use the bare
				// page number.
				m_TempStr.Append("story/first/story_");
			}
			
			m_TempStr.Append(m_Page.ToString());
			
			m_UIText.gameObject.SetActive(false);
			
			m_UIText.SetTerm(m_TempStr.ToString());
			
			m_UIText.gameObject.SetActive(true);
			
			
			// The term's Description picks which face is shown: a prefix "hero" or "manager"
			// switches faces, and any other description or a missing term leaves them as they
			// were.
			if(I2.Loc.LocalizationManager.Sources[0].GetTermData(m_TempStr.ToString()) != null)
			{
				string tDescription = I2.Loc.LocalizationManager.Sources[0].GetTermData(m_TempStr.ToString()).Description;
				
				if(tDescription.StartsWith("hero"))
				{
					m_UIHeroFace.gameObject.SetActive(true);
					m_UIManagerFace.gameObject.SetActive(false);
				}
				else if(tDescription.StartsWith("manager"))
				{
					m_UIHeroFace.gameObject.SetActive(false);
					m_UIManagerFace.gameObject.SetActive(true);
				}
			}
			
			m_Page++;
			
			return true;
		}
		
		return false;
	}

	
	void CloseTutorial()
	{
		// The tutorial is marked finished before loading starts.
		DEF.gTutorial = 1;
		GoGame();
	}

	void GoGame()
	{
		m_TempVec.Set(-40f, 0f, 0f);
		m_UIHero.transform.localPosition = m_TempVec;
		
		int tIndex = 31 - (Random.Range(0, 100) % 8);
		// Random.Range(0, 100) % 7 is 0 to 6, so tIndex is 25 to 31; for example 10 % 7 = 3 gives
		// 28, costume 29 and name and text index 27.
		tIndex = 31 - (Random.Range(0, 100) % 7);
		
		ChangeCostume(tIndex + 1);
		
		m_UIName.text = GLOBAL.GetArmorName(tIndex - 1);
		m_UIHeroText.text = GLOBAL.ARMOR_TEXT[tIndex - 1];
		
		if(tIndex <= 5)
		{
			m_UIStage.gameObject.SetActive(true);
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(GLOBAL.COSTUME_LEVEL_INFO.Replace("[%]", DEF_COSTUME.AutoOpenStage(DEF_COSTUME.SORT.ARMOR, tIndex - 1).ToString()));
			m_UIStage.text = m_TempStr.ToString();
		}
		else
		{
			m_UIStage.gameObject.SetActive(false);
		}
		
		// StartCoroutine runs DrawLoading up to its first yield at once, so the loading panel is
		// visible as soon as GoGame returns.
		StartCoroutine(DrawLoading());
	}
	
	IEnumerator DrawLoading()
	{
		int tTimer = 0;
		
		m_UILoad.gameObject.SetActive(true);
		
		// 100 steps of 0.03 seconds give about three seconds of animation; (tTimer % 5) + 1 dots
		// cycle from one to five, so tTimer 7 shows "Loading...".
		while(tTimer < 100)
		{
			tTimer++;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("Loading");
			for(int i=0; i<(tTimer % 5) + 1; ++i)
			{
				m_TempStr.Append(".");
			}
			m_UILoadGage.text = m_TempStr.ToString();
			
			yield return new WaitForSeconds(0.03f);
		}
		
		m_UILoadGage.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TEXT_WAIT);

		// Server checks begin only after the animation ends, and StartLoadData blocks while they
		// run.
		StartLoadData();
		yield return null;
	}
	
	/// <summary>
	/// The sword and shield are set independently of nIndex; helmet, body parts and wing follow
	/// nIndex.
	/// </summary>
	void ChangeCostume(int nIndex)
	{
		ChangeSword();
		ChangeDefence();
		ChangeHelmet(nIndex);
		ChangeArmor(nIndex);
		ChangeWing(nIndex);
	}
	
	void ChangeSword()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Sword_");
		// Random.Range(0, 1000) % 15 is 0 to 14, giving sword numbers 81 to 95; for example 17
		// gives 17 % 15 = 2 and "Sword_93".
		int tIndex = 95 - (Random.Range(0, 1000) % 15);
		m_TempStr.Append(tIndex);
		m_UIHero.skeleton.SetAttachment("Sword", m_TempStr.ToString());
	}
	
	void ChangeDefence()
	{
		// Passing null clears the attachment in the "defense_1" slot.
		m_UIHero.skeleton.SetAttachment("defense_1", null);
	}
	
	void ChangeHelmet(int nIndex)
	{
		int tChange = nIndex;
		
		// Index 3 reuses the index-2 attachments; ChangeArmor applies the same mapping.
		if(tChange == 3)
		{
			tChange = 2;
		}
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Helmet_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Helmet_1", m_TempStr.ToString());
	}
	
	/// <summary>
	/// Every slot keeps its "_1" slot name and receives the attachment with the chosen number, e.g.
	/// nIndex 29 sets slot "Body_Upper_1" to "Body_Upper_29".
	/// </summary>
	void ChangeArmor(int nIndex)
	{
		int tChange = nIndex;
		
		if(tChange == 3)
		{
			tChange = 2;
		}
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_L_Lower_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Arm_L_Lower_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_R_Lower_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Arm_R_Lower_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_L_Upper_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Arm_L_Upper_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_R_Upper_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Arm_R_Upper_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Shoulder_L_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Shoulder_L_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Shoulder_R_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Shoulder_R_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Body_Upper_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Body_Upper_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Body_Lower_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Body_Lower_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_R_Upper_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Leg_R_Upper_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_R_Lower_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Leg_R_Lower_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_L_Upper_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Leg_L_Upper_1", m_TempStr.ToString());
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_L_Lower_");
		m_TempStr.Append(tChange.ToString());
		m_UIHero.skeleton.SetAttachment("Leg_L_Lower_1", m_TempStr.ToString());
	}
	
	void ChangeWing(int nIndex)
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("wing_");
		// Wing numbers are one below nIndex, so costume 29 uses "wing_28"; skeletons without a
		// "wing" slot are left unchanged.
		m_TempStr.Append((nIndex - 1).ToString());
		
		if(m_UIHero.skeleton.FindSlot("wing") != null)
		{
			if(nIndex > 0)
			{
				m_UIHero.skeleton.SetAttachment("wing", m_TempStr.ToString());
			}
			else
			{
				m_UIHero.skeleton.SetAttachment("wing", null);
			}
		}
	}
	
	int m_StoryFirstTimer = 0;
	
	int m_MotionTimer = 0;
	
	void DrawFistStory()
	{
		if(m_UIStoryFirst.gameObject.activeSelf)
		{
			m_StoryFirstTimer++;

			if(m_UIStoryFirstText1.gameObject.activeSelf)
			{
				// Alpha grows by 0.03 per frame from the second frame, reaching 0.99 at frame 34.
				m_UIStoryFirstText1.alpha = 0.03f * (m_StoryFirstTimer - 1);
			}
			if(m_UIStoryFirstText2.gameObject.activeSelf)
			{
				m_UIStoryFirstText2.alpha = 0.03f * (m_StoryFirstTimer - 1);
			}
		}
	}

	void DrawMotion()
	{
		// Story motion is paused while the intro panel is up.
		if(m_UIStoryFirst.gameObject.activeSelf)
		{
			return;
		}

		m_MotionTimer++;
		
		if(m_UIHeroFace.gameObject.activeSelf)
		{
			// The hero moves only while the hero face is shown and before m_Page reaches 12.
			if(m_Page < 12)
			{
				if(m_Page == 6)
				{
					// With m_Page 6 (page 5 shown, where the timer was reset) the hero steps
					// through seven positions, one every three frames, rising from y -471 to -261
					// and settling at -271.
					int tMotion = m_MotionTimer / 3;
					if(0 == tMotion)
					{
						m_TempVec.Set(-183f, -471f, 0f);
					}
					else if(1 == tMotion)
					{
						m_TempVec.Set(-183f, -461f, 0f);
					}
					else if(2 == tMotion)
					{
						m_TempVec.Set(-183f, -441f, 0f);
					}
					else if(3 == tMotion)
					{
						m_TempVec.Set(-183f, -411f, 0f);
					}
					else if(4 == tMotion)
					{
						m_TempVec.Set(-183f, -261f, 0f);
					}
					else if(5 == tMotion)
					{
						m_TempVec.Set(-183f, -276f, 0f);
					}
					else if(6 == tMotion)
					{
						m_TempVec.Set(-183f, -271f, 0f);
					}
					else
					{
						// After the entrance, (timer / 3) % 10 makes a 30-frame bob: y goes -271
						// to -275, jumps to -276, then climbs back to -272.
						tMotion = (m_MotionTimer / 3) % 10;
						if(tMotion < 5)
						{
							m_TempVec.Set(-183f, -271 - tMotion, 0f);
						}
						else
						{
							m_TempVec.Set(-183f, -276 + (tMotion - 5), 0f);
						}
					}
				}
				else
				{
					int tMotion = (m_MotionTimer / 3) % 10;
					if(tMotion < 5)
					{
						m_TempVec.Set(-183f, -271 - tMotion, 0f);
					}
					else
					{
						m_TempVec.Set(-183f, -276 + (tMotion - 5), 0f);
					}
				}
				m_UIHeroCharactor.transform.localPosition = m_TempVec;
			}
		}
		
		// m_Page 2 means page 1 is on screen, where the timer was reset, so this is the manager's
		// entrance, ending at y -301.
		if(m_Page == 2)
		{
			int tMotion = m_MotionTimer / 3;
			if(0 == tMotion)
			{
				m_TempVec.Set(220f, -501f, 0f);
			}
			else if(1 == tMotion)
			{
				m_TempVec.Set(220f, -491f, 0f);
			}
			else if(2 == tMotion)
			{
				m_TempVec.Set(220f, -471f, 0f);
			}
			else if(3 == tMotion)
			{
				m_TempVec.Set(220f, -441f, 0f);
			}
			else if(4 == tMotion)
			{
				m_TempVec.Set(220f, -291f, 0f);
			}
			else if(5 == tMotion)
			{
				m_TempVec.Set(220f, -306f, 0f);
			}
			else if(6 == tMotion)
			{
				m_TempVec.Set(220f, -301f, 0f);
			}
			else
			{
				tMotion = (m_MotionTimer / 3) % 10;
				if(tMotion < 5)
				{
					m_TempVec.Set(220f, -301 - tMotion, 0f);
				}
				else
				{
					m_TempVec.Set(220f, -306 + (tMotion - 5), 0f);
				}
			}
			m_UIManager.transform.localPosition = m_TempVec;
		}
		else if(m_Page < 9)
		{
				int tMotion = (m_MotionTimer / 3) % 10;
				if(tMotion < 5)
				{
					m_TempVec.Set(220f, -301 - tMotion, 0f);
				}
				else
				{
					m_TempVec.Set(220f, -306 + (tMotion - 5), 0f);
				}
				m_UIManager.transform.localPosition = m_TempVec;
			
		}
		else if(m_Page == 10)
		{
			m_TempVec.Set(220f, -311f, 0f);
			m_UIManager.transform.localPosition = m_TempVec;
		}
		else if(m_Page == 11)
		{
			m_TempVec.Set(220f, -321f, 0f);
			m_UIManager.transform.localPosition = m_TempVec;
		}
		else if(m_Page == 12)
		{
			m_TempVec.Set(220f, -331f, 0f);
			m_UIManager.transform.localPosition = m_TempVec;
		}
		else if(m_Page == 13)
		{
			m_TempVec.Set(220f, -341f, 0f);
			m_UIManager.transform.localPosition = m_TempVec;
		}
		else if(m_Page == 15)
		{
			// Alternating every three frames between x 219 and 221 shakes the manager while page
			// 14 is on screen.
			int tMotion = (m_MotionTimer / 3) % 2;
			if(tMotion == 0)
			{
				m_TempVec.Set(219f, -341f, 0f);
			}
			else
			{
				m_TempVec.Set(221f, -341f, 0f);
			}
			m_UIManager.transform.localPosition = m_TempVec;
		}
		else if(m_Page == 16)
		{
			// Page 15 reset the timer, so frames 1 to 5 step the manager left and then out to x
			// 300; from frame 6 it is hidden and cut 8 is shown.
			int tMotion = m_MotionTimer - 1;
			if(tMotion == 0)
			{
				m_TempVec.Set(210f, -341f, 0f);
			}
			else if(tMotion == 1)
			{
				m_TempVec.Set(208f, -341f, 0f);
			}
			else if(tMotion == 2)
			{
				m_TempVec.Set(207f, -341f, 0f);
			}
			else if(tMotion == 3)
			{
				m_TempVec.Set(206f, -341f, 0f);
			}
			else if(tMotion == 4)
			{
				m_TempVec.Set(300f, -341f, 0f);
			}
			else
			{
				m_UIManager.gameObject.SetActive(false);
				m_UIStoryCut[8].gameObject.SetActive(true);
			}
			m_UIManager.transform.localPosition = m_TempVec;
		}
		
		if(m_UIStoryCut[7].gameObject.activeSelf)
		{
			// Cut 7 slides down one unit every three frames, from y -214 to -233, and then stays
			// put.
			int tMotion = m_MotionTimer / 3;
			if(tMotion < 20)
			{
				m_TempVec.Set(140f, -214 - tMotion, 0f);
				m_UIStoryCut[7].transform.localPosition = m_TempVec;
			}
		}
	}
}

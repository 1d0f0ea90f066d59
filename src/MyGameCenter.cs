using UnityEngine;
using System.Text;

using UnityEngine.SocialPlatforms;


#if UNITY_IOS || UNITY_ANDROID || UNITY_EDITOR
using UnityEngine.SocialPlatforms.GameCenter;
#endif


public class MyGameCenter : MonoBehaviour
{
	private pop				m_POP;
	private motion_pop		m_UIPOPRestart;
	private motion_pop 		m_UIPOPRestartAfterSave;
	private motion_pop		m_UIPOPLogout;					// POP 

	public static bool	gResetPOP = false;

	private static	MyGameCenter		_instance = null;

	void Awake()
	{
		m_UIPOPRestart			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop_restart").GetComponent<motion_pop>();
		m_UIPOPRestartAfterSave	= GameObject.Find("UI Root").transform.Find("Camera").Find("pop_restart_after_save").GetComponent<motion_pop>();
		m_UIPOPLogout			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop_logout").GetComponent<motion_pop>();
		m_POP					= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
	}

	public void OnClick_Restart()
	{
		if( Application.platform == RuntimePlatform.Android )
		{
			MyAndroidPlugin.GetInstance().CallJavaFunc( "RestartGame", string.Empty );
		}
		else
		{
			Application.Quit();
		}
		return; 
	}

	public void OnClick_Off()
	{
		Application.Quit();
		return; 
	}

	public static StringBuilder	m_TempStr = new StringBuilder();

	public static MyGameCenter GetInstance()
	{
		if( _instance == null )
		{
			GameObject oGameObject = new GameObject("MyGameCenter");
			_instance = oGameObject.AddComponent<MyGameCenter>();					
		}
		return _instance;
	}
	
	public static void InitGameCenter()
	{
		if( Application.platform == RuntimePlatform.Android )
		{
			InitGameCenterAndroid();
			
		}
		else if( Application.platform == RuntimePlatform.IPhonePlayer ) 
		{
			InitGameCenterIOS();
		}
	}
	
	
	public static bool gLogin = false;
	
	void OnApplicationPause(bool pauseStatus) 
	{
		if (pauseStatus) 
		{
			DEF.DEBUG("MyCheckTimeCheat Pause");
		}
		else
		{
			
		}
	}

	void OnDestroy() 
	{
	}
	
	public static void SetUserID()
	{
		if( Application.platform == RuntimePlatform.Android )
		{
			SetUserID_Android();
			
		}
		else if( Application.platform == RuntimePlatform.IPhonePlayer ) 
		{
			SetUserID_IOS();
		}
	}
	


	public static void InitGameCenterAndroid()
	{
		try
		{
			GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
																		.Build();
			GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
			GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
			GooglePlayGames.PlayGamesPlatform.Activate();

			LoginGameCenter_Android();
		}
		catch( System.Exception e)
		{ 
			
		}
		
	}

	public static void LoginGameCenter_Android()// 이것만 로그인 실행, 아이디가져오는 함수에서 실행안됨
	{
		try
		{
			Social.localUser.Authenticate(success => {
			DEF.DEBUG("########### Start Play Game Info ###########");
			if( success )
			{
				DEF.DEBUG("Start Play Game Success");
				MyGameCenter.SetUserID_Android();							
			}
			else
			{
				DEF.DEBUG("Start Play Game Fail");
			}
			
			});
		}
		catch(System.Exception e)
		{ 
			
		}
	}

	public static void SetUserID_Android()// 아이디가져오는 것만 실행
	{
		try
		{
		    if( Application.platform != RuntimePlatform.Android) return;
			if(!Social.localUser.authenticated)
			{
				Debug.Log("FAIL GET GOOGLE PLAY ID : NOT authenticated");
				gLogin = false;
				return;
			}
			
			if( GooglePlayGames.PlayGamesPlatform.Instance == null )
			{
				return; 
			}
			
			if(!gLogin) 
			{
				Debug.Log("###[ GOOGLE PLAY ID ]### SetUserID ");
				string	strID = "ID";
							
				strID = ((GooglePlayGames.PlayGamesPlatform)Social.Active).GetUserId();
				if( strID == null )
				{
					strID = string.Empty;
				}
				
				string	strMail = GooglePlayGames.PlayGamesPlatform.Instance.GetUserEmail();
				if( strMail == null )
				{
					strMail = "NO READ MAIL";
				}
				GooglePlayGames.OurUtils.PlayGamesHelperObject.RunOnGameThread(()=>
				{
                     Debug.Log("Local user's email is " + ((GooglePlayGames.PlayGamesLocalUser)Social.localUser).Email);
                } );
				
				Debug.Log("###[ GOOGLE PLAY MAIL ]### : " + strMail);
				if( (DEF.gGooglePlayGameID.Length == 0 ) && (strID.Length > 10) )
				{
					DEF.gGooglePlayGameID = strID;
					DEF.gGooglePlayMail = ((GooglePlayGames.PlayGamesPlatform)Social.Active).GetUserEmail();
					
					DEF.SAVE();
					Debug.Log("SAVE GOOGLE PLAY ID");
				} 
				else 
				if(DEF.gGooglePlayGameID.Length > 0)
				{
					if( DEF.gGooglePlayMail == null )
					{
						DEF.gGooglePlayMail = string.Empty;
					}
					
					if( strID.Equals(DEF.gGooglePlayGameID) )
					{
						if( ( DEF.gGooglePlayMail.Length == 0 ) || ( DEF.gGooglePlayMail.Equals("mail") ) || (DEF.gGooglePlayMail.StartsWith("(change)")) )
						{
							DEF.gGooglePlayMail = ((GooglePlayGames.PlayGamesPlatform)Social.Active).GetUserEmail();
						}
						Debug.Log("EXST SAME USER");
					}
					else
					{
						if( ( DEF.gGooglePlayMail.Length <= 5 ) || ( DEF.gGooglePlayMail.Equals("mail") ) )
						{
							DEF.gGooglePlayMail = "(change)" + ((GooglePlayGames.PlayGamesPlatform)Social.Active).GetUserEmail();
						}
						Debug.Log("EXST DIFFRENT USER");
					}
				}
				if( DEF.gGooglePlayMail == null )
				{
					DEF.gGooglePlayMail = string.Empty;
				}
				
				Debug.Log("GOOGLE PLAY ID : [" + DEF.gGooglePlayGameID + "]");
				Debug.Log("GOOGLE PLAY MAIL : [" + DEF.gGooglePlayMail + "]");
								
				DEF_DEVICE.gGameID = DEF.gGooglePlayGameID;
				
				if( strID.Length > 0 )
				{
					Debug.Log("# Start Play Game GetInfo Success #");
					gLogin = true;
				}
				else
				{
					gLogin = false;
				}
			}
	
		} 
		catch(System.Exception e)
		{ 
			
		}
	}

	public static void InitGameCenterIOS()
	{
		GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);

		Debug.Log("$$$$$$$$$$$$$$$$ InitGameCenterIOS Start $$$$$$$$$$$$$$$$");
		// Authenticate and register a ProcessAuthentication callback
		// This call needs to be made before we can proceed to other calls in the Social API


		Social.localUser.Authenticate((bool success) => {
			if(success)
			{
				Debug.Log ("InitGameCenterIOS Authentication successful");
				string userInfo = "Username: [" + Social.localUser.userName +
					"]\nUser ID: [" + Social.localUser.id +
						"]\nIsUnderage: [" + Social.localUser.underage + "]";
				Debug.Log(userInfo);

				SetUserID_IOS();
			}
			else
			{
				Debug.Log ("InitGameCenterIOS Authentication failed");
			}
		});

	}
	
	public static void LoginGameCenter_IOS()
	{
		Debug.Log("------------- LoginGameCenter_IOS Start -------------");
		Social.localUser.Authenticate((bool success) => {
			
			if( success )
			{
				DEF.DEBUG("----- Login : GameCenter Success !!");
				
				SetUserID_IOS();
			}
			else
			{
				DEF.DEBUG("----- Login : GameCenter Fail !!");
			}
			
		});
	}

	public static void SetUserID_IOS()
	{
		if( gLogin ) return;
		if(!Social.localUser.authenticated) return;
		if( DEF.gGooglePlayGameID.Length > 0 && !DEF.gGooglePlayGameID.StartsWith("G:") )
		{
			DEF.gGooglePlayGameID	= string.Empty;
		}

		if( ( DEF.gGooglePlayGameID.Length == 0 ) && ( Social.localUser.id.Length > 0 ) )
		{
			DEF.gGooglePlayGameID = Social.localUser.id;
			Debug.Log("Social.localUser.id : " + Social.localUser.id);
		}	
		if( ( DEF.gGooglePlayMail.Length == 0 ) && ( Social.localUser.userName.Length > 0 ) )
		{
			DEF.gGooglePlayMail = Social.localUser.userName.Replace("+","-");
			Debug.Log("Social.localUser.userName : " + Social.localUser.userName);
		}
			
		DEF_DEVICE.gGameID = DEF.gGooglePlayGameID;
		gLogin = true;
		
	}
	public static void HandleAuthenticated(bool success)
	{
		
		DEF.DEBUG("--HandheAuthenticated:success : " + success);
		
		if (success)
		{
			
		}
	}
	
	public static void HandleAchievementsLoaded(IAchievement[] achievements)
	{
		foreach (IAchievement achievement in achievements)
			DEF.DEBUG("achievement : " + achievement.ToString());
	}
	
	public static void HandleLoadAchievementDescriptionsLoaded(IAchievementDescription[] achievementDescriptions)
	{
		foreach (IAchievementDescription achievementDescription in achievementDescriptions)
			DEF.DEBUG("achievementDescription : " + achievementDescription.ToString());
	}
	
	
	
	public void ReportProgress(string achievementID, double progress)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			string achieveID = DEF.MISSION_ANDROID(achievementID);
			if(achieveID.Length <= 1) return;
			Social.ReportProgress(achieveID, progress, (bool success)=> {
				if(success)
				{
					Debug.Log ("Clear : " + achievementID);
				}	
			});
			
		}
	}
	
	public void ReportProgress_IOS(string achievementID, double progress)
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(Social.localUser.authenticated)
			{	
				DEF.DEBUG("achievement ID : " + achievementID.ToString());
				Social.ReportProgress(achievementID, progress, HandleReportProgress);
			}
			else
			{
				DEF.DEBUG("FAIL : authenticated !!");
			}	
			
		}
	}
	
	private void HandleReportProgress(bool success)
	{
		Debug.Log("--HandleReportProgress:success : " + success);
	}
	
	public void ReportScore(string nBoard, long nScore)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			bool bFlag = false;
			if( DEF_DEVICE.gPackage.Equals("com.velmebex.tstorecashknight") || DEF_DEVICE.gPackage.Equals("com.velmebex.freecashknight") )
			{
				if( nBoard == "YOUR_LEADERBOARD_ID" || nBoard == "LEADERBOARD_TOTAL_SOUL_ID" || nBoard == "LEADERBOARD_DUNGEON1_ID" || nBoard == "LEADERBOARD_RESET_COUNT_ID" )
				{
					bFlag = true;
				}
			}
			if( DEF_DEVICE.gPackage.Equals("com.velmebex.canadacashknight")  )
			{
				if( nBoard.Equals("CgkIp9ONoPQDEAIQAA") )
				{
					bFlag = true;
				}
			}
			if( bFlag )
			{
				Social.ReportScore(nScore, nBoard, (bool success)=> {
					if(success)
					{
						Debug.Log ("Rank UP : " + nScore);
					}	
				});
			}
			
		}
	}
	
	public void ReportScore_IOS(long nScore)
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(Social.localUser.authenticated)
			{
				Social.ReportScore(nScore, "RANKING_STAGE", HandleReportScore);
			}
			else
			{
				DEF.DEBUG("FAIL : authenticated !!");
			}	
			
		}
	}
	
	private void HandleReportScore(bool success)
	{
		Debug.Log("--HandleReportScore:success : " + success);
		
	}
	
	public void ShowAchievement()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(Social.localUser.authenticated)
			{
				Social.ShowAchievementsUI();
			}
			else
			{
				LoginGameCenter_IOS();
			}
			
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			if(Social.localUser.authenticated)
			{
				Social.ShowAchievementsUI();
			}
			else
			{
				LoginGameCenter_Android();
			}
			
		}
	}
	
	public void ShowLeaderBoard()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(Social.localUser.authenticated)
			{
				Social.ShowLeaderboardUI();
			}
			else
			{
				LoginGameCenter_IOS();
			}
			
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			if(Social.localUser.authenticated)
			{
				Social.ShowLeaderboardUI();
			}
			else
			{
				LoginGameCenter_Android();
			}
		}
	}
	
	public void OnClick_Record()
	{
	}
}

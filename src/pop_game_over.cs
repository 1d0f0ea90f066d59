/*
 * Handles the quit-confirmation popup. Open refuses to show while the Field_Lock reports locked;
 * otherwise it plays a short scale-bounce, stores the field's monster HP in DEF and saves.
 * Quitting either exits at once or, for players with a ranking ID, starts a cloud backup that
 * UpdateStartOff polls each frame. The game exits when the backup succeeds, and a retry prompt
 * appears if it fails. Update also routes the back key through the lock, the retry prompt and
 * Close.
 */
using UnityEngine;

public class pop_game_over : MonoBehaviour
{
	/// <summary>
	/// True while a cloud backup started by OnClick_Off is awaited; UpdateStartOff clears it when
	/// saving stops.
	/// </summary>
	private bool				m_StartGameOff= false;
	
	private UISprite			m_UIPOP;
	private UILabel				m_UICloudLoading;
	private UILabel				m_UICloudRetry;
	
	private screen_intro		m_Intro;
	private page_field			m_PageField;
	private pop_bank			m_POPBank;
	private Field_Lock			m_POPLock;
	
	private UILabel				m_UIText;
	private UILabel				m_UITextBank;
	
	private Vector3				m_TempVec;
	/// <summary>
	/// Frame counter for the open animation; 0 means idle.
	/// </summary>
	private int					m_OpenTimer;
	
	public void Open()
	{
		gameObject.SetActive( true );
		
		if( m_POPLock.IsLock() )
		{
			// While locked, the popup is hidden again and nothing is saved.
			gameObject.SetActive(false);
			return;
		}
		else
		{
			m_UIText.gameObject.SetActive( true );
			m_UITextBank.gameObject.SetActive( false );
			m_StartGameOff= false;
			m_OpenTimer= 1;
			Open_ByLock();
		}
		
		// Monster HP is copied and saved every time the popup actually opens.
		DEF.gMonsterHP= m_PageField.MonsterHP;
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}
	
	public void OpenBank()
	{
		Open();
		// Calls Open first, then swaps the default text for the bank text.
		m_UIText.gameObject.SetActive( false );
		m_UITextBank.gameObject.SetActive( true );
	}
	
	public void Open_ByLock()
	{
		m_UIPOP.gameObject.SetActive( true );
	}
	
	public void Close_ByLock()
	{
		m_UIPOP.gameObject.SetActive( false );
	}
	
	public void OnClick_GoBank()
	{
		m_POPBank.OnClick_Open();
		Close();
	}
	
	public void OnClick_Facebook()
	{
		MyAllPlugin.GetInstance().GoMelnerenFacebookPage(0);
	}
	
	public void OnClick_Off()
	{
		// 게임종료 (클라우드에 업로드 하고 끝)
		if( DEF.gRankingID.Length > 1 )
		{
			Debug.LogError("------------------ MyCloud.BackUpData Start 1 ---------------------");
			Debug.Log("------------------ MyCloud.BackUpData Start 1 ---------------------");
			MyCloud.BackUpData();
			Debug.LogError("------------------ MyCloud.BackUpData Start 2 ---------------------");
			Debug.Log("------------------ MyCloud.BackUpData Start 2 ---------------------");
			m_StartGameOff= true;
		}
		else
		{
			GameOff();
		}
	}
	
	private void UpdateStartOff()
	{
		if( m_StartGameOff )
		{
			// Polled every frame; acts only once the save finishes, then chooses between quitting
			// and showing the retry prompt.
			if( !MyCloud.isSaveIng() )
			{
				m_StartGameOff= false;
				m_UICloudLoading.gameObject.SetActive( false );
				if( MyCloud.isError() )
				{
					m_UICloudRetry.gameObject.SetActive( true );
				}
				else
				{
					GameOff();
				}
			}
		}
	}
	
	public void OnClick_Cancel()
	{
		Close();
		// Clearing the flag stops UpdateStartOff from quitting later when a backup still in
		// progress finishes.
		m_StartGameOff= false;
	}
	
	public void OnClick_Retry_Off()
	{
		GameOff();
	}
	
	public void OnClick_Retry_Close()
	{
		m_UICloudRetry.gameObject.SetActive( false );
	}
	
	public void Close()
	{
		// Hides the ad banner along with the popup.
		MyAdmob.GetInstance().HideBanner();
		gameObject.SetActive( false );
	}
	
	public void GameOff()
	{
		// 게임 완전 종료
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
		Debug.Log("------------------ GAME OFF END ---------------------");
		Application.Quit();
	}
	
	///////////////////////////////////////////////////////////////////
	// System
	///////////////////////////////////////////////////////////////////
	private void Awake()
	{
		m_UIPOP= transform.Find("pop").GetComponent<UISprite>();
		m_UICloudLoading= m_UIPOP.transform.Find("loading").GetComponent<UILabel>();
		m_UICloudRetry= m_UIPOP.transform.Find("retry").GetComponent<UILabel>();
		
		m_Intro= GameObject.Find("UI Root").transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
		m_PageField= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_POPBank= GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_bank").GetComponent<pop_bank>();
		m_POPLock= transform.Find("lock").GetComponent<Field_Lock>();
		// The lock gets a reference to this popup, which exposes Open_ByLock and Close_ByLock.
		m_POPLock.Init( this );
		
		m_UIText= m_UIPOP.transform.Find("text").GetComponent<UILabel>();
		m_UITextBank= m_UIPOP.transform.Find("text_bank").GetComponent<UILabel>();
	}
	
	private void Update()
	{
		UpdateOpen();
		UpdateStartOff();

		// The back key is left pending while the cloud loading label is visible.
		if( !m_UICloudLoading.gameObject.activeSelf && DEF.gBACKKEY )
		{
			if( m_POPLock.IsLock() )
			{
				// The key is consumed without closing while locked.
				DEF.gBACKKEY= false;
				return;
			}
			
			if( m_UICloudRetry.gameObject.activeSelf )
			{
				m_UICloudRetry.gameObject.SetActive( false );
			}
			else
			{
				Close();
			}
			DEF.gBACKKEY= false;
		}
	}
	
	private void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer++;
			float nScale;
			
			// The first frame after Open gives nTimer 0 and scale 0.98. Scale grows to 1.03 at
			// nTimer 5, drops to 1.02, 1.01 and 1.00 over nTimer 6 to 8, and settles at 1 on
			// nTimer 9, when the timer stops.
			int nTimer= m_OpenTimer-2;
			if( nTimer < 6 )
			{
				nScale= 0.98f + (nTimer*0.01f);
			}
			else if( nTimer < 9 )
			{
				nScale= 1.02f - ((nTimer-6)*0.01f);
			}
			else
			{
				nScale= 1f;
				m_OpenTimer= 0;
			}
			m_TempVec.Set( nScale, nScale, nScale );
			m_UIPOP.transform.localScale= m_TempVec;
		}
	}
}

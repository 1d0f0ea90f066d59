/*
 * Runs the title screen that is shown before play begins. Awake looks up every scene object and
 * popup it uses, sets up a pending gift popup, and Init fills in the title, version text, privacy
 * panel and update popups. Each frame, Update animates the title sprite and the pulsing touch
 * prompt. During the first frames it also starts an analytics session, and afterwards it switches
 * the intro on or off depending on the settings popup. A touch calls OnClick_Start, whose
 * coroutine hides the intro and slides the camera to either the village or the tutorial.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class screen_intro : MonoBehaviour 
{
	private bool				m_Start = false;

	/// <summary>
	/// Scratch start and end positions for the camera. Both camera slides and Update overwrite them
	/// before each use.
	/// </summary>
	Vector3						m_TempVec;
	private Vector3				m_TempVecTo;

	private	UILabel				m_UILicense = null;
	private UISprite			m_UITouch = null;

	private UISprite			m_Title = null;
	private UISprite			m_TitleEffect = null;
	private UILabel				m_Title2 = null;
	private UILabel				m_UITextTouch = null;

	private Tutorial			m_Tutorial;

	private UICamera				m_Camera;
	private RootUI					m_UIRoot;
	private MySoundPlay			    m_Sound;
	private GameObject				m_UIPrivacy;
	
	private UISprite				m_UIIntro;

	private MyIgaw				m_MyIgaw;

	private page_field		m_PageField;
	private page_village		m_PageVillage;

	private pop					m_POP;
	private pop_bank			m_PopBank;
	private pop_setting 		m_POPSetting;

	private GameObject			m_POPGift;
	private UILabel				m_POPGiftCash;
	private UILabel				m_POPGiftEmble;
	private UILabel				m_POPGiftKey;
	private UILabel				m_UIVersion;
	private UILabel				m_POPGiftAlert;

	private GameObject			m_POPUpdate;
	private GameObject			m_POPUpdateAlert;

	private motion_pop			m_POPAlert;

	private temp_alert_move	m_POPMoveAlert;
	
	
	public enum GIFT
	{
		CASH = 0,
		KEY,
		EMBLE,
	}
	private GIFT				m_Gift = GIFT.CASH;

	private int					m_GiftCount = 0;
	private int					m_GiftVersion = 0;
	
	/// <summary>
	/// Shared text buffer for Init and UpdateTitleEffect. Each use clears it first, so no text
	/// carries over between uses.
	/// </summary>
	private StringBuilder		m_TempStr = new StringBuilder ();

	/// <summary>
	/// Setting m_Start stops UpdateTouchEffect from pulsing the prompt. The field music starts even
	/// when the move alert opens, in which case the game does not start. StartCoroutine runs the
	/// coroutine up to its first yield, so the intro is already hidden when CheckSaveCoin runs.
	/// </summary>
	public void OnClick_Start()
	{
		m_Start = true;

		m_Sound.StopBGM();
		m_Sound.PlayBGM (DEF_SOUND.BG.FIELD);
		if (m_POPMoveAlert.Open ()) {
			return;
		}

		MyIgaw.Log_Retention("log_start_game");

		StartCoroutine (OnClick_Start_Game ());
		m_PopBank.CheckSaveCoin();
	}

	
	/// <summary>
	/// Chooses one of two sequences using m_FirstStart, which Init sets from the tutorial flag.
	/// </summary>
	private IEnumerator OnClick_Start_Game()
	{
		bool tEffect = true;
		int tTimer = 0;

		m_Title.gameObject.SetActive(false);
		m_UILicense.gameObject.SetActive(false);
		m_UITouch.gameObject.SetActive (false);
		m_UITextTouch.gameObject.SetActive (false);
		m_UIVersion.gameObject.SetActive (false);

		GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field> ().StartVIP ();

		// Normal start: the camera slides to y 0 at x 2000, then the village and field UI fade in
		// together.
		if (!m_FirstStart) {
			m_PageField.getUI().gameObject.SetActive(true);
			m_PageField.getUI().alpha = 0.0f;
			yield return new WaitForSeconds(0.05f);
			
			m_TempVec.Set(2000f, m_Camera.transform.localPosition.y, 0f);
			m_TempVecTo.Set(2000f, 0f, 0f);
			
			while(tEffect)
			{
				tTimer++;
				// The step is squared, so the slide starts slowly and speeds up. For example, step
				// 10 gives 100·0.002 = 0.2, step 22 gives 0.968, and step 23 gives 1.058, which is
				// clamped to 1. The slide therefore ends after 23 waits of at least 0.015 s.
				float tPercent = tTimer * tTimer * 0.002f;
				tPercent = tPercent > 1.0f ? 1.0f : tPercent;
				m_Camera.transform.localPosition = Vector3.Lerp(m_TempVec, m_TempVecTo, tPercent);
				
				if(tPercent >= 1.0f)
				{
					tEffect = false;
				}
				yield return new WaitForSeconds(0.015f);
			}
			
			m_UIRoot.gameObject.SetActive(true);
			m_PageField.OnClick_GoVillage();
			
			tTimer = 0;
			tEffect = true;
			while(tEffect)
			{
				tTimer++;
				// Alpha rises by 0.05 per step and reaches 1 after about 20 steps.
				float tAlpha = tTimer * 0.05f;
				m_PageVillage.GetComponent<UIPanel>().alpha = tAlpha;
				m_PageField.getUI().alpha = tAlpha;
				
				if(tAlpha >= 1.0f)
				{
					tEffect = false;
				}
				yield return new WaitForSeconds(0.015f);
			}
			
			// Deactivating this object stops its coroutines only at their next yield, so StartGame
			// still runs in this same step.
			this.gameObject.SetActive(false);
			m_PageField.StartGame();
		}
		else
		{
			yield return new WaitForSeconds(0.05f);
			
			m_TempVec.Set(2000f, 430f, 0f);
			m_TempVecTo.Set(2000f, 160f, 0f);
			
			while(tEffect)
			{
				tTimer++;
				float tPercent = tTimer * tTimer * 0.002f;
				tPercent = tPercent > 1.0f ? 1.0f : tPercent;
				m_Camera.transform.localPosition = Vector3.Lerp(m_TempVec, m_TempVecTo, tPercent);
				
				if(tPercent >= 1.0f)
				{
					tEffect = false;
				}
				yield return new WaitForSeconds(0.015f);
			}
			
			m_PageField.StartTutorial();
		}
		
		yield return null;
	}

	/// <summary>
	/// Clears the first-start flag so that the rerun coroutine takes the normal-start path into the
	/// village.
	/// </summary>
	public void StartGame_AfterFirstStory()
	{
		m_FirstStart = false;
		StartCoroutine (OnClick_Start_Game());
	}
	public void OnClick_Privacy_URL()
	{
		// Picks the privacy page by the current language setting.
		if(RootInit.LANGUAGE == "Korean")
		{
			Application.OpenURL("https://goo.gl/MZvV4a");
		}else
		{

			Application.OpenURL("http://terms.example/tool/terms_gdpr.html");

		}
	}
	
	public void OnClick_Privacy_OK()
	{
		StartCoroutine (Privacy_OK ());
	}

	/// <summary>
	/// Hides the privacy panel one short wait after the button press. Once the panel is hidden,
	/// UpdateTouchEffect starts working again.
	/// </summary>
	private IEnumerator Privacy_OK()
	{
		yield return new WaitForSeconds(0.015f);
		m_UIPrivacy.gameObject.SetActive(false);
		yield return null;
	}

	public void Init()
	{
		// The privacy panel appears only when the play count is exactly 1, and the count goes up
		// on every Init. While the panel is shown, the touch prompts are hidden.
		if (DEF.gPlayCount == 1) {
			m_UIPrivacy.gameObject.SetActive(true);

			m_UITouch.gameObject.SetActive(false);
			m_UITextTouch.gameObject.SetActive(false);
		}

		DEF.gPlayCount++;

		if (DEF.gTutorial == 1) {
			m_FirstStart = true;
		}

		if (DEF.gManagerLevel == 0) {
			m_Title2.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_MANAGER);
		} else {
			m_Title2.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.TITLE_FATHER);
		}

		// Restarts the load counter that Update uses for its startup frames.
		m_LoadTimer = 1;

		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("ver ");
		m_TempStr.Append (DEF_DEVICE.gVERSION_NAME);
		m_TempStr.Append (" ( ");
		m_TempStr.Append (RootInit.MARKET);
		m_TempStr.Append (" )");
		m_UIVersion.text = m_TempStr.ToString ();

		// int.Parse throws if the version code is not a plain integer.
		int tNowCode = int.Parse (DEF_DEVICE.gVERSION_CODE);


		Debug.Log ("tNowCode : " + tNowCode);
		Debug.Log ("DEF_DEVICE.gForceUpdateCode : " + DEF_DEVICE.gForceUpdateCode);
		Debug.Log ("DEF_DEVICE.gNowUpdateCode : " + DEF_DEVICE.gNowUpdateCode);

		// The forced update is checked first, so at most one popup appears. For example, with code
		// 10, force 12 and now 11, the forced popup opens; with force 8 and now 11, the optional
		// alert opens; with now 10, neither opens.
		if (tNowCode < DEF_DEVICE.gForceUpdateCode) {
			DEF.DEBUG("DEF_DEVICE.gForceUpdateCode");
			

			m_POPUpdate.gameObject.SetActive (true);

			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("VER ");
			m_TempStr.Append (DEF_DEVICE.gVERSION_NAME);
			m_POPUpdate.transform.Find("pop").Find("now_version").GetComponent<UILabel>().text = m_TempStr.ToString();

			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("VER ");
			m_TempStr.Append (DEF_DEVICE.gForceUpdateCodeName);
			m_POPUpdate.transform.Find("pop").Find("update_version").GetComponent<UILabel>().text = m_TempStr.ToString();

		} else if (tNowCode < DEF_DEVICE.gNowUpdateCode) {
			DEF.DEBUG("DEF_DEVICE.gNowUpdateCode");

			m_POPUpdateAlert.gameObject.SetActive (true);

			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("VER ");
			m_TempStr.Append (DEF_DEVICE.gVERSION_NAME);
			m_POPUpdateAlert.transform.Find ("pop").Find ("now_version").GetComponent<UILabel> ().text = m_TempStr.ToString ();
			
			m_TempStr.Remove (0, m_TempStr.Length);
			m_TempStr.Append ("VER ");
			m_TempStr.Append (DEF_DEVICE.gNowUpdateCodeName);
			m_POPUpdateAlert.transform.Find ("pop").Find ("update_version").GetComponent<UILabel> ().text = m_TempStr.ToString ();
		}
	}

	public void OnClick_CloseUpdatePOP()
	{
		m_POPUpdateAlert.gameObject.SetActive (false);
	}

	/// <summary>
	/// Grants the pending gift only if the alert label is hidden. The gift label that Awake left
	/// active decides whether cash, emblems or keys are applied, and the change is then saved.
	/// </summary>
	public void OnClick_GetGift()
	{
		m_POPGift.gameObject.SetActive (false);

		if (!m_POPGiftAlert.gameObject.activeSelf) {
			if (m_POPGiftCash.gameObject.activeSelf) {
				DEF.UseCash (m_GiftCount);
			}
			if (m_POPGiftEmble.gameObject.activeSelf) {
				DEF.UseEmble (m_GiftCount);
			}
			if (m_POPGiftKey.gameObject.activeSelf) {
				DEF.gKey += m_GiftCount;
			}
			DEF.SAVE ();
		}
	}

	/// <summary>
	/// Every path looked up here must exist, because a missing child makes the following
	/// GetComponent call fail. Both the bank and the move alert are initialised here, before
	/// OnClick_Start can use them.
	/// </summary>
	private void Awake()
	{
		this.gameObject.SetActive (true);

		m_MyIgaw = GameObject.Find ("MyIgaw").GetComponent<MyIgaw> ();

		m_POP = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop> ();
		m_POPUpdate = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop_force_update").gameObject;
		m_POPUpdateAlert = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop_alert_update").gameObject;
		
		m_UILicense = transform.Find ("license").GetComponent<UILabel> ();
		m_UILicense.gameObject.SetActive (false);

		m_POPAlert = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop_license_fail").GetComponent<motion_pop>();
		
		m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();
		
		m_PageField = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field> ();
		m_PageVillage = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_village").GetComponent<page_village> ();
		m_UIRoot = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("RootUI").GetComponent<RootUI>();
		
		m_Camera = GameObject.Find ("UI Root").transform.Find ("Camera").GetComponent<UICamera> ();

		m_Tutorial = GameObject.Find("UI Root").transform.Find("Camera").Find("Tutorial").GetComponent<Tutorial>();
		
		m_PopBank = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_bank").GetComponent<pop_bank>();

		m_POPSetting = m_PageField.transform.Find ("pop_setting").GetComponent<pop_setting> ();

		m_PopBank.Init();

		m_UIIntro = transform.Find ("intro").GetComponent<UISprite> ();
		m_Title = transform.Find ("intro").Find ("title").GetComponent<UISprite> ();
		m_Title2 = m_Title.transform.Find ("title2").GetComponent<UILabel>();
		m_TitleEffect = m_Title.transform.Find ("effect").GetComponent<UISprite>();
		m_UITouch = transform.Find ("intro").Find ("touch").GetComponent<UISprite> ();
		m_UITextTouch = transform.Find ("intro").Find ("texttouch").GetComponent<UILabel> ();
		m_UIPrivacy = transform.Find ("intro").Find ("privacy").gameObject;
		m_UIVersion = transform.Find ("intro").Find ("version").GetComponent<UILabel> ();

		m_POPGift = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop_push_gift").gameObject;
		m_POPGiftCash = m_POPGift.transform.Find ("pop_gift").Find ("cash").GetComponent<UILabel> ();
		m_POPGiftEmble = m_POPGift.transform.Find ("pop_gift").Find ("emble").GetComponent<UILabel> ();
		m_POPGiftKey = m_POPGift.transform.Find ("pop_gift").Find ("key").GetComponent<UILabel> ();
		m_POPGiftAlert = m_POPGift.transform.Find ("pop_gift").Find ("alert").GetComponent<UILabel> ();

		m_POPMoveAlert = transform.Find ("temp_alert_move").GetComponent<temp_alert_move> ();
		m_POPMoveAlert.Init ();

		m_UIPrivacy.gameObject.SetActive (false);
		m_UITouch.gameObject.SetActive (false);

		// A pending gift is a string of colon-separated fields: type, count, version and a marker.
		// It is used only when there are at least four fields and the fourth field equals the
		// expected marker.
		if(DEF.gGift.Length > 0)
		{
			string[] tTemp = DEF.gGift.Split(':');
			if(tTemp.Length >= 4){	
				if(tTemp[3].Equals("jaemi")) {
					m_GiftCount = int.Parse(tTemp[1]);
					m_GiftVersion = int.Parse(tTemp[2]);

					m_POPGift.gameObject.SetActive(true);
					m_POPGiftCash.gameObject.SetActive(false);
					m_POPGiftEmble.gameObject.SetActive(false);
					m_POPGiftKey.gameObject.SetActive(false);
					m_POPGiftAlert.gameObject.SetActive(false);

					DEF.gPushGiftCount++;

					// Only "key" and "emble" are matched by name; any other type falls through to
					// cash. Exactly one gift label is left active, and it tells OnClick_GetGift
					// what to grant.
					if(tTemp[0].Equals("key")) {
						m_Gift = GIFT.KEY;
						m_POPGiftKey.gameObject.SetActive(true);
						m_POPGiftKey.text = m_GiftCount.ToString();
					}
					else if(tTemp[0].Equals("emble")) {
						m_Gift = GIFT.EMBLE;
						m_POPGiftEmble.gameObject.SetActive(true);
						m_POPGiftEmble.text = m_GiftCount.ToString();
					}
					else {
						m_Gift = GIFT.CASH;
						m_POPGiftCash.gameObject.SetActive(true);
						m_POPGiftCash.text = m_GiftCount.ToString();
					}
				}
			}
		}
	}

	private int m_LoadTimer = 0;

	private int m_Timer = 0;
	private float m_TouchTime = 0.0f;

	private bool m_FirstStart = false;
	
	void Update () 
	{
		UpdateTitleEffect();
		UpdateTouchEffect();

		// While m_LoadTimer is non-negative, the screen is in its startup phase. When the counter
		// reaches 2, the analytics session starts. After 50 frames, the phase ends once more than
		// 3 seconds have built up in m_Frame, and the counter is then set to -1.
		if (m_LoadTimer >= 0) {
			m_Frame += Time.deltaTime;

			m_LoadTimer++;
			if (m_LoadTimer <= 50) {
				if (m_LoadTimer == 2) {
					GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics> ().StartSession();
				}
			} else {
				if (m_Frame > 3.0f ) {
					m_LoadTimer = -1;
				}
			}
		} else {
			// After startup, an open settings popup hides the intro and moves the camera down to y
			// 0. Closing the popup brings both back to y 430. Each branch acts only when the intro
			// state actually changes.
			if (m_POPSetting.gameObject.activeSelf) {
				if (m_UIIntro.gameObject.activeSelf) {
					m_UIIntro.gameObject.SetActive (false);

					m_TempVec.Set (2000f, 0f, 0f);
					m_Camera.transform.localPosition = m_TempVec;
				}
			} else {
				if (!m_UIIntro.gameObject.activeSelf) {
					m_UIIntro.gameObject.SetActive (true);

					m_TempVec.Set (2000f, 430f, 0f);
					m_Camera.transform.localPosition = m_TempVec;
				}
			}
		}
	}

	private float m_Frame = 0.0f;

	private void UpdateTouchEffect()
	{
		if(m_UIPrivacy.gameObject.activeSelf)
		{
			return;
		}

		
		m_TouchTime += Time.deltaTime;
		
		// The prompt appears after half a second and keeps pulsing until the game starts.
		if(m_TouchTime >= 0.5f && !m_Start)
		{
			if(!m_UITextTouch.gameObject.activeSelf)
			{
				m_UITextTouch.gameObject.SetActive(true);
			}
			if(!m_UITouch.gameObject.activeSelf)
			{
				m_UITouch.gameObject.SetActive(true);
			}
			
			m_Timer++;
			// The pulse repeats every 40 frames. For example, alpha falls from 1.0 at step 0 to
			// 0.43 at step 19, jumps to 0.4 at step 20, and climbs back to 0.97 at step 39.
			int tTimer = m_Timer % 40;
			
			if(tTimer < 20)
			{
				float tAlpha = 1.0f - 0.03f * tTimer;
				m_UITextTouch.alpha = tAlpha;
			}
			else
			{
				float tAlpha = 0.4f + 0.03f * (tTimer - 20);
				m_UITextTouch.alpha = tAlpha;
			}
		}
	}
	
	private float m_EffectFrame = 0.0f;
	private int m_EffectTimer = 0;

	/// <summary>
	/// Every 3 seconds, the effect sprite shows title_1 through title_6, one frame each. It is
	/// hidden when the counter reaches 7.
	/// </summary>
	private void UpdateTitleEffect()
	{
		m_EffectFrame += Time.deltaTime;

		if (m_EffectFrame >= 3.0f) {
			m_EffectFrame = 0.0f;
			m_EffectTimer = 1;
			m_TitleEffect.gameObject.SetActive(true);
		}

		if (m_EffectTimer > 0) {
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("title_");
			m_TempStr.Append(m_EffectTimer.ToString());
			m_TitleEffect.spriteName = m_TempStr.ToString();

			m_EffectTimer++;

			if(m_EffectTimer == 7)
			{
				m_EffectTimer = 0;
				m_TitleEffect.gameObject.SetActive(false);
			}
		}
	}
}

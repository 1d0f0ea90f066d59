/*
 * Shows a popup that opens in one of two layouts depending on DEF.gManagerLevel, and both layouts
 * share a short scale animation driven from Update. At level 0, InitPOP fills three progress
 * counters and shows either the ok button or the close button depending on whether every goal is
 * met. OnClick_Clear raises the level to 1, saves, closes the popup, opens a tutorial step and
 * logs an event. Awake must resolve every child reference before Open runs.
 */
using UnityEngine;

public class pop_manager : MonoBehaviour {

	private RootUI m_UIRoot;
	/// <summary>
	/// Reused for every scale write, and m_TempStr is reused for every label, so neither allocates
	/// each frame.
	/// </summary>
	private Vector3 m_TempVec = new Vector3();
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	//! POP------------------------------------------------
		private UISprite m_UIPOP;
		private UISprite m_UIPOPFather;
		private UISprite m_UIButton;
		private UILabel m_UICount1;
		private UILabel m_UICount2;
		private UILabel m_UICount3;
		private UISprite m_UIOk;
		private UISprite m_UIClose;
		/// <summary>
		/// Zero means no animation is running; Open sets it to 1 and UpdateOpen advances it once
		/// per frame.
		/// </summary>
		private int m_OpenTimer;
	//! ---------------------------------------------------

	public void Open() {
		gameObject.SetActive (true);
		
		// Both layouts are hidden first, so only the branch chosen below ends up visible.
		m_UIPOP.gameObject.SetActive (false);
		m_UIPOPFather.gameObject.SetActive (false);
		
		m_OpenTimer = 1;
		if (DEF.gManagerLevel == 0) {
			m_UIPOP.gameObject.SetActive (true);
			InitPOP ();
		}
		else { 
			m_UIPOPFather.gameObject.SetActive (true);
		}
	}

	private void InitPOP() {
		// Starts true and is cleared by any goal that is not met, so the ok button appears only
		// when all three goals pass.
		bool nVisibleButton = true;
		
		m_TempStr.Remove(0,m_TempStr.Length);
		if (DEF.gResetCount >= 10) {
			m_TempStr.Append("[ffdd00]10/10");
		}
		else {
			nVisibleButton = false;
			m_TempStr.Append(DEF.gResetCount.ToString());
			m_TempStr.Append("/10");
		}
		m_UICount1.text = m_TempStr.ToString();


		m_TempStr.Remove(0,m_TempStr.Length);
		// A best stage of exactly 500 still counts as not met here and shows "500/500" without the
		// color tag.
		if (DEF.gNewBestStage > 500) {
			m_TempStr.Append("[ffdd00]500/500");
		}
		else {
			nVisibleButton = false;
			m_TempStr.Append(DEF.gNewBestStage.ToString());
			m_TempStr.Append("/500");
		}
		m_UICount2.text = m_TempStr.ToString();
		


		m_TempStr.Remove(0,m_TempStr.Length);
		if (DEF.gBestSword >= 39) {
			m_TempStr.Append("[ffdd00]");
			m_TempStr.Append("40/40");
		}
		else {
			nVisibleButton = false;
			// The stored value is shown one higher, so a gBestSword of 38 displays "39/40".
			m_TempStr.Append((DEF.gBestSword+1).ToString());
			m_TempStr.Append("/40");
		}
		m_UICount3.text = m_TempStr.ToString();

		m_UIButton.gameObject.SetActive (false);
		m_UIClose.gameObject.SetActive (false);
		if (nVisibleButton) m_UIButton.gameObject.SetActive (true);
		else                m_UIClose.gameObject.SetActive (true);
		
	}

	public void Close() {
		gameObject.SetActive (false);
	}

	public void OnClick_Clear() {
		// Level 1 makes the next Open show the pop_father layout instead of the counters.
		DEF.gManagerLevel = 1;
		DEF.gDungeon3Time = 0;
		DEF.gDungeon3Count = 0;
		

		// Progress is saved before the popup closes and the tutorial opens.
		DEF.SAVE ();
		DEF.SAVE_DEVICE ();
		Close ();

		m_UIRoot.Tutorial.Open (9);

		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append ("log_open_manager");
		MyIgaw.Log_Retention(m_TempStr.ToString());
	}

	void Awake () {
		m_UIRoot = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("RootUI").GetComponent<RootUI> ();

		m_UIPOP       = transform.Find ("pop").GetComponent<UISprite> ();
		m_UIPOPFather = transform.Find ("pop_father").GetComponent<UISprite> ();
		m_UIButton = m_UIPOP.transform.Find ("ok").GetComponent<UISprite> ();
		m_UIClose  = m_UIPOP.transform.Find ("close").GetComponent<UISprite> ();
		m_UICount1 = m_UIPOP.transform.Find ("item1").Find ("count").GetComponent<UILabel> ();
		m_UICount2 = m_UIPOP.transform.Find ("item2").Find ("count").GetComponent<UILabel> ();
		m_UICount3 = m_UIPOP.transform.Find ("item3").Find ("count").GetComponent<UILabel> ();
	}
	
	void Update () {
		UpdateOpen ();

		// The shared back-key flag is cleared here so that other screens do not also act on the
		// same press.
		if (DEF.gBACKKEY) {
			DEF.gBACKKEY = false;
			Close();
		}
	}

	private void UpdateOpen() {
		if (m_OpenTimer > 0) {
			m_OpenTimer ++;
			// Trace from Open: frames give nCount 0 to 5, scale 0.98 up to 1.03; nCount 6 to 8
			// gives 1.02 down to 1.00; at nCount 9 the timer stops and the scale is set to exactly
			// 1.0.
			int nCount = m_OpenTimer - 2;
			float nScale = 1.0f;
			if (nCount < 6) {
				nScale = 0.98f+ (nCount*0.01f);
			}
			else if (nCount < 9) {
				nScale = 1.02f - ((nCount-6)*0.01f);
			}
			else {
				m_OpenTimer = 0;
			}
			m_TempVec.Set (nScale,nScale,nScale);  
			m_UIPOP.transform.localScale = m_TempVec;
			m_UIPOPFather.transform.localScale = m_TempVec;
		}
	}
}

/*
 * Drives an upgrade page with three tabs: an embedded in-page panel, a necklace popup and a
 * dimension popup. Switching tabs also moves a focus sprite under the chosen tab. Init must run
 * first, because it looks up every collaborator in the scene hierarchy and the other methods use
 * those references. Load then refreshes the panel and the accessory count label, and LoadEnd hides
 * the page.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class page_upgrade : MonoBehaviour {

	/// <summary>
	/// Holds the last chosen tab as 0, 1 or 3. BeforeTap returns it and ReTap accepts it back to
	/// restore that tab.
	/// </summary>
	private int m_CheckBeforeTap;
	private Vector3 m_TempVec;
	StringBuilder	m_TempStr = new StringBuilder();

	private RootUI m_UIRoot;
	private pop m_POP;
	private page_field m_PageField;
	private in_page_upgrade m_UIInPage;
	private pop_reset m_POPReset;
	private icon_accesory[] m_UIAccesory;
	private UISprite[] m_UILock;
	private UILabel m_UIAccesoryCount;
	private UISprite m_UIFocus;
	private UIScrollView m_UIScroll;
	private pop_dimention m_POPDimention;
	private pop_nacklace m_POPNacklace;

	public void Open() {

		gameObject.SetActive (true);
		m_UIScroll.ResetPosition ();
		// Tutorial step 7 opens only when DEF.gEventIndex is 6 and DEF.gEvent is -1.
		if(DEF.gEventIndex==6 && DEF.gEvent==-1)
			m_UIRoot.Tutorial.Open(7);
		
		// Every open resets to the first tab, whichever tab was shown before.
		OnClick_Tap1 ();
	}

	public void Close() {
		gameObject.SetActive (false);
	}

	public void OnClick_OpenReset() {
		StartCoroutine(OnClick_OpenReset_Button());
	}
	private IEnumerator OnClick_OpenReset_Button(){
		// Waits 0.15 seconds before choosing. While pop_ranking reports finalising, an alert
		// string is shown instead of the reset popup.
		yield return new WaitForSeconds (0.15f);
		if(pop_ranking.IsRankingFinaling()){

			m_POP.OpenByString(GLOBAL.ALERT_RESET_AFTER_RANKING_FINISH);
		}else{
			m_POPReset.Open();

		}
		yield return null;
	}

	public void RefreshAccesory() {
		
		int i;
		int nCount = 0;
		
		// Only settings of zero or more are counted. For example, with 3 of 5 slots set, the label
		// reads "3 / 5".
		for(i=0;i<DEF.gAccesorySetMax;i++) {
			if(DEF.getAccesorySetting(i)>=0)
				nCount++;
		}
		// The shared builder is emptied before reuse so earlier text does not remain.
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append (nCount.ToString ());
		m_TempStr.Append (" / ");
		m_TempStr.Append (DEF.getAccesorySetMax);
		m_UIAccesoryCount.text = m_TempStr.ToString();
		m_UIInPage.RefreshAccesory (nCount);
	}

	public void Tutorial_SetScroll(int nPosy) {
		m_UIInPage.Tutorial_SetScroll (nPosy);
	}

	public void OnClick_Tap1() {
		m_CheckBeforeTap = 0;
		m_UIInPage.gameObject.SetActive (true);
		m_POPDimention.Close ();
		m_POPNacklace.Close ();
		// The focus x positions are -200, 0 and 200 for tabs 1, 2 and 3.
		m_TempVec.Set (-200f, -34f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
		m_UIInPage.RefreshScroll ();
		m_UIInPage.RefreshLevelStep ();
	}

	public void OnClick_Tap2() {
		m_CheckBeforeTap = 1;
		m_UIInPage.gameObject.SetActive (false);
		m_POPDimention.Close ();
		m_POPNacklace.Open ();
		m_TempVec.Set (0f, -34f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	public void OnClick_Tap3() {
		m_CheckBeforeTap = 3;
		m_UIInPage.gameObject.SetActive (false);
		m_POPDimention.Open ();
		m_POPNacklace.Close ();
		m_TempVec.Set (200f, -34f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	public int BeforeTap() {
		return m_CheckBeforeTap;
	}

	public void ReTap(int nTap) {
		// A value of 2 or 3 opens the dimension tab. Any other value changes nothing.
		if(nTap==0)
			OnClick_Tap1();
		else if(nTap==1)
			OnClick_Tap2();
		else if(nTap==2 || nTap==3)
			OnClick_Tap3();
	}

	public void Init() {
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
		m_POPReset = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_reset").GetComponent<pop_reset>();
		
		m_UIInPage = transform.Find ("in_page_upgrade").GetComponent<in_page_upgrade> ();
		m_UIInPage.Init ();

		m_UIScroll = m_UIInPage.transform.Find ("Scroll View").GetComponent<UIScrollView> ();

		m_UIAccesoryCount = m_UIInPage.transform.Find ("Scroll View").Find ("accesory").Find("count").GetComponent<UILabel>();

		m_POPDimention = transform.Find ("pop_dimention").GetComponent<pop_dimention> ();
		m_POPNacklace = transform.Find ("pop_nacklace").GetComponent<pop_nacklace> ();
		m_POPNacklace.Init ();
		
		m_UIFocus = transform.Find ("focus").GetComponent<UISprite> ();
		
		gameObject.SetActive (true);
		// The page stays active but sits at (10000, 10000) while the first tab is set up.
		m_TempVec.Set (10000f, 10000f, 0f);
		transform.localPosition = m_TempVec;
		
		OnClick_Tap1 ();
	}
	
	public void Load() {
		gameObject.SetActive (true);

		m_UIInPage.Load ();
	
		RefreshAccesory ();
	}

	public void LoadEnd() {
		gameObject.SetActive (false);
		// The page is hidden and parked at (2000, -61) until Open activates it.
		m_TempVec.Set (2000f, -61f, 0f);
		transform.localPosition = m_TempVec;
	}
}

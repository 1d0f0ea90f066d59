/*
 * Drives a necklace-emblem screen with a selector row of 10 emblem entries and a list of 60 level
 * entries for the selected emblem. Init must run first: it resolves the children, clones both item
 * templates, wires up the level-up and bag sub-popups, and then hides the screen. Open resets the
 * scrolls and selects emblem 0. SetFocus stores the chosen index in m_Focus, which
 * RefreshHaveItem, OpenLevelUP, OpenBagBuy and the bag text all read, so every view follows the
 * current selection.
 */
using UnityEngine;

public class pop_nacklace : MonoBehaviour {

	/// <summary>
	/// Index of the selected emblem, used both as an array index into GLOBAL.HONOR_EMBLE and
	/// DEF.gEmbleBag and as a DEF_Balancing_Emble.HONOR_EMBLE value.
	/// </summary>
	private int  m_Focus;
	private pop_emble_levelup m_POPLevelUP;
	private pop_emble_bag m_POPBag;

	private UIScrollView m_UIScroll;
	private UIGrid m_UIGrid;
		
	private UILabel m_UISelectTitle;
	private UISprite m_UISelect;
	private UIScrollView m_UISelectScroll;
	private UIGrid m_UISelectGrid;
		
	private UILabel m_UIBagText;
	private UISprite m_UIBagBuyLock;
	private UISprite m_UIBagBuyButton;
	private UISprite m_UIAfterBuy;
	private UILabel m_UIAfterBuyLevel;
	
	/// <summary>
	/// Sizes fixed here decide how many entries Init clones from each template.
	/// </summary>
	private scroll_item_focus_honor_emblem[] m_UIFocusItem = new scroll_item_focus_honor_emblem[10];
	private scroll_item_have_honor_emblem[] m_UIHaveItem = new scroll_item_have_honor_emblem[60];

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
	
	public void Open() {
		gameObject.SetActive (true);
		
		m_UIScroll.ResetPosition ();
		m_UIGrid.Reposition ();

		m_UISelectScroll.ResetPosition ();
		m_UISelectGrid.Reposition ();

		for (int i = 0; i < m_UIFocusItem.Length; i++) {
			// Selector entries are refreshed before SetFocus, so their state is current when the
			// focus is applied.
			m_UIFocusItem[i].Refresh();
		}
		SetFocus (0);
	}

	public void SetFocus(int nFocus) {
		m_Focus = nFocus;
		for (int i = 0; i < m_UIFocusItem.Length; i++) {
			m_UIFocusItem[i].SetFocus(nFocus);
		}
		// Passing true also scrolls the level list back to its start whenever the selection
		// changes.
		RefreshHaveItem (true);

		m_UISelectTitle.text = GLOBAL.HONOR_EMBLE [m_Focus];

		//! 획득에 정보 텍스트
		m_TempStr.Remove(0,m_TempStr.Length);
		m_TempStr.Append ("[EBAC2BFF]");
		// "[%]" in both GLOBAL texts is replaced by the selected emblem name; the first line is
		// wrapped in a color tag closed by "[-]".
		m_TempStr.Append (GLOBAL.HONOR_EMBLE_BAG.Replace ("[%]", GLOBAL.HONOR_EMBLE [m_Focus]));
		m_TempStr.Append ("[-]\n");
		m_TempStr.Append (GLOBAL.HONOR_EMBLE_BAG_TEXT.Replace ("[%]", GLOBAL.HONOR_EMBLE [m_Focus]));
		m_UIBagText.text = m_TempStr.ToString ();
	}

	public void RefreshHaveItem(bool nScrollRefresh) {
		

		//! 획득컨텐츠 오픈(BEST 500+ )
		if (DEF.gNewBestStage < 500) {
			m_UIBagBuyLock.gameObject.SetActive(true);
			m_UIBagBuyButton.gameObject.SetActive (false);
			m_UIAfterBuy.gameObject.SetActive (false);
		}
		//! 보유목걸이가 없는 장비
		else if (DEF.gEmbleBag [m_Focus] == 0) {
			m_UIBagBuyLock.gameObject.SetActive(false);
			m_UIBagBuyButton.gameObject.SetActive (true);
			m_UIAfterBuy.gameObject.SetActive (false);

			m_UIAfterBuyLevel.text = "LV.1";
		}
		//! 보유했거나 획득한 장비 
		else {
			m_UIBagBuyLock.gameObject.SetActive(false);
			m_UIBagBuyButton.gameObject.SetActive (false);
			m_UIAfterBuy.gameObject.SetActive (true);
			
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("LV.");
			// The level shown is element 0 of EmbleNacklace for this emblem, plus one, so a stored
			// 0 reads "LV.1".
			m_TempStr.Append((DEF_Balancing_Emble.EmbleNacklace((DEF_Balancing_Emble.HONOR_EMBLE)m_Focus)[0]+1).ToString ());
			m_UIAfterBuyLevel.text = m_TempStr.ToString();
		}

		for (int i = 0; i < m_UIHaveItem.Length; i++) {
			m_UIHaveItem[i].Refresh((DEF_Balancing_Emble.HONOR_EMBLE)m_Focus);
		}

		// Pass false to keep the current scroll position, for example after a change inside the
		// list; the grid is repositioned either way.
		if (nScrollRefresh) {
			m_UIScroll.ResetPosition ();
		}
		m_UIGrid.Reposition ();
	}

	public void OpenLevelUP(int nLevel) {
		m_POPLevelUP.Open ((DEF_Balancing_Emble.HONOR_EMBLE)m_Focus,nLevel);
	}

	public void OpenBagBuy() {
		m_POPBag.Open ((DEF_Balancing_Emble.HONOR_EMBLE)m_Focus);		
	}
	
	public void StartEffect (int nLevel) {
		// nLevel indexes the 60 level entries directly, so it must be between 0 and 59.
		m_UIHaveItem [nLevel].StartEffect ();
	}	
	
	public void Close() {
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Called by the owner instead of Awake; Open, SetFocus and the click paths all depend on the
	/// references it sets.
	/// </summary>
	public void Init() {
	
		m_UISelectTitle = transform.Find ("text").Find ("text").GetComponent<UILabel> ();
		m_UISelect = transform.Find ("select").GetComponent<UISprite> ();
		m_UIScroll = transform.Find ("Scroll View").GetComponent<UIScrollView> ();
		m_UIGrid   = m_UIScroll.transform.Find ("Grid").GetComponent<UIGrid> ();
		
		m_UISelectScroll  = m_UISelect.transform.Find ("Scroll View").GetComponent<UIScrollView> ();
		m_UISelectGrid    = m_UISelectScroll.transform.Find ("Grid").GetComponent<UIGrid> ();
		scroll_item_focus_honor_emblem cCoin = m_UISelectGrid.transform.Find ("scroll_item_focus_honor_emblem").GetComponent<scroll_item_focus_honor_emblem> ();

		for (int i = 0; i < m_UIFocusItem.Length; i++) {
			// Each clone is parented under the template's parent and given unit scale, so it lines
			// up in the same grid as the template.
			m_UIFocusItem[i] = Object.Instantiate(cCoin, cCoin.transform.position, Quaternion.identity) as scroll_item_focus_honor_emblem;		
			m_UIFocusItem[i].transform.parent = cCoin.transform.parent;
			m_UIFocusItem[i].transform.localScale = new Vector3 (1, 1, 1);				
			m_UIFocusItem[i].gameObject.SetActive (true);
			// Each entry receives its index and this screen, which lets a click report back
			// through SetFocus.
			m_UIFocusItem[i].Init(i, this);
		}
		// The template itself is hidden, so only the 10 clones show in the grid.
		cCoin.gameObject.SetActive (false);

		m_UIBagText      = m_UIScroll.transform.Find ("bag").Find("text").GetComponent<UILabel> ();
		m_UIBagBuyLock   = m_UIScroll.transform.Find ("bag").Find("lock").GetComponent<UISprite> ();
		m_UIBagBuyButton = m_UIScroll.transform.Find ("bag").Find("button_buy").GetComponent<UISprite> ();
		m_UIAfterBuy     = m_UIScroll.transform.Find ("bag").Find("after_buy").GetComponent<UISprite> ();
		m_UIAfterBuyLevel = m_UIAfterBuy.transform.Find ("level").GetComponent<UILabel> ();

		scroll_item_have_honor_emblem cHave = m_UIGrid.transform.Find ("scroll_item_have_honor_emblem").GetComponent<scroll_item_have_honor_emblem> ();
		for (int i = 0; i < m_UIHaveItem.Length; i++) {
			m_UIHaveItem[i] = Object.Instantiate(cHave, cHave.transform.position, Quaternion.identity) as scroll_item_have_honor_emblem;		
			m_UIHaveItem[i].transform.parent = cHave.transform.parent;
			m_UIHaveItem[i].transform.localScale = new Vector3 (1, 1, 1);
			m_UIHaveItem[i].gameObject.SetActive (true);
			m_UIHaveItem[i].Init(i, this);
			
		}
		cHave.gameObject.SetActive (false);

		m_POPLevelUP = transform.Find ("pop_emble_levelup").GetComponent<pop_emble_levelup> ();
		// The sub-popups get this screen so that they can call back into it, for example
		// RefreshHaveItem or StartEffect.
		m_POPLevelUP.Init (this);

		m_POPBag = transform.Find ("pop_emble_bag").GetComponent<pop_emble_bag> ();
		m_POPBag.Init (this);


		// The screen stays hidden after setup until Open is called.
		gameObject.SetActive (false);
	}

}

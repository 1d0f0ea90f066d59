/*
 * Runs the two-slot pet shop popup: Init clones the slot views and caches other screens, Open
 * fills them, and the refresh buttons regenerate the offers through DEF_Balancing_Pet and then
 * save. A refresh is free when no cooldown is running and costs 30 cash while one is. Update swaps
 * the free and cash buttons based on the shared DEF.gPetRefreshTime deadline. A 5-star pet in
 * either slot sends any refresh to a warning popup, and that popup's confirm button finishes the
 * refresh.
 */
using UnityEngine;

public class pop_pet_buy : MonoBehaviour {

	/// <summary>
	/// Counts refreshes since the last Open; once it exceeds 3, the cash button skips the
	/// confirmation popup and charges directly.
	/// </summary>
	private int m_RefreshCount;

	private pop_jewel m_POPJewel;
	private pop m_POP;
	private pop_pet_skill m_POPSkill;
	private pop_confirm m_POPConfirm;

	private scroll_item_pet_buy[] m_UIPet;
	
	private page_pet m_PagePet;
	private page_field m_PageField;
	
	private motion_pop m_POPRefresh;
	private motion_pop m_POP5Star;

	private UILabel m_UITime;
	private UIGrid m_UIGrid;
	private UISprite m_UISearchCash;
	private UISprite m_UISearch;

	private string m_ResetTime;


	public void Open ()
	{
		gameObject.SetActive(true);
		BuyListRefresh ();

		// Reset after the list is filled, so opening the popup never counts as a refresh.
		m_RefreshCount = 0;
	}

	public void OnClick_Close ()
	{
		gameObject.SetActive(false);
		m_PagePet.ListRefresh ();
		m_PageField.PetRefresh (false);

	}

	public void OnClick_Refresh ()
	{
		m_UISearch.GetComponent<motion_button>().Play ();
		OnClick_Refresh_Button ();
	}
	
	void OnClick_Refresh_Button ()
	{
		// A 5-star pet in either slot shows the warning popup instead; its confirm path is
		// OnClick_Refresh_ConfirmPOP, which performs the refresh.
		if (m_UIPet [0].Is5Star || m_UIPet [1].Is5Star) {
			m_POP5Star.Play ();
			return;
		}

		Refresh ();	
		
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}

	public void OnClick_Open_CashRefreshPOP ()
	{	
		m_UISearch.GetComponent<motion_button>().Play ();
		OnClick_Open_CashRefreshPOP_Button();
	}

	void OnClick_Open_CashRefreshPOP_Button ()
	{
		// After more than three refreshes since Open, the confirmation popup is skipped and the
		// paid reset runs directly.
		if (m_RefreshCount > 3) {
			
			if (m_UIPet [0].Is5Star || m_UIPet [1].Is5Star) {
				m_POP5Star.Play ();
				return;
			}
			
			OnClick_CashReset ();
			return;
		}

		m_POPRefresh.Play ();
	}

	public void OnClick_CashReset ()
	{		
		if (DEF.Cash >= 30L) {
				
			m_UISearchCash.GetComponent<motion_button>().Play ();	
			if (m_UIPet [0].Is5Star || m_UIPet [1].Is5Star) {
				m_POP5Star.Play ();
				return;
			}
			
			DEF.UseCash (-30L);
			Refresh ();
			
			DEF.SAVE();
			DEF.SAVE_DEVICE();
		} else {
			m_POP.Open("alert_less_cash");
		}
		
		OnClick_CloseCashPOP ();
	}

	public void OnClick_CloseCashPOP ()
	{
		m_POPRefresh.OnClick_Close ();
	}

	public void BuyListRefresh ()
	{
		for (int i = 0; i < m_UIPet.Length; i++) {
			m_UIPet [i].RefeshInfo ();
		}

		m_UIGrid.Reposition ();
	}

	public void OnClick_Refresh_ConfirmPOP ()
	{
		// The cash button is visible only while the cooldown runs, as Update sets it, so the
		// 30-cash charge applies only to refreshes made during a cooldown.
		if (m_UISearchCash.gameObject.activeSelf) {
			DEF.UseCash (-30L);
		}
		Refresh ();	
		DEF.SAVE ();
		DEF.SAVE_DEVICE ();
		m_POP5Star.OnClick_Close ();
	}

	public void Init ()
	{
		m_POP = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop> ();
		m_POPJewel = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("pop_jewel").GetComponent<pop_jewel> ();
		m_PagePet = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_pet").GetComponent<page_pet> ();
		m_PageField = GameObject.Find ("UI Root").transform.Find ("screen_game").Find ("page_field").GetComponent<page_field> ();
		m_POPSkill = m_PagePet.transform.Find ("pop_pet_skill").GetComponent<pop_pet_skill> ();
		m_POPConfirm = m_PagePet.transform.Find ("pop_confirm").GetComponent<pop_confirm> ();

		// The template is cloned twice and then hidden, so only the clones appear in the grid;
		// each clone is parented beside it and its local scale reset to 1.
		m_UIPet = new scroll_item_pet_buy[2];
		scroll_item_pet_buy t_Data = transform.Find ("Grid").Find ("pet_list").GetComponent<scroll_item_pet_buy> ();

		for (int i = 0; i < m_UIPet.Length; i++) {
			m_UIPet [i] = (scroll_item_pet_buy)Instantiate (t_Data, t_Data.transform.position, Quaternion.identity);
			m_UIPet [i].transform.parent = t_Data.transform.parent;
			m_UIPet [i].transform.localScale = new Vector3(1, 1, 1);
			m_UIPet [i].gameObject.SetActive (true);
			m_UIPet [i].Init (i);
		}
		t_Data.gameObject.SetActive (false);


		m_POPRefresh = transform.Find ("pop_cash_reset").GetComponent<motion_pop>();
		m_POP5Star = transform.Find ("pop_5star").GetComponent<motion_pop>();

		

		m_UITime = transform.Find ("time").GetComponent<UILabel> ();
		m_UIGrid = transform.Find ("Grid").GetComponent<UIGrid> ();
		m_UISearchCash = transform.Find ("button_cash").GetComponent<UISprite> ();
		m_UISearch = transform.Find ("button").GetComponent<UISprite> ();
	}

	// Update is called once per frame
	void Update ()
	{
		if (DEF.gPetRefreshTime > 0) {
			// Deadline minus now, times 0.0000001, gives whole seconds left; Refresh sets the
			// deadline 600 × 10,000,000 ahead, so the countdown starts at 600.
			m_ResetTime = DEF.GetIngTimeFormat ((long)((DEF.gPetRefreshTime - DEF.GetSystemTime ()) * 0.0000001f));
			
			// A null format result is treated as expiry: the deadline is cleared and the free
			// button replaces the cash button.
			if (m_ResetTime == null) {
				DEF.gPetRefreshTime = 0;
				m_UITime.text = "-";
				m_UISearchCash.gameObject.SetActive(false);
				m_UISearch.gameObject.SetActive(true);
			} else {
				m_UITime.text = m_ResetTime;
				m_UISearchCash.gameObject.SetActive(true);
				m_UISearch.gameObject.SetActive(false);
			}
		} else {
			m_UITime.text = "-";
			m_UISearchCash.gameObject.SetActive(false);
			m_UISearch.gameObject.SetActive(true);
		}	
		
		// The back key is handled only while the shared alert popup is closed; the refresh and
		// 5-star popups consume the flag, the confirm and skill popups close but leave it set, and
		// with nothing open the flag is just cleared.
		if (DEF.gBACKKEY && !m_POP.gameObject.activeSelf) {
			if (m_POPRefresh.gameObject.activeSelf) {
				m_POPRefresh.OnClick_Close ();
				DEF.gBACKKEY = false;
			} else if (m_POP5Star.gameObject.activeSelf) {
				m_POP5Star.OnClick_Close ();
				DEF.gBACKKEY = false;
			} else if (m_POPConfirm.gameObject.activeSelf) {
				m_POPConfirm.OnClick_Close ();
			} else if (m_POPSkill.gameObject.activeSelf) {
				m_POPSkill.OnClick_Close ();
			} else {
				DEF.gBACKKEY = false;
			}
		}
	}

	void Refresh ()
	{
		m_RefreshCount++;

		// Kept as long so 600 × 10,000,000 = 6,000,000,000 does not overflow int.
		long t_offset = 600;

		DEF.gPetRefreshTime = DEF.GetSystemTime () + (t_offset * 10000000);
														
		DEF_Balancing_Pet.ResetPetBuyList ();
		for (int i = 0; i < m_UIPet.Length; i++) {
			m_UIPet [i].RefeshInfo ();
		}

		BuyListRefresh ();
	}

}

/*
 * Runs the pet page: a scroll list of nine pet items and five tabs, each showing one panel (pet
 * list, saved list, buy, stone buy, stone list) and closing the rest. Init must run first to look
 * up the UI by child name, clone the item template and initialise the popups. The counts on the
 * page come from DEF.gPetList: an Index of zero or more marks a filled slot, and State 0 or 1
 * separates active pets from saved ones. Tabs 4 and 5 need a nonzero manager level.
 */
using UnityEngine;

public class page_pet : MonoBehaviour
{
	UIScrollView m_UIScroll;
	UIGrid m_UIGrid;
	scroll_item_pet[] m_UIPet;

	RootUI m_UIRoot;

	pop m_POP;

	// POP.
	pop_pet_savelist m_POPSaveList;
	pop_pet_skill m_POPSkill;
	pop_pet_buy m_POPBuy;
	pop_pet_stone_buy m_POPBuyStone;
	pop_pet_stone_list m_POPListStone;

	UILabel m_UICount;
	UILabel m_UISaveCount;

	UIPanel m_UIOpen;
	UISprite m_UIFocus;

	UISprite m_UILockTap4;
	UISprite m_UILockTap5;

	motion_button m_UIFirstPetBuyButton;

	Vector3 m_TempVec;
	
	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// Refreshes the list and plays item entry effects. It starts tutorial step 3 when gEventIndex
	/// is 2 and gEvent is -1, and shows the tab 4 and 5 locks when manager level is 0. It then
	/// selects tab 1, which refreshes the list again.
	/// </summary>
	public void Open()
	{
		gameObject.SetActive (true);

		ListRefresh ();

		for(int i=0; i<m_UIPet.Length; i++)
			m_UIPet [i].MoveEffect ();

		if(DEF.gEventIndex == 2 && DEF.gEvent == -1)
		{
			m_UIRoot.Tutorial.Open (3);
		}

		if (DEF.gManagerLevel == 0)
		{
			m_UILockTap4.gameObject.SetActive (true);
			m_UILockTap5.gameObject.SetActive (true);
		}
		else
		{
			m_UILockTap4.gameObject.SetActive (false);
			m_UILockTap5.gameObject.SetActive (false);
		}

		OnClick_Tap1 ();			
	}

	public void Close()
	{
		gameObject.SetActive (false);
	}

	public void OpenSkillPOP(struct_save_pet nPet, bool nJustInfo)
	{
		m_POPSkill.Open (nPet, nJustInfo);
	}

	public void OpenSkillPOPFromBuy(struct_save_pet nPet)
	{
		m_POPSkill.Open (nPet, true);
	}

	public void CloseSkillPOP()
	{
		m_POPSkill.OnClick_Close ();
	}

	/// <summary>
	/// Resets the scroll, refreshes every item, then counts filled slots. For example, three State
	/// 0 pets, one State 1 pet and gPetMaxCount 10 give "3 / 10" and "1". Slots with a negative
	/// Index are skipped.
	/// </summary>
	public void ListRefresh()
	{
		m_UIScroll.ResetPosition ();

		ItemRefresh ();
		
		int nCount = 0;
		int nSaveCount = 0;

		for(int i=0;i<DEF.gPetList.Length;i++)
		{
			if (DEF.gPetList [i].Index >= 0 && DEF.gPetList [i].State == 0)
				nCount++;
			if (DEF.gPetList [i].Index >= 0 && DEF.gPetList [i].State == 1)
				nSaveCount++;
		}

		// The builder is cleared and reused rather than allocated on each refresh.
		m_TempStr.Remove (0, m_TempStr.Length);
		m_TempStr.Append (nCount.ToString ());
		m_TempStr.Append (" / ");
		m_TempStr.Append (DEF.gPetMaxCount.ToString ());

		m_UICount.text = m_TempStr.ToString ();
		m_UISaveCount.text = nSaveCount.ToString ();

		// 펫이 하나도 없으면
		m_UIOpen.gameObject.SetActive (true);
		// The first-buy panel stays shown only when no slot holds an active pet; a single active
		// pet hides it.
		for(int i=0;i<DEF.gPetList.Length;i++)
		{
			if(DEF.gPetList [i].Index >= 0 && DEF.gPetList [i].State == 0)
			{
				m_UIOpen.gameObject.SetActive (false);
				break;
			}
		}

		// Reposition runs last so the grid lays out the refreshed items.
		m_UIGrid.Reposition ();
	}

	public void SaveListRefresh()
	{
		m_POPSaveList.Refresh ();
	}

	public void ItemRefresh()
	{
		for(int i=0; i<m_UIPet.Length; i++)
			m_UIPet [i].RefreshInfo ();
	}

	public void OnClick_FirstOpenPetList()
	{
		m_UIFirstPetBuyButton.Play ();
		m_POPBuy.Open ();
	}

	/// <summary>
	/// Shows the pet scroll, closes every other panel, then refreshes the counts.
	/// </summary>
	public void OnClick_Tap1()
	{
		m_TempVec.Set (-266f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		m_POPSaveList.Close ();
		m_POPBuy.OnClick_Close ();
		m_UIScroll.gameObject.SetActive (true);

		m_POPBuyStone.Close ();
		m_POPListStone.Close ();

		ListRefresh ();
	}

	public void OnClick_Tap2()
	{
		m_TempVec.Set (-132f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		m_POPSaveList.Open ();
		m_POPBuy.OnClick_Close ();
		m_UIScroll.gameObject.SetActive (false);

		m_POPBuyStone.Close ();
		m_POPListStone.Close ();
	}

	public void OnClick_Tap3()
	{
		m_TempVec.Set (0f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		m_POPSaveList.Close ();
		m_POPBuy.Open ();
		m_UIScroll.gameObject.SetActive (false);

		m_POPBuyStone.Close ();
		m_POPListStone.Close ();
	}

	/// <summary>
	/// Without a manager the alert opens and the current tab, focus and panels stay as they were.
	/// </summary>
	public void OnClick_Tap4()
	{
		if (DEF.gManagerLevel == 0)
		{
			m_POP.Open ("alert_need_manager");
			return;
		}

		m_TempVec.Set (132f, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		m_POPSaveList.Close ();
		m_POPBuy.OnClick_Close ();
		m_UIScroll.gameObject.SetActive (false);

		m_POPBuyStone.Open ();
		m_POPListStone.Close ();
	}

	public void OnClick_Tap5()
	{
		if (DEF.gManagerLevel == 0)
		{
			m_POP.Open ("alert_need_manager");
			return;
		}

		m_TempVec.Set (266, 148f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		m_POPSaveList.Close ();
		m_POPBuy.OnClick_Close ();
		m_UIScroll.gameObject.SetActive (false);

		m_POPBuyStone.Close ();
		m_POPListStone.Open ();
	}

	public void Init()
	{
		m_UIRoot = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("RootUI").GetComponent<RootUI> ();

		m_POP = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop> ();

		m_UIScroll = transform.Find ("Scroll View").GetComponent<UIScrollView> ();
		m_UIGrid = m_UIScroll.transform.Find ("Grid").GetComponent<UIGrid>();

		// Nine clones of the template go under the Grid, each given its index; the template is
		// then hidden.
		m_UIPet = new scroll_item_pet[9];
		scroll_item_pet item = m_UIGrid.transform.Find ("item").GetComponent<scroll_item_pet> ();    
		for (int i = 0; i < m_UIPet.Length; i++) {
			m_UIPet[i] = (scroll_item_pet)Instantiate (item, item.transform.position, Quaternion.identity);
			m_UIPet[i].transform.parent = item.transform.parent;
			m_UIPet[i].transform.localScale = new Vector3(1f, 1f, 1f);	
			m_UIPet[i].gameObject.SetActive (true);
			m_UIPet[i].Init(i);
		}
		item.gameObject.SetActive (false);

		m_UIFocus = transform.Find ("focus").GetComponent<UISprite>();
		m_UICount = transform.Find ("count").GetComponent<UILabel>();
		m_UISaveCount = transform.Find ("save_count").GetComponent<UILabel>();

		m_POPSkill = transform.Find ("pop_pet_skill").GetComponent<pop_pet_skill> ();
		m_POPBuy = transform.Find ("pop_pet_buy").GetComponent<pop_pet_buy> ();
		m_POPBuy.Init ();
		m_POPBuyStone = transform.Find ("pop_pet_stone_buy").GetComponent<pop_pet_stone_buy> ();
		m_POPBuyStone.Init ();
		m_POPListStone = transform.Find ("pop_pet_stone_list").GetComponent<pop_pet_stone_list> ();
		m_POPListStone.Init ();
		m_UIOpen = transform.Find ("open").GetComponent<UIPanel> ();
		m_UIFirstPetBuyButton = transform.Find ("open").Find ("pop").Find ("button").GetComponent<motion_button> ();
		m_POPSaveList = transform.Find ("pop_pet_savelist").GetComponent<pop_pet_savelist> ();

		m_UILockTap4 = transform.Find ("tap_4").Find ("lock").GetComponent<UISprite> ();
		m_UILockTap5 = transform.Find ("tap_5").Find ("lock").GetComponent<UISprite> ();

		m_POPSkill.Init ();
		ListRefresh ();
	}

	/// <summary>
	/// Forwards to the stone-buy popup's own RefreshCheck.
	/// </summary>
	public void RefreshCheck()
	{
		m_POPBuyStone.RefreshCheck ();
	}
}

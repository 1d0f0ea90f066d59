/*
 * Drives the hero equipment page, which has four tabs: three scrolling weapon lists (sword,
 * necklace, defense) and a soul-stone popup. Init must run first. It looks up the UI by child
 * name, clones each list's template item into 95, 15 and 11 entries, then selects the sword tab.
 * Each tab handler stores its index in m_CheckBeforeTap and shows only its own scroll view. It
 * then swaps the tab icon sprites, moves the focus marker, refreshes its items, scrolls to the
 * hero's level for that weapon and recomputes the alert markers through Init_Tap. The auto-weapon
 * flag lives in DEF.gAutoWeapon and is mirrored by the on/off buttons, which CheckNew reads.
 */
using UnityEngine;

public class page_hero : MonoBehaviour
{
	/// <summary>
	/// Sword level cached from DEF.GetHeroWeaponPlus at the end of Init; RefreshSwordFocus passes
	/// it to every sword item when the sword tab opens.
	/// </summary>
	public static int gSword = 0;

	/// <summary>
	/// Defense level, cached the same way as gSword at the end of Init.
	/// </summary>
	public static int gDefense = 0;

	/// <summary>
	/// Index of the last tab opened (0 sword, 1 necklace, 2 defense, 3 soul stone); BeforeTap
	/// returns it and ReTap maps it back to a handler.
	/// </summary>
	int m_CheckBeforeTap = 0;

	Vector3 m_TempVec;
	
	/// <summary>
	/// List currently shown. Init_Tap never lights the alert marker of this list, and the
	/// soul-stone tab leaves the value unchanged.
	/// </summary>
	DEF.WEAPON m_FocusWeapon;
	UISprite m_UIFocus;
	RootUI m_UIRoot;
	public static bool gWeaponChange;
	public static bool gArmorChange;

	scroll_item_weapon[] m_UISword;
	scroll_item_weapon[] m_UINeckless;
	scroll_item_weapon[] m_UIDefense;

	UISprite[] m_TapTitle;

	UIScrollView m_UIScroll_1;
	UIScrollView m_UIScroll_2;
	UIScrollView m_UIScroll_3;

	pop_soul_stone m_POPStone;

	I2.Loc.Localize m_UINameLocalize;

	System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	SpriteRenderer m_Tap1New;
	SpriteRenderer m_Tap2New;
	SpriteRenderer m_Tap3New;

	GameObject m_POPYet;
	GameObject m_POPYetNacklace;
	motion_pop m_POPYetMotion;

	pop m_POP;

	motion_pop m_POPAuto;

	UISprite m_UIAutoOn;
	UISprite m_UIAutoOff;

	/// <summary>
	/// Activates the page, places it at a fixed local offset, refreshes every item and tab icon,
	/// and always lands on the sword tab whatever m_CheckBeforeTap holds.
	/// </summary>
	public void Open()
	{
		gameObject.SetActive (true);

		m_TempVec.Set (2000f, -252f, 0f);
		gameObject.transform.localPosition = m_TempVec;

		RefreshInfo ();
		OnClick_Tap_Sword ();
	}

	/// <summary>
	/// Forwards the reset notice to every item of all three lists; the arrays must already have
	/// been built by Init.
	/// </summary>
	public void AfterReset()
	{
		for(int i=0; i<m_UISword.Length; i++)
			m_UISword [i].AfterReset ();

		for(int i=0; i<m_UINeckless.Length; i++)
			m_UINeckless [i].AfterReset ();

		for(int i=0; i<m_UIDefense.Length; i++)
			m_UIDefense [i].AfterReset ();
	}

	/// <summary>
	/// Refreshes all items, sets the first three tab icons to their off sprites and recomputes the
	/// alert markers; the fourth icon is left as it was.
	/// </summary>
	public void RefreshInfo()
	{
		for(int i=0; i<m_UISword.Length; i++)
			m_UISword [i].RefreshInfo ();
		
		for(int i=0; i<m_UINeckless.Length; i++)
			m_UINeckless [i].RefreshInfo ();

		for(int i=0; i<m_UIDefense.Length; i++)
			m_UIDefense [i].RefreshInfo ();

		m_TapTitle [0].spriteName = "weapon_off_1";
		m_TapTitle [1].spriteName = "weapon_off_2";
		m_TapTitle [2].spriteName = "weapon_off_3";

		Init_Tap ();
	}

	public void RefreshSwordFocus(int nFocus)
	{
		for(int i=0; i<m_UISword.Length; i++)
			m_UISword [i].RefreshFocus (nFocus);
	}

	public void Close()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Hides the three alert markers, then shows the marker of each list other than the focused one
	/// if at least one of its items reports CheckNew; each scan stops at the first such item. The
	/// soul-stone tab has no marker.
	/// </summary>
	public void Init_Tap()
	{
		m_Tap1New.gameObject.SetActive (false);
		m_Tap2New.gameObject.SetActive (false);
		m_Tap3New.gameObject.SetActive (false);

		if (m_FocusWeapon != DEF.WEAPON.SWORD)
		{
			for (int i = 0; i < m_UISword.Length; i++)
			{
				if (m_UISword[i].CheckNew)
				{
					m_Tap1New.gameObject.SetActive(true);
					break;
				}
			}
		}

		if (m_FocusWeapon != DEF.WEAPON.NECKLESS)
		{
			for (int i = 0; i < m_UINeckless.Length; i++)
			{
				if (m_UINeckless[i].CheckNew)
				{
					m_Tap2New.gameObject.SetActive(true);
					break;
				}
			}
		}

		if (m_FocusWeapon != DEF.WEAPON.DEFENCE)
		{
			for (int i = 0; i < m_UIDefense.Length; i++)
			{
				if (m_UIDefense[i].CheckNew)
				{
					m_Tap3New.gameObject.SetActive(true);
					break;
				}
			}
		}
	}

	public int BeforeTap()
	{
		return m_CheckBeforeTap;
	}

	/// <summary>
	/// Any value other than 0, 1 or 2 opens the soul-stone tab, which its progress gate can still
	/// refuse.
	/// </summary>
	public void ReTap(int nTap)
	{
		if (nTap == 0)
			OnClick_Tap_Sword ();
		else if (nTap == 1)
			OnClick_Tap_Neckless ();
		else if (nTap == 2)
			OnClick_Tap_Defense ();
		else
			OnClick_Tap_SoulNecklace ();
	}

	public void OnClick_Tap_Sword()
	{
		m_CheckBeforeTap = 0;
		m_FocusWeapon = DEF.WEAPON.SWORD;

		m_UIScroll_1.gameObject.SetActive (true);
		m_UIScroll_2.gameObject.SetActive (false);
		m_UIScroll_3.gameObject.SetActive (false);

		// Closes the soul-stone popup, which only the fourth tab opens.
		m_POPStone.OnClick_Close ();

		m_TapTitle [0].spriteName = "weapon_on_1";
		m_TapTitle [1].spriteName = "weapon_off_2";
		m_TapTitle [2].spriteName = "weapon_off_3";
		m_TapTitle [3].spriteName = "weapon_off_4";

		// Fixed local position of the focus marker under this tab; the other tabs use x -88, 88
		// and 265.
		m_TempVec.Set (-265f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		for(int i=0; i<m_UISword.Length; i++)
		{
			m_UISword [i].MoveEffect ();
			m_UISword [i].RefreshInfo ();
		}

		// Offset is 128 units per weapon level, so level 5 gives 640. Negative results clamp to 0,
		// and any result of 93*128 or more becomes 11774 (93*128-130).
		int nStep = 128*DEF.GetHeroWeaponPlus (DEF.WEAPON.SWORD);

		if (nStep < 0)
			nStep = 0;

		if (nStep >= (93*128))
			nStep = (93 * 128) - 130;

		m_TempVec.Set (0f, (float)nStep, 0f);
		// ResetPosition first so MoveRelative is measured from the reset position rather than from
		// the previous scroll position.
		m_UIScroll_1.ResetPosition ();
		m_UIScroll_1.MoveRelative (m_TempVec);

		// Highlights the sword matching the cached gSword level.
		RefreshSwordFocus (gSword);

		Init_Tap ();
	}

	public void OnClick_Tap_Neckless()
	{
		m_CheckBeforeTap = 1;
		m_FocusWeapon = DEF.WEAPON.NECKLESS;

		m_UIScroll_1.gameObject.SetActive (false);
		m_UIScroll_2.gameObject.SetActive (true);
		m_UIScroll_3.gameObject.SetActive (false);

		m_POPStone.OnClick_Close ();

		m_TapTitle [0].spriteName = "weapon_off_1";
		m_TapTitle [1].spriteName = "weapon_on_2";
		m_TapTitle [2].spriteName = "weapon_off_3";
		m_TapTitle [3].spriteName = "weapon_off_4";

		m_TempVec.Set (-88f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		for(int i=0; i<m_UINeckless.Length; i++)
		{
			m_UINeckless [i].MoveEffect ();
			m_UINeckless [i].RefreshInfo ();
		}

		// Same scaling with a 13-row cap. Level 20 gives 2560, which is at least 1664, so the
		// offset becomes 1534.
		int nStep = 128*DEF.GetHeroWeaponPlus (DEF.WEAPON.NECKLESS);

		if (nStep < 0)
			nStep = 0;

		if (nStep >= (13*128))
			nStep = (13 * 128) - 130;

		m_TempVec.Set (0f, (float)nStep, 0f);
		m_UIScroll_2.ResetPosition ();
		m_UIScroll_2.MoveRelative (m_TempVec);

		Init_Tap ();

	}

	public void OnClick_Tap_Defense()
	{
		// 바바리안 클리어 전이면서 자동무기 해제가 아닐때는 걍...
		if(DEF.gEventIndex < 4 || (DEF.gEventIndex == 4 && DEF.gEvent == -1))
		{
			// The tab is refused while gEventIndex is below 4, or exactly 4 with gEvent at -1, and
			// gResetCount is 0. In that case the not-yet popup and its motion are shown and no tab
			// state changes. For example, gEventIndex 4, gEvent -1 and gResetCount 1 passes.
			if(DEF.gResetCount == 0)
			{
				m_POPYet.gameObject.SetActive (true);
				m_POPYetMotion.gameObject.SetActive (true);
				return;
			}
		}

		m_CheckBeforeTap = 2;
		m_FocusWeapon = DEF.WEAPON.DEFENCE;

		m_UIScroll_1.gameObject.SetActive (false);
		m_UIScroll_2.gameObject.SetActive (false);
		m_UIScroll_3.gameObject.SetActive (true);

		m_POPStone.OnClick_Close ();

		m_TapTitle [0].spriteName = "weapon_off_1";
		m_TapTitle [1].spriteName = "weapon_off_2";
		m_TapTitle [2].spriteName = "weapon_on_3";
		m_TapTitle [3].spriteName = "weapon_off_4";

		m_TempVec.Set (88f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		for(int i=0; i<m_UIDefense.Length; i++)
		{
			m_UIDefense [i].MoveEffect ();
			m_UIDefense [i].RefreshInfo ();
		}

		int nStep = 128*DEF.GetHeroWeaponPlus (DEF.WEAPON.DEFENCE);

		if (nStep < 0)
			nStep = 0;

		// Nine-row cap: any offset of 1152 or more becomes 1022.
		if (nStep >= (9*128))
			nStep = (9 * 128) - 130;

		m_TempVec.Set (0f, (float)nStep, 0f);
		m_UIScroll_3.ResetPosition ();
		m_UIScroll_3.MoveRelative (m_TempVec);

		Init_Tap ();
	}

	/// <summary>
	/// Dismisses the not-yet popup opened by the defense and soul-stone gates.
	/// </summary>
	public void OnClick_Close_YetPOP()
	{
		m_POPYet.gameObject.SetActive (false);
		m_POPYetMotion.OnClick_Close ();
	}

	/// <summary>
	/// Uses the same progress gate as the defense tab. It hides all three scroll views, opens the
	/// soul-stone popup and leaves m_FocusWeapon untouched. Init_Tap therefore keeps suppressing
	/// the marker of the weapon tab opened last.
	/// </summary>
	public void OnClick_Tap_SoulNecklace()
	{
		// 바바리안 클리어 전이면서 자동무기 해제가 아닐때는 걍...
		if(DEF.gEventIndex < 4 || (DEF.gEventIndex == 4 && DEF.gEvent == -1))
		{
			if(DEF.gResetCount == 0)
			{
				m_POPYet.gameObject.SetActive (true);
				m_POPYetMotion.gameObject.SetActive (true);
				return;
			}
		}

		m_CheckBeforeTap = 3;

		m_UIScroll_1.gameObject.SetActive (false);
		m_UIScroll_2.gameObject.SetActive (false);
		m_UIScroll_3.gameObject.SetActive (false);

		m_POPStone.OnClick_Open ();

		m_TapTitle [0].spriteName = "weapon_off_1";
		m_TapTitle [1].spriteName = "weapon_off_2";
		m_TapTitle [2].spriteName = "weapon_off_3";
		m_TapTitle [3].spriteName = "weapon_on_4";

		m_TempVec.Set (265f, 156f, 0f);
		m_UIFocus.transform.localPosition = m_TempVec;

		Init_Tap ();
	}

	// 자동
	public void OnClick_AutoOn()
	{
		// Pressing the visible on button turns auto weapon off at once (gAutoWeapon 0) and swaps
		// to the off button, with no confirmation.
		DEF.gAutoWeapon = 0;
		m_UIAutoOn.gameObject.SetActive (false);
		m_UIAutoOff.gameObject.SetActive (true);
	}

	public void OnClick_AutoOK()
	{
		// Confirmation accepted: stores 1, shows the on button and closes the confirmation popup.
		DEF.gAutoWeapon = 1;
		m_UIAutoOn.gameObject.SetActive (true);
		m_UIAutoOff.gameObject.SetActive (false);
		m_POPAuto.OnClick_Close ();
	}

	public void OnClick_AutoCancel()
	{		
		m_POPAuto.OnClick_Close ();
	}
	
	/// <summary>
	/// Turning auto on needs a nonzero manager level; otherwise the alert popup opens. With a
	/// manager, this only plays the confirmation popup, and OnClick_AutoOK applies the change.
	/// </summary>
	public void OnClick_AutoOff()
	{
		if (DEF.gManagerLevel == 0)
		{
			m_POP.Open ("alert_need_manager");
			return;
		}

		m_POPAuto.Play ();
	}

	public void Init()
	{
		gameObject.SetActive (true);

		// Lookups go by fixed object names; a missing name leaves GameObject.Find or Find
		// returning null, and the chained call then fails with a null reference.
		m_UIRoot = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("RootUI").GetComponent<RootUI> ();

		m_POP = GameObject.Find ("UI Root").transform.Find ("Camera").Find ("pop").GetComponent<pop> ();

		m_TapTitle = new UISprite[4];
		m_TapTitle [0] = transform.Find ("tap_1").Find ("icon").GetComponent<UISprite>();
		m_TapTitle [1] = transform.Find ("tap_2").Find ("icon").GetComponent<UISprite>();
		m_TapTitle [2] = transform.Find ("tap_3").Find ("icon").GetComponent<UISprite>();
		m_TapTitle [3] = transform.Find ("tap_4").Find ("icon").GetComponent<UISprite>();

		m_Tap1New = transform.Find ("tap_1").Find ("alert").GetComponent<SpriteRenderer>();
		m_Tap2New = transform.Find ("tap_2").Find ("alert").GetComponent<SpriteRenderer>();
		m_Tap3New = transform.Find ("tap_3").Find ("alert").GetComponent<SpriteRenderer>();

		m_UIFocus = transform.Find ("focus").GetComponent<UISprite>();

		m_POPYet = transform.Find ("pop_yet").gameObject;
		m_POPYetMotion = m_POPYet.transform.Find ("pop").GetComponent<motion_pop> ();

		m_POPYetNacklace = transform.Find ("pop_neckless_yet").gameObject;
		
		m_UIScroll_1 = transform.Find ("scroll_1").GetComponent<UIScrollView> ();
		// Clones the template item 95 times under the same Grid parent, resets local scale to 1
		// and gives each clone its index. The template is hidden afterwards, so only clones show.
		m_UISword = new scroll_item_weapon[95];
		scroll_item_weapon item_1 = m_UIScroll_1.transform.Find ("Grid").Find ("item").GetComponent<scroll_item_weapon> ();
		for (int i = 0; i < m_UISword.Length; i++) 
		{
			m_UISword[i] = (scroll_item_weapon)Instantiate (item_1, item_1.transform.position, Quaternion.identity);
			m_UISword[i].transform.parent = item_1.transform.parent;
			m_UISword[i].transform.localScale = new Vector3(1f, 1f, 1f);	
			m_UISword[i].gameObject.SetActive (true);
			m_UISword[i].Init(i, DEF.WEAPON.SWORD);
		}
		item_1.gameObject.SetActive (false);

		m_UIScroll_2 = transform.Find ("scroll_2").GetComponent<UIScrollView> ();
		m_UINeckless = new scroll_item_weapon[15];
		scroll_item_weapon item_2 = m_UIScroll_2.transform.Find ("Grid").Find ("item").GetComponent<scroll_item_weapon> ();
		for (int i = 0; i < m_UINeckless.Length; i++) 
		{
			m_UINeckless[i] = (scroll_item_weapon)Instantiate (item_2, item_2.transform.position, Quaternion.identity);
			m_UINeckless[i].transform.parent = item_2.transform.parent;
			m_UINeckless[i].transform.localScale = new Vector3(1f, 1f, 1f);	
			m_UINeckless[i].gameObject.SetActive (true);
			m_UINeckless[i].Init(i, DEF.WEAPON.NECKLESS);
		}
		item_2.gameObject.SetActive (false);

		m_UIScroll_3 = transform.Find ("scroll_3").GetComponent<UIScrollView> ();
		m_UIDefense = new scroll_item_weapon[11];
		scroll_item_weapon item_3 = m_UIScroll_3.transform.Find ("Grid").Find ("item").GetComponent<scroll_item_weapon> ();
		for (int i = 0; i < m_UIDefense.Length; i++) 
		{
			m_UIDefense[i] = (scroll_item_weapon)Instantiate (item_3, item_3.transform.position, Quaternion.identity);
			m_UIDefense[i].transform.parent = item_3.transform.parent;
			m_UIDefense[i].transform.localScale = new Vector3(1f, 1f, 1f);	
			m_UIDefense[i].gameObject.SetActive (true);
			m_UIDefense[i].Init(i, DEF.WEAPON.DEFENCE);
		}
		item_3.gameObject.SetActive (false);

		// All three scroll views are active at this point; the sword tab selected below hides the
		// other two.
		m_UIScroll_1.gameObject.SetActive (true);
		m_UIScroll_2.gameObject.SetActive (true);
		m_UIScroll_3.gameObject.SetActive (true);

		m_POPStone = transform.Find ("pop_soul_stone").GetComponent<pop_soul_stone> ();
		m_POPStone.Init ();

		m_POPAuto = transform.Find ("pop_auto").GetComponent<motion_pop> ();
		m_UIAutoOn = transform.Find ("list_auto").Find ("button_on").GetComponent<UISprite> ();
		m_UIAutoOff = transform.Find ("list_auto").Find ("button_off").GetComponent<UISprite> ();

		// The page ends inactive after Init; Open activates it again.
		gameObject.SetActive (false);

		OnClick_Tap_Sword ();

		// Buttons mirror the stored flag: 0 shows the off button, any other value shows the on
		// button.
		if(DEF.gAutoWeapon == 0)
		{
			m_UIAutoOn.gameObject.SetActive (false);
			m_UIAutoOff.gameObject.SetActive (true);
		}
		else
		{
			m_UIAutoOn.gameObject.SetActive (true);
			m_UIAutoOff.gameObject.SetActive (false);
		}

		gSword = DEF.GetHeroWeaponPlus (DEF.WEAPON.SWORD);
		gDefense = DEF.GetHeroWeaponPlus (DEF.WEAPON.DEFENCE);
	}

	/// <summary>
	/// Scans sword, then necklace, then defense, stopping at the first hit. When auto is off (the
	/// on button is hidden), any CheckNew item counts. When auto is on, the item's OnClick_CheckNew
	/// result decides, and scanning continues past items that return false.
	/// </summary>
	public bool CheckNew()
	{
		bool bCheck = false;

		for (int i = 0; i < m_UISword.Length; i++)
		{
			if (m_UISword [i].CheckNew)
			{
				if (!m_UIAutoOn.gameObject.activeSelf)
				{
					bCheck = true;
					break;
				}
				else
				{
					if (m_UISword[i].OnClick_CheckNew())
					{
						bCheck = true;
						break;
					}
				}			
			}
		}

		if (!bCheck)
		{
			for (int i = 0; i < m_UINeckless.Length; i++)
			{
				if (m_UINeckless [i].CheckNew)
				{
					if (!m_UIAutoOn.gameObject.activeSelf)
					{
						bCheck = true;
						break;
					}
					else
					{
						if (m_UINeckless[i].OnClick_CheckNew())
						{
							bCheck = true;
							break;
						}
					}	
				}
			}

			if (!bCheck)
			{
				for (int i = 0; i < m_UIDefense.Length; i++)
				{
					if (m_UIDefense [i].CheckNew)
					{
						if (!m_UIAutoOn.gameObject.activeSelf)
						{
							bCheck = true;
							break;
						}
						else
						{
							if (m_UIDefense[i].OnClick_CheckNew())
							{
								bCheck = true;
								break;
							}
						}	
					}
				}
			}
		}

		return bCheck;
	}

	// 뒤로가기 처리
	private void FixedUpdate()
	{
		// Consumes a pending back-key press by hiding each of the three popups that is active; the
		// flag is cleared only if at least one was open, otherwise it stays set.
		if (DEF.gBACKKEY)
		{
			if (m_POPYet.gameObject.activeSelf)
			{
				m_POPYet.gameObject.SetActive (false);
				DEF.gBACKKEY = false;
			}

			if (m_POPYetNacklace.gameObject.activeSelf)
			{
				m_POPYetNacklace.gameObject.SetActive (false);
				DEF.gBACKKEY = false;
			}

			if (m_POPAuto.gameObject.activeSelf)
			{
				m_POPAuto.gameObject.SetActive (false);
				DEF.gBACKKEY = false;
			}
		}
	}
}

/*
 * Runs the grade-up screen for one weapon card, found by kind and index in DEF.SoulWeaponList.
 * Refresh reads the card and fills a 100-slot list with cards that qualify as material. Until the
 * card is ready, it shows tip 1 and the inactive button. The player selects a material with one
 * click on a slot and places it with a second click on the same slot, which flags it through
 * ReadyLevelUP. OnClick_UP then passes the negated cost to DEF.UseCash, deletes the material,
 * opens the result popup, saves and closes. Init must run before Open, and Close clears any placed
 * material before refreshing the list popup.
 */
using UnityEngine;
using System.Text;

public class pop_soul_gradeup : MonoBehaviour 
{
	public	pop_soul_weapon_result m_POPResult;
	
	private pop_soul_list	m_POPList;

	private DEF.SoulWeapon m_Weapon;
	private int 			m_ListIndex;
	
	private int				m_Plus;
	private int				m_Level;
	private int				m_Grade;
	private int				m_LevelMax;
	
	/// <summary>
	/// Holds the slot index of the current selection, or -1 for none. Scroll slot i always stands
	/// for list entry i.
	/// </summary>
	private	int				m_SelectedIcon;
	/// <summary>
	/// Holds the list index of the material card flagged through ReadyLevelUP. It is meaningful
	/// only while m_UIIconUsed is active.
	/// </summary>
	private	int				m_UsedIcon;
	
	private	bool			m_GradeReady;
	
	private int				m_CashNeedCount;
	
	private UILabel			m_UIBase;
	private UILabel			m_UIBaseNeed;
	
	private UISprite		m_UIIcon;
	private UILabel			m_UIPlus;
	private UILabel			m_UILevel;
	private UILabel			m_UIName;
	
	private UISprite		m_UIIconNext;
	private UISprite		m_UIIconUsed;
	
	private UILabel			m_UIPlusUsed;
	private UILabel			m_UILevelUsed;
	
	private	UISprite		m_UITipButton1;
	private	UISprite		m_UITipButton2;
	private	UISprite		m_UITipButton3;
	private UILabel			m_UITip1;
	private UILabel			m_UITip2;
	private UILabel			m_UITip3;
	
	private UISprite		m_UIButtonYet;
	private UISprite		m_UIButtonReady;

	private UIScrollView	m_UIScroll;
	private UIGrid			m_UIGrid;
	
	private scroll_item_soulweapon_gradeup[] m_UIScrollIcon = new scroll_item_soulweapon_gradeup[100];
	
	private StringBuilder	m_TempStr	= new StringBuilder();
	
	private Vector3 m_TempVec = new Vector3();

	public void Open(DEF.SoulWeapon nWeapon,int nListIndex)
	{
		gameObject.SetActive(true);
		
		m_Weapon		= nWeapon;
		m_ListIndex		= nListIndex;
		
		Refresh();
	}
	
	public void Refresh()
	{
		m_UIIconUsed.gameObject.SetActive(false);
		
		m_Plus		= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Plus;
		m_Level		= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Level;
		m_Grade		= DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Grade;
		
		// This card-specific level cap is used both to decide readiness and to filter material
		// cards.
		m_LevelMax	= DEF_Balancing_SoulMode.CardLevelMax(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
		
		RefreshItem();
		
		// A negative index always clears the selection and highlight.
		RefreshSelectedItem(-1);
		
		m_UIGrid.Reposition();
		m_UIScroll.ResetPosition();
		
		m_UIIcon.spriteName		= DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon,m_Grade);
				
		m_UIPlus.text			= DEF_Balancing_SoulMode.PlusString(m_Plus);
		m_UILevel.text			= DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
		
		m_UIName.text			= DEF_Balancing_SoulMode.WeaponName(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon,m_Grade);
		
		// Shows a preview of the same weapon at the next grade.
		m_UIIconNext.spriteName	= DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon,m_Grade+1);
		
		m_CashNeedCount			= DEF_Balancing_SoulMode.CardGradeUPCash(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
		
		m_UIBaseNeed.text		= m_CashNeedCount.ToString();
		m_UIBase.text			= DEF.gSoulItemBase.ToString();		

		// The card is ready only when Plus is at least 10 and Level is at its cap. For example,
		// Plus 10 with Level one below the cap still shows tip 1 and the inactive button.
		if(m_Plus < 10 || m_Level < m_LevelMax)
		{
			m_UIButtonYet.gameObject.SetActive(true);
			m_UIButtonReady.gameObject.SetActive(false);
	
			OnClick_Tip1();
			
			m_GradeReady	= false;
		}
		else
		{
			m_GradeReady	= true;
			
			m_UIButtonYet.gameObject.SetActive(false);
			m_UIButtonReady.gameObject.SetActive(true);
			
			OnClick_Tip2();
		}
	}
	
	public void RefreshItem()
	{
		for (int i = 0; i < m_UIScrollIcon.Length; i++)
		{
			// A card is offered as material only if it is another card of the same grade that is
			// itself at Plus 10 or more and at the level cap. It must also not be deleted, locked,
			// already placed or focused. Only the first 100 list entries can appear.
			if(i != m_ListIndex && i < DEF.SoulWeaponList(m_Weapon).Count && DEF.SoulWeaponList(m_Weapon)[i].Grade == m_Grade && DEF.SoulWeaponList(m_Weapon)[i].Plus >= 10 && DEF.SoulWeaponList(m_Weapon)[i].Level >= m_LevelMax && !DEF.SoulWeaponList(m_Weapon)[i].IsDelete && !DEF.SoulWeaponList(m_Weapon)[i].IsLock && !DEF.SoulWeaponList(m_Weapon)[i].IsReadyLevelUP && !DEF.SoulWeaponList(m_Weapon)[i].IsFocus)
			{
				m_UIScrollIcon[i].Refresh(m_Weapon,i);
			}
			else
			{
				m_UIScrollIcon[i].RefreshEmpty();
			}
		}
		
		m_UIGrid.Reposition();
	}

	public void Close()
	{
		OnClick_UndoCard();
		
		gameObject.SetActive(false);
		
		m_POPList.RefreshSelf();
	}

	public bool RefreshSelectedItem(int nIndex)
	{
		// A new index, or any negative one, only moves the highlight and returns false. Clicking
		// the already selected slot again returns true and, when the card is ready, places that
		// card as material.
		if(m_SelectedIcon != nIndex || nIndex < 0)
		{
			m_SelectedIcon	= nIndex;
			
			for(int i=0;i<m_UIScrollIcon.Length;i++)
			{
				m_UIScrollIcon[i].RefreshSelected(m_SelectedIcon);
			}
	
			m_UIGrid.Reposition();
			
			return false;
		}
		else
		{
			if(m_GradeReady)
			{
				// Only one material is flagged at a time, so the previous one is released before
				// the new one is flagged.
				if(m_UIIconUsed.gameObject.activeSelf)
				{
					DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].ReadyOff();
				}
				
				m_UsedIcon	= m_SelectedIcon;
				
				DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].ReadyLevelUP();
				
				// Rebuilding the list drops the newly flagged card, because placed cards are
				// filtered out.
				RefreshItem();
				
				m_UIIconUsed.gameObject.SetActive(true);
				
				int		nPlus	= DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Plus;
				
				int		nLevel	= DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Level;
				
				int		nGrade	= DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Grade;
				
				m_UIIconUsed.spriteName		= DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Weapon,nGrade);
				
				m_UIPlusUsed.text			= DEF_Balancing_SoulMode.PlusString(nPlus);
				m_UILevelUsed.text			= DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Weapon)[m_UsedIcon]);
	
				OnClick_Tip3();
				
				m_UIButtonYet.gameObject.SetActive(false);
				m_UIButtonReady.gameObject.SetActive(true);
			}

			return true;
		}
	}

	public void OnClick_UndoCard()
	{
		// Does nothing unless a material is placed. Resetting the selection to -1 makes the next
		// click on a slot select rather than place.
		if(m_UIIconUsed.gameObject.activeSelf)
		{
			m_UIIconUsed.gameObject.SetActive(false);
			
			DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].ReadyOff();
			
			m_SelectedIcon	= -1;
			RefreshItem();
			
			m_UIButtonYet.gameObject.SetActive(true);
			m_UIButtonReady.gameObject.SetActive(false);
	
			OnClick_Tip2();
		}
	}

	public void OnClick_Tip1()
	{
		ShowTip(1);
	}
	
	public void OnClick_Tip2()
	{
		ShowTip(2);
	}
	
	public void OnClick_Tip3()
	{
		ShowTip(3);
	}

	// One tip at a time: 1 what the card still lacks, 2 pick a material card, 3 ready to grade up.
	private void ShowTip(int nTip)
	{
		m_UITip1.gameObject.SetActive(nTip == 1);
		m_UITip2.gameObject.SetActive(nTip == 2);
		m_UITip3.gameObject.SetActive(nTip == 3);
		// The active tip's button is drawn full white and the other two in grey.
		m_UITipButton1.color = nTip == 1 ? UG.COLOR(255, 255, 255) : UG.COLOR(158, 158, 158);
		m_UITipButton2.color = nTip == 2 ? UG.COLOR(255, 255, 255) : UG.COLOR(158, 158, 158);
		m_UITipButton3.color = nTip == 3 ? UG.COLOR(255, 255, 255) : UG.COLOR(158, 158, 158);
	}
	
	public void OnClick_UP()
	{
		// Needs a placed material and enough cash; otherwise the click does nothing.
		if(m_UIIconUsed.gameObject.activeSelf && DEF.Cash >= m_CashNeedCount)
		{
			DEF.UseCash(- m_CashNeedCount);
			
			// The material is deleted before the undo, so the undo only clears its flag and hides
			// the used icon, and the later Close finds nothing left to undo.
			DEF.SoulWeaponList(m_Weapon)[m_UsedIcon].Delete();
			
			OnClick_UndoCard();
			
			// The result popup receives the target card's kind and index along with the GRADE
			// result.
			m_POPResult.Open(m_Weapon,m_ListIndex,pop_soul_weapon_result.RESULT.GRADE,1);

			DEF.SAVE ();
			
			Close();
		}
	}
	
	public void Init(pop_soul_list	nPOPList)
	{
		m_POPList = nPOPList;

		m_UIIcon				= transform.Find("pop").Find("icon").GetComponent<UISprite>();
		m_UIPlus				= m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
		m_UILevel				= m_UIIcon.transform.Find("level").GetComponent<UILabel>();
		
		m_UIName				= transform.Find("pop").Find("name").GetComponent<UILabel>();
		
		m_UIIconNext			= transform.Find("pop").Find("icon_next").GetComponent<UISprite>();
		m_UIIconUsed			= transform.Find("pop").Find("icon_used").GetComponent<UISprite>();
		m_UIPlusUsed			= m_UIIconUsed.transform.Find("plus").GetComponent<UILabel>();
		m_UILevelUsed			= m_UIIconUsed.transform.Find("level").GetComponent<UILabel>();
		
		m_UITipButton1			= transform.Find("pop").Find("info").Find("button_tip1").GetComponent<UISprite>();
		m_UITipButton2			= transform.Find("pop").Find("info").Find("button_tip2").GetComponent<UISprite>();
		m_UITipButton3			= transform.Find("pop").Find("info").Find("button_tip3").GetComponent<UISprite>();
		
		m_UITip1				= transform.Find("pop").Find("info").Find("tip1").GetComponent<UILabel>();
		m_UITip2				= transform.Find("pop").Find("info").Find("tip2").GetComponent<UILabel>();
		m_UITip3				= transform.Find("pop").Find("info").Find("tip3").GetComponent<UILabel>();
		
		m_UIButtonYet			= transform.Find("pop").Find("button_yet").GetComponent<UISprite>();
		m_UIButtonReady			= transform.Find("pop").Find("button_up").GetComponent<UISprite>();
		
		m_UIBase				= transform.Find("pop").Find("base").GetComponent<UILabel>();
		m_UIBaseNeed			= transform.Find("pop").Find("button_up").Find("base").GetComponent<UILabel>();
		
		m_UIScroll				= transform.Find("pop").Find("list").Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid				= m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		
		scroll_item_soulweapon_gradeup	tIcon	= m_UIGrid.transform.Find("icon").GetComponent<scroll_item_soulweapon_gradeup>();
		
		// Each clone gets its slot index, which matches the list index that RefreshItem uses, and
		// its scale is reset after reparenting. The template is hidden afterwards.
		for(int i=0;i<m_UIScrollIcon.Length;i++)
		{
			m_UIScrollIcon[i]	= Instantiate(tIcon,tIcon.transform.position,Quaternion.identity) as scroll_item_soulweapon_gradeup;
			m_UIScrollIcon[i].transform.parent	= tIcon.transform.parent;
			
			m_TempVec.Set(1.0f,1.0f,1.0f);
			m_UIScrollIcon[i].transform.localScale	= m_TempVec;
			
			m_UIScrollIcon[i].gameObject.SetActive(true);
			
			m_UIScrollIcon[i].Init(i,this);
		}
		
		tIcon.gameObject.SetActive(false);
	}
}

/*
 * Runs the accessory screen, which has two modes that share the same fourteen icons and one scroll
 * list: a normal mode that shows the equipped set for the chosen list slot, and a make mode where
 * five picked accessories are used up to produce one new one. Init must run first, because it
 * clones every icon, lock, slot frame and list row from hidden templates and caches all widget
 * references. Open and Close switch the page and the mode, and each button handler changes the
 * data held in DEF, then calls Refresh or AlignItem to redraw. Update runs each frame: it mirrors
 * the currencies, works out the make button state and the empty marker, and handles the back key.
 */
using UnityEngine;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using ScottGarland;

public class page_accesory : MonoBehaviour
{//펫장착품

	#region CONSTANT
	/// <summary>
	/// The order of the values matters: AlignItem uses (int) of a value to pick the matching button
	/// in m_BTSort, so ALL lights "array_1" and MONGOLD lights "array_9".
	/// </summary>
	public enum ALIGN {ALL = 0, PETTATT, PETTCRT, HEROATT, HEROCRT, EMBLE, SELLGOLD, MONJEWEL, MONGOLD};
	/// <summary>
	/// Sets the number of icon, lock and slot frames cloned in Init; laid out seven per row, this
	/// gives two rows.
	/// </summary>
	public const int SHOW_COUNT = 14;
	#endregion

	#region VARIABLE
	/// <summary>
	/// Set only by Update, and OnClick_Make will not run until it is true, so a make can only
	/// happen after at least one frame in which all five picks were set.
	/// </summary>
	static public bool			gMakeListFull;
	static public bool			gMakeMode;
	/// <summary>
	/// Holds the five picks for make mode as indices into the accessory list, with -1 marking an
	/// empty pick; OnClick_MakeMode sets all five to -1.
	/// </summary>
	static public int[]			gMakeList = new int[5];
	/// <summary>
	/// Has one flag per accessory list entry, set by AddNew for whatever a gatcha or a make
	/// produces; Init, Open and OnClick_MakeMode clear every flag.
	/// </summary>
	static public bool[]		gNew = new bool[DEF.gAccesory.Length];
	/// <summary>
	/// Holds the index that AccesoryInfoTextMake uses; any negative value makes that method return
	/// its input unchanged.
	/// </summary>
	static public int			gInfoAccesory = -1;
	
	/// <summary>
	/// Counts gatcha pulls and makes since the last Open, which resets it to zero.
	/// </summary>
	private int					m_ChangeAccesory;
	/// <summary>
	/// Blocks repeat taps on the slot upgrade button until the delayed open in OpenSlotUpgrade has
	/// run.
	/// </summary>
	private bool				m_TouchSlotUpgrade;

	private ALIGN				m_Align;
	private Vector3				m_TempVec;
	private StringBuilder		m_TempStr = new StringBuilder();

	private icon_accesory[]		m_UIAccesory;
	private UISprite[]			m_UILock;
	private UISprite[]			m_UISlot;
	private scroll_item_accesory[]	m_UIItem;
	private UIScrollView		m_UIScroll;
	private UIGrid				m_UIGrid;
	private pop					m_POP;
	private page_field			m_PageField;
	private page_upgrade		m_PageUpgrade;
	private pop_accesory_gatcha	m_POPGatcha;
	private pop_accesory_off	m_POPOff;
	private pop_accesory_open_slot	m_POPOpen;
	private pop_accesory_slot	m_POPSlot;
	private UISprite			m_UIButtonMake;
	private UILabel				m_UIButtonMakeTitle;
	private UILabel				m_UIButtonMakeTitleLess;
	private UILabel				m_UIButtonMakeCash;
	private UILabel				m_UIButtonMakeSoul;
	private UILabel				m_UICash;
	private UILabel				m_UIEmble;
	private UILabel				m_UISoul;
	private UILabel				m_UISlotState;
	private UILabel				m_UICount;
	private UISprite			m_UIEmpty;
	private UISprite			m_UISort;
	private UISprite[]			m_BTSort = new UISprite[9];
	private UISprite[]			m_UISlotFocus;
	private UISprite			m_UISlotLock;

	static public ALIGN			gAlign;

	private int					m_OpenTimer;

	/// <summary>
	/// These start at -1 so that the first Update always writes all three labels.
	/// </summary>
	private long				m_ShowCash = -1;
	private BigInteger			m_ShowEmble = -1;
	private long				m_ShowSoul = -1;
	#endregion

	#region GIVE_INFO
	/// <summary>
	/// Leaves make mode without moving the icons back, so it relies on the icons already sitting in
	/// the normal layout from Init or from Close.
	/// </summary>
	public void Open()
	{
		gMakeMode = false;
		gameObject.SetActive(true);
		m_UIScroll.ResetPosition();
		Refresh();
		
		m_OpenTimer = 1;
		
		m_TempVec.Set(0, 0, 0);
		m_UISort.transform.localPosition = m_TempVec;
		for(int i = 0; i < gNew.Length; i ++)
		{
			gNew[i] = false;
		}

		m_ChangeAccesory = 0;
	}

	/// <summary>
	/// A first Close only leaves make mode and restores the normal seven-per-row layout; only a
	/// Close made outside make mode refreshes the upgrade page and hides this page.
	/// </summary>
	public void Close()
	{
		if(gMakeMode)
		{
			gMakeMode = false;
			for(int i = 0; i < m_UIAccesory.Length; i ++)
			{
				// Uses the same layout as Init, for example i = 8 gives x = -200 and y = 250
				// (second row, second column).
				m_TempVec.Set(-300 + i % 7 * 100 , 350 - i / 7 * 100, 0);
				m_UIAccesory[i].transform.localPosition = m_TempVec;
			}
			m_UIButtonMake.gameObject.SetActive(false);
			m_UIScroll.ResetPosition();
			Refresh();
			
			m_TempVec.Set(0, 0, 0);
			m_UISort.transform.localPosition = m_TempVec;
		}
		else
		{
			m_PageUpgrade.RefreshAccesory();
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Close has already run, so gMakeMode is false here in both cases; the jewel info is refreshed
	/// after every tap.
	/// </summary>
	public void OnClick_Close()
	{
		Close();

		if(gMakeMode == false)
		{
			if(m_ChangeAccesory > 0)
			{
			}
			DEF.RefreshJewelBuyInfo();
		}
	}

	/// <summary>
	/// Every lock overlay is hidden first, so in make mode all of them stay hidden, and in normal
	/// mode only those from DEF.getAccesorySetMax upward are shown again.
	/// </summary>
	public void Refresh()
	{
		for(int i = 0; i < m_UILock.Length; i ++)
		{
			m_UILock[i].gameObject.SetActive(false);
		}

		int		nIndex = 0;
		if(gMakeMode)
		{
			// In make mode the first five icons show the picks in gMakeList and the other nine are
			// hidden, while the list rows switch to their make mode look.
			for(int i = 0; i < m_UIAccesory.Length; i ++)
			{
				m_UIAccesory[i].Refresh(-1);
			}
			
			for(int i = 0; i < m_UIAccesory.Length; i ++)
			{
				if(i < 5)
				{
					m_UIAccesory[i].gameObject.SetActive(true);
				}
				else
				{
					m_UIAccesory[i].gameObject.SetActive(false);
				}
			}
			
			for(int i = 0; i < gMakeList.Length; i ++)
			{
				nIndex = gMakeList[i];
				if(nIndex >= 0)
				{
					m_UIAccesory[i].Refresh(DEF.AccesoryList(nIndex));
				}
				else
				{
					m_UIAccesory[i].Refresh(-1);
				}
			}
			for(int i = 0; i < m_UIItem.Length; i ++)
			{
				m_UIItem[i].RefreshMakeMode();
			}

			int		tCount = 0;
			for(int i = 0; i < gMakeList.Length; i ++)
			{
				if(gMakeList[i] >= 0)
				{
					tCount ++;
				}
			}
			// Gives a label such as "3 / 5" that counts the picks that are not -1.
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(tCount);
			m_TempStr.Append(" / 5");
			m_UIButtonMakeTitleLess.text = m_TempStr.ToString();
		}
		else
		{
			for(int i = 0; i < m_UIAccesory.Length; i ++)
			{
				m_UIAccesory[i].gameObject.SetActive(true);
				
				// A negative setting means that slot holds nothing, so the icon is drawn empty
				// with Refresh(-1).
				nIndex = DEF.getAccesorySetting(i);
				if(nIndex >= 0)
				{
					m_UIAccesory[i].Refresh(DEF.AccesoryList(nIndex));
				}
				else
				{
					m_UIAccesory[i].Refresh(-1);
				}
			}
			for(int i = 0; i < m_UIItem.Length; i ++)
			{
				m_UIItem[i].Refresh();
			}

			for(int i = 0; i < m_UIAccesory.Length; i ++)
			{
				// Slot levels start at zero and the sprite names start at one, so level 0 gives
				// "slot_level_1".
				m_TempStr.Remove(0, m_TempStr.Length);
				m_TempStr.Append("slot_level_");
				m_TempStr.Append(DEF.getAccesorySlot(i) + 1);
				m_UISlot[i].spriteName = m_TempStr.ToString();
			}
			for(int i = DEF.getAccesorySetMax; i < m_UILock.Length; i ++)
			{
				m_UILock[i].gameObject.SetActive(true);
			}

			for(int i = 0; i < m_UISlotFocus.Length; i ++)
			{
				m_UISlotFocus[i].spriteName = "button1_off";
			}
			// Highlights the active list slot; index 0, 1 or 2 lines up with the three focus
			// sprites found in Init.
			m_UISlotFocus[DEF.gAccesoryListSlot].spriteName = "button4";
			m_UISlotLock.gameObject.SetActive(false);
			// The second and third lists show a lock while DEF.getAccesorySlot(13) is below 1;
			// OnClick_Slot2 and OnClick_Slot3 read this overlay to decide whether to keep the
			// choice.
			if(DEF.gAccesoryListSlot > 0 && DEF.getAccesorySlot(13) < 1)
			{
				m_UISlotLock.gameObject.SetActive(true);
			}
		}
		m_UIGrid.Reposition();

		// Gives a label like "open / total", where open comes from DEF.getSlotCount for the next
		// slot level.
		int		tSlotTotal = DEF.getAccesorySetMax;
		int		tSlotOpen = DEF.getSlotCount(DEF.getSlotNextLevel());
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(tSlotOpen);
		m_TempStr.Append(" / ");
		m_TempStr.Append(tSlotTotal);
		m_UISlotState.text = m_TempStr.ToString();

		RefreshCount();
	}
	
	public void OpenInfo(int nSlotIndex)
	{
		m_POPOff.Open(nSlotIndex);
	}
	
	public void OpenSlot()
	{
		m_POPOpen.Open();
	}

	/// <summary>
	/// The tap flag stays set until OpenSlotUpgrade finishes; when a second or third list is
	/// active, the view goes back to list 0 first, and that switch saves.
	/// </summary>
	public void OnClick_SlotUpgrade()
	{
		if(m_TouchSlotUpgrade == false)
		{	
			m_TouchSlotUpgrade = true;
			if(DEF.gAccesoryListSlot > 0)
			{
				OnClick_Slot1();
			}
			StartCoroutine(OpenSlotUpgrade());
		}
	}
	private IEnumerator OpenSlotUpgrade()
	{
		// Waits 0.15 seconds of scaled game time before the popup opens and the flag clears.
		yield return new WaitForSeconds(0.15f);
		m_POPSlot.Open();
		m_TouchSlotUpgrade = false;
		yield return null;
	}

	/// <summary>
	/// Redraws after closing, so slot levels changed in the popup show up on the frames and the
	/// open count.
	/// </summary>
	public void OnClick_Close_SlotUpgrade()
	{
		m_POPSlot.OnClick_Close();

		Refresh();
	}

	/// <summary>
	/// Costs 200 soul. The price and capacity checks both come before any currency is spent.
	/// </summary>
	public void OnClick_Gatcha_1()
	{
		int			tPrice = 200;
		if(DEF.Soul < tPrice)
		{
			m_POP.Open("alert_less_soul");
			return;
		}

		if(DEF.IsAccesoryFull)
		{
			m_POP.Open("alert_accesory_max");
			return;	
		}

		m_ChangeAccesory ++;
		DEF.UseSoul(-tPrice);

		int			tSkill = 0;
		int			tRand = 0;
		// The loop only checks that a free entry exists; DEF.AccesoryADD returns the index it
		// actually used, and that index is the one flagged as new.
		for(int i = 0; i < DEF.gAccesory.Length; i ++)
		{
			if(DEF.AccesoryList(i) == -1)
			{
				// Random.Range has an exclusive upper bound, and 100000 is a multiple of 10000, so
				// this gives an even 0 to 9999: 0 to 9499 (95%) passes 1, 9500 to 9997 (4.98%)
				// passes 2, and 9998 to 9999 (0.02%) passes 3 to DEF.AccesoryGetFromGatcha.
				tRand = Random.Range(0, 100000) % 10000;
				if(tRand < 9500)
				{
					tRand = 1;
				}
				else if(tRand < 9998)
				{
					tRand = 2;
				}
				else
				{
					tRand = 3;
				}
				tSkill = DEF.AccesoryGetFromGatcha(tRand);
				int		tIndex = DEF.AccesoryADD(tSkill);
				AddNew(tIndex);
				m_POPGatcha.Open(tSkill, 1);
				MyIgaw.Log_Retention("log_accesory_gatcha_soul");
				break;
			}
		}
		DEF.SAVE();
	}

	/// <summary>
	/// Costs 5000 emble. Its rolls are lower: 0 to 9799 (98%) passes 0, 9800 to 9989 (1.9%) passes
	/// 1, and 9990 to 9999 (0.1%) passes 2.
	/// </summary>
	public void OnClick_Gatcha_2()
	{
		int			tPrice = 5000;
		if(DEF.Emble < tPrice)
		{
			m_POP.Open("alert_less_emble");
			return;
		}

		if(DEF.IsAccesoryFull)
		{
			m_POP.Open("alert_accesory_max");
			return;	
		}

		m_ChangeAccesory ++;
		DEF.UseEmble(-tPrice);

		int			tSkill = 0;
		int			tRand = 0;
		for(int i = 0; i < DEF.gAccesory.Length; i ++)
		{
			if(DEF.AccesoryList(i) == -1)
			{
				tRand = Random.Range(0, 100000) % 10000;
				if(tRand < 9800)
				{
					tRand = 0;
				}
				else if(tRand < 9990)
				{
					tRand = 1;
				}
				else
				{
					tRand = 2;
				}
				tSkill = DEF.AccesoryGetFromGatcha(tRand);
				int		tIndex = DEF.AccesoryADD(tSkill);
				AddNew(tIndex);
				m_POPGatcha.Open(tSkill, 2);
				break;
			}
		}
		DEF.SAVE();
	}

	/// <summary>
	/// Costs 400 cash. It has the same 95% chance for 1 as the soul pull, but the top roll spans
	/// 9990 to 9999, so 3 comes out 0.1% of the time and 2 comes out 4.9%.
	/// </summary>
	public void OnClick_Gatcha_3()
	{
		int			tPrice = 400;
		if(DEF.Cash < tPrice)
		{
			m_POP.Open("alert_less_cash");
			return;
		}

		if(DEF.IsAccesoryFull)
		{
			m_POP.Open("alert_accesory_max");
			return;	
		}

		m_ChangeAccesory ++;
		DEF.UseCash(-tPrice);

		int			tSkill = 0;
		int			tRand = 0;
		for(int i = 0; i < DEF.gAccesory.Length; i ++)
		{
			if(DEF.AccesoryList(i) == -1)
			{
				tRand = Random.Range(0, 100000) % 10000;
				if(tRand < 9500)
				{
					tRand = 1;
				}
				else if(tRand < 9990)
				{
					tRand = 2;
				}
				else
				{
					tRand = 3;
				}
				tSkill = DEF.AccesoryGetFromGatcha(tRand);
				int		tIndex = DEF.AccesoryADD(tSkill);
				AddNew(tIndex);
				m_POPGatcha.Open(tSkill, 3);
				MyIgaw.Log_Retention("log_accesory_gatcha_cash_200");
				break;
				
			}
		}
		DEF.SAVE();
	}
	
	/// <summary>
	/// Moves the sort bar 60 units left, clears the new flags and empties all five picks before the
	/// redraw.
	/// </summary>
	public void OnClick_MakeMode()
	{
		m_TempVec.Set(-60, 0, 0);
		m_UISort.transform.localPosition = m_TempVec;
		for(int i = 0; i < gNew.Length; i ++)
		{
			gNew[i] = false;
		}
		
		gMakeMode = true;
		for(int i = 0; i < m_UIAccesory.Length; i ++)
		{
			// Uses six per row from x = -200, so only the five icons that stay visible are drawn,
			// on one row at y = 302 running from x = -200 to 200.
			m_TempVec.Set(-200 + i % 6 * 100 , 302 - i / 6 * 100, 0);
			m_UIAccesory[i].transform.localPosition = m_TempVec;
		}
		m_UIButtonMake.gameObject.SetActive(true);
		
		for(int i = 0; i < gMakeList.Length; i ++)
		{
			gMakeList[i] = -1;
		}
		m_UIScroll.ResetPosition();
		Refresh();
	}
	
	public void OnClick_Make_Soul()
	{
		OnClick_Make(false);
	}
	
	public void OnClick_Make_Cash()
	{
		OnClick_Make(true);
	}
	
	/// <summary>
	/// Checks that the picks are full, then uses the grade of the first pick to set both the price
	/// and the value passed to DEF.AccesoryGetFromGatcha for the result. Grades above 6 stop here
	/// before any currency is spent.
	/// </summary>
	public void OnClick_Make(bool nCash)
	{
		if(gMakeListFull == false)
		{
			return;
		}

		int			tAccesoryGrade = DEF.getAccesoryGrade(DEF.AccesoryList(gMakeList[0]));
		if(tAccesoryGrade > 6)	return;
		if(nCash)
		{
			int		tPrice = DEF_Accesory.getMakeCash(tAccesoryGrade);
			if(DEF.Cash < tPrice)
			{
				m_POP.Open("alert_less_cash");
				return;
			}
			DEF.UseCash(-tPrice);
		}
		else
		{
			int		tPrice = DEF_Accesory.getMakeSoul(tAccesoryGrade);
			if(DEF.Soul < tPrice)
			{
				m_POP.Open("alert_less_soul");
				return;
			}
			DEF.UseSoul(-tPrice);
		}
		
		m_ChangeAccesory ++;
		DEF_MISSION.MissionComplete(4);
		MyIgaw.Log_Retention("log_accesory_make");

		// Counts picks whose list value is 16 or 17; five of the same value, along with a costume
		// level 10 above zero, add one to the matching check counter, up to a limit of 3.
		int			tCountH =0, tCountA = 0;
		for(int i = 0; i < gMakeList.Length; i ++)
		{
			if(DEF.AccesoryList(gMakeList[i]) == 16) tCountH ++;
			if(DEF.AccesoryList(gMakeList[i]) == 17) tCountA ++;
		}
		
		if((tCountA==5) && DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR,10) > 0 && DEF.gCheckArmor11 < 3)
		{
			DEF.gCheckArmor11++;
		}
		
		if((tCountH==5) && DEF_COSTUME.Level(DEF_COSTUME.SORT.HELMET,10) > 0 && DEF.gCheckHelmet11 < 3)
		{
			DEF.gCheckHelmet11++;
		}
		
		
		// All five picks are removed before the new accessory is added, so the free-entry search
		// below finds at least one of the entries just freed.
		for(int i = 0; i < gMakeList.Length; i ++)
		{
			DEF.AccesoryREMOVE(gMakeList[i]);
		}
		
		int			tSkill = 0;
		int			tRand = 0;
		for(int i = 0; i < DEF.gAccesory.Length; i ++)
		{
			if(DEF.AccesoryList(i) == -1)
			{
				tSkill = DEF.AccesoryGetFromGatcha(tAccesoryGrade);
				int		tIndex = DEF.AccesoryADD(tSkill);
				AddNew(tIndex);
				m_POPGatcha.Open(tSkill, 100);

				// A grade of 4 or more always adds one to level-else 5 of shirt, pants and sock.
				if(tAccesoryGrade >= 4)
				{
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 5, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 5)+1);
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 5, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, 5)+1);
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 5, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 5)+1);
				}
				// Gives an even 0 to 99, so the level-else 9 bonus has a chance of (grade + 1) *
				// 20 percent: grade 0 gives 20%, grade 2 gives 60%, and grade 4 or more always
				// succeeds.
				tRand = Random.Range(0, 10000) % 100;
				if(tRand < ((tAccesoryGrade + 1) * 20))
				{
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 9, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 9)+1);
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 9, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, 9)+1);
					DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 9, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 9)+1);
				}
				break;
			}
		}
		// Saves both the game data and the device data, because costume counters changed along
		// with the accessory list.
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}
	#endregion

	#region SORT
	public void OnClick_Align_Grade()
	{
		gAlign = ALIGN.ALL;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_PetATT()
	{
		gAlign = ALIGN.PETTATT;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_PetCRT()
	{
		gAlign = ALIGN.PETTCRT;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_HeroATT()
	{
		gAlign = ALIGN.HEROATT;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_HeroCRT()
	{
		gAlign = ALIGN.HEROCRT;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_Emble()
	{
		gAlign = ALIGN.EMBLE;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_ShopSellGold()
	{
		gAlign = ALIGN.SELLGOLD;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_MonsterJewel()
	{
		gAlign = ALIGN.MONJEWEL;
		AlignItem(gAlign);
	}
	
	public void OnClick_Align_MonsterGold()
	{
		gAlign = ALIGN.MONGOLD;
		AlignItem(gAlign);
	}
	
	/// <summary>
	/// Stores the filter that RefreshCount reads; the rows are then refreshed and laid out again,
	/// the scroll goes back to the top, and only the chosen sort button is drawn at full alpha,
	/// with the rest at 0.2.
	/// </summary>
	public void AlignItem(ALIGN nAlign)
	{
		m_Align = nAlign;
		if(gMakeMode)
		{
			for(int i = 0; i < m_UIItem.Length; i ++)
			{
				m_UIItem[i].RefreshMakeMode();
			}
		}
		else
		{
			for(int i = 0; i < m_UIItem.Length; i ++)
			{
				m_UIItem[i].Refresh();
			}
			// Only the normal mode path updates the count label, so in make mode it keeps its last
			// value.
			RefreshCount();
		}
		m_UIGrid.Reposition();
		m_UIScroll.ResetPosition();
		
		for(int i = 0; i < m_BTSort.Length; i ++)
		{
			m_BTSort[i].alpha = 0.2f;
		}
		m_BTSort[(int)nAlign].alpha = 1.0f;
	}

	/// <summary>
	/// ALL counts every used entry. Each other filter counts the entries whose
	/// DEF_Accesory.AccessorySkill value equals one fixed id, such as 14 for PETTATT or 36 for
	/// MONGOLD. The label shows that count out of the full list capacity.
	/// </summary>
	public void RefreshCount()
	{
		int		tConut = 0;
		for(int i = 0; i < DEF.gAccesory.Length; i ++)
		{
			int el = DEF.AccesoryList(i);
			if(el >= 0)
			{
				int 	tAC = DEF_Accesory.AccessorySkill(el);
				int		tTarget = 0;
				if(m_Align == ALIGN.ALL)
				{
					tConut ++;
				}
				else if(m_Align == ALIGN.PETTATT)
				{
					tTarget = 14;
				}
				else if(m_Align == ALIGN.PETTCRT)
				{
					tTarget = 16;
				}
				else if(m_Align == ALIGN.HEROATT)
				{
					tTarget = 21;
				}
				else if(m_Align == ALIGN.HEROCRT)
				{
					tTarget = 23;
				}
				else if(m_Align == ALIGN.EMBLE)
				{
					tTarget = 31;
				}
				else if(m_Align == ALIGN.SELLGOLD)
				{
					tTarget = 32;
				}
				else if(m_Align == ALIGN.MONJEWEL)
				{
					tTarget = 35;
				}
				else if(m_Align == ALIGN.MONGOLD)
				{
					tTarget = 36;
				}
				if(m_Align != ALIGN.ALL && tAC == tTarget)
				{
					tConut ++;
				}
			}
		}
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(tConut);
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF.gAccesory.Length);
		m_UICount.text = m_TempStr.ToString();
	}
	#endregion
	#region SLOT
	/// <summary>
	/// Has no bounds check, so nIndex must be within the DEF.gAccesory range.
	/// </summary>
	public static bool FindNew(int nIndex)
	{
		if(gNew[nIndex])
		{
			return true;
		}
		return false;
	}
	public static void AddNew(int nIndex)
	{
		gNew[nIndex] = true;
	}

	/// <summary>
	/// List 0 is never locked, so it is always saved and its lock overlay is hidden.
	/// </summary>
	public void OnClick_Slot1()
	{
		DEF.gAccesoryListSlot = 0;
		Refresh();
		DEF.SAVE();
		m_UISlotLock.gameObject.SetActive(false);
	}
	/// <summary>
	/// Refresh works out the lock for list 1 from the slot data; while it is locked, the choice
	/// goes back to 0 without a save, but the focus and lock overlay drawn by that Refresh stay on
	/// screen.
	/// </summary>
	public void OnClick_Slot2()
	{
		DEF.gAccesoryListSlot = 1;
		Refresh();
		if(m_UISlotLock.gameObject.activeSelf == false)
		{
			DEF.SAVE();
		}
		else
		{
			DEF.gAccesoryListSlot = 0;
		}
	}
	public void OnClick_Slot3()
	{
		DEF.gAccesoryListSlot = 2;
		Refresh();
		if(m_UISlotLock.gameObject.activeSelf == false)
		{
			DEF.SAVE();
		}
		else
		{
			DEF.gAccesoryListSlot = 0;
		}
	}
	
	/// <summary>
	/// Gives the current state of the overlay that Refresh set, so it is only accurate after a
	/// redraw.
	/// </summary>
	public bool Is2nd3rdListLock()
	{
		if(m_UISlotLock.gameObject.activeSelf)
		{
			return true;
		}
		return false;
	}

	#endregion

	#region PROCEDURE
	/// <summary>
	/// Has to run before Open, Refresh or Update, because they all use the arrays and references
	/// set here; the path lookups need the named children to exist in the scene.
	/// </summary>
	public void Init()
	{
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageUpgrade = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_upgrade").GetComponent<page_upgrade>();
		
		m_UIAccesory = new icon_accesory[SHOW_COUNT];
		// Each template is cloned into the same parent and then hidden, so only the clones appear
		// and the template stays available as a prototype.
		icon_accesory	tAC = transform.Find("new").Find("pop").Find("accessory").GetComponent<icon_accesory>();
		for(int i = 0; i < m_UIAccesory.Length; i ++)
		{
			m_UIAccesory[i] = (icon_accesory)Instantiate(tAC, tAC.transform.position, Quaternion.identity);
			m_UIAccesory[i].transform.parent = tAC.transform.parent;
			m_UIAccesory[i].transform.localScale = new Vector3(1, 1, 1);
			m_UIAccesory[i].gameObject.SetActive(true);
			m_UIAccesory[i].Init(i);
			m_TempVec.Set(-300 + i % 7 * 100 , 350 - i / 7 * 100, 0);
			m_UIAccesory[i].transform.localPosition = m_TempVec;
		}
		tAC.gameObject.SetActive(false);

		m_UILock = new UISprite[SHOW_COUNT];
		UISprite	tLock = transform.Find("new").Find("pop").Find("lock").GetComponent<UISprite>();
		for(int i = 0; i < m_UILock.Length; i ++)
		{
			m_UILock[i] = (UISprite)Instantiate(tLock, tLock.transform.position, Quaternion.identity);
			m_UILock[i].transform.parent = tLock.transform.parent;
			m_UILock[i].transform.localScale = new Vector3(1, 1, 1);
			m_UILock[i].gameObject.SetActive(true);
			// Lock and slot frames sit 19 units above their icons on the same seven-column grid.
			m_TempVec.Set(-300 + i % 7 * 100 , 369 - i / 7 * 100, 0);
			m_UILock[i].transform.localPosition = m_TempVec;
		}
		tLock.gameObject.SetActive(false);

		m_UISlot = new UISprite[SHOW_COUNT];
		UISprite	tSlot = transform.Find("new").Find("pop").Find("slot").GetComponent<UISprite>();
		for(int i = 0; i < m_UISlot.Length; i ++)
		{
			m_UISlot[i] = (UISprite)Instantiate(tSlot, tSlot.transform.position, Quaternion.identity);
			m_UISlot[i].transform.parent = tSlot.transform.parent;
			m_UISlot[i].transform.localScale = new Vector3(1, 1, 1);
			m_UISlot[i].gameObject.SetActive(true);
			m_TempVec.Set(-300 + i % 7 * 100 , 369 - i / 7 * 100, 0);
			m_UISlot[i].transform.localPosition = m_TempVec;
		}
		tSlot.gameObject.SetActive(false);

		m_UIScroll = transform.Find("new").Find("pop").Find("Scroll View").GetComponent<UIScrollView>();
		m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
		// Creates one list row per accessory list entry, so the row count is fixed by the capacity
		// at Init.
		m_UIItem = new scroll_item_accesory[DEF.gAccesory.Length];
		scroll_item_accesory	tItem = m_UIGrid.transform.Find("item").GetComponent<scroll_item_accesory>();
		for(int i = 0; i < m_UIItem.Length; i ++)
		{
			m_UIItem[i] = (scroll_item_accesory)Instantiate(tItem, tItem.transform.position, Quaternion.identity);
			m_UIItem[i].transform.parent = tItem.transform.parent;
			m_UIItem[i].transform.localScale = new Vector3(1, 1, 1);
			m_UIItem[i].gameObject.SetActive(true);
			m_UIItem[i].Init(i);
		}
		tItem.gameObject.SetActive(false);

		m_UISort = transform.Find("new").Find("pop").Find("sort").GetComponent<UISprite>();
		// Finds the sort buttons "array_1" to "array_9", which line up with the ALIGN values.
		for(int i = 0; i < m_BTSort.Length; i ++)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("array_");
			m_TempStr.Append(i + 1);
			m_BTSort[i] = m_UISort.transform.Find(m_TempStr.ToString()).GetComponent<UISprite>();
		}

		m_UICount = transform.Find("new").Find("pop").Find("count").GetComponent<UILabel>();
		m_UIButtonMake = transform.Find("new").Find("pop").Find("button_make").GetComponent<UISprite>();
		m_POPGatcha = transform.Find("pop_accesory_gatcha").GetComponent<pop_accesory_gatcha>();
		m_POPOff = transform.Find("pop_accesory_off").GetComponent<pop_accesory_off>();
		m_POPOpen = transform.Find("pop_accesory_open_slot").GetComponent<pop_accesory_open_slot>();
		m_POPSlot = transform.Find("pop_accesory_slot").GetComponent<pop_accesory_slot>();
		m_UIButtonMakeTitle = m_UIButtonMake.transform.Find("title").GetComponent<UILabel>();
		m_UIButtonMakeTitleLess = m_UIButtonMake.transform.Find("less_title").GetComponent<UILabel>();
		m_UIButtonMakeCash = m_UIButtonMake.transform.Find("button_cash").Find("cash").GetComponent<UILabel>();
		m_UIButtonMakeSoul = m_UIButtonMake.transform.Find("button_soul").Find("soul").GetComponent<UILabel>();
		m_UICash = transform.Find("new").Find("cash").GetComponent<UILabel>();
		m_UIEmble = transform.Find("new").Find("emble").GetComponent<UILabel>();
		m_UISoul = transform.Find("new").Find("soul").GetComponent<UILabel>();
		m_UIEmpty = transform.Find("new").Find("empty").GetComponent<UISprite>();
		m_UISlotState = transform.Find("new").Find("pop").Find("button_slot").Find("count").GetComponent<UILabel>();

		// Starts with the ALL filter; this also sets the first count label and the sort button
		// alphas.
		gAlign = ALIGN.ALL;
		AlignItem(gAlign);

		for(int i = 0; i < gNew.Length; i ++)
		{
			gNew[i] = false;
		}

		// These three sprites line up with list slots 0, 1 and 2 in DEF.gAccesoryListSlot.
		m_UISlotFocus = new UISprite[3];
		m_UISlotFocus[0] = transform.Find("new").Find("pop").Find("slot_1").GetComponent<UISprite>();
		m_UISlotFocus[1] = transform.Find("new").Find("pop").Find("slot_2").GetComponent<UISprite>();
		m_UISlotFocus[2] = transform.Find("new").Find("pop").Find("slot_3").GetComponent<UISprite>();

		m_UISlotLock = transform.Find("new").Find("pop").Find("slot_lock").GetComponent<UISprite>();
	}
	
	/// <summary>
	/// Each label is rewritten only when its value has changed since the last frame.
	/// </summary>
	private void Update()
	{
		if(m_ShowCash != DEF.Cash)
		{
			m_ShowCash = DEF.Cash;
			m_UICash.text = m_ShowCash.ToString();
		}
		if(m_ShowEmble != DEF.Emble)
		{
			m_ShowEmble = DEF.Emble;
			// Shortens the emble amount with DEF_String.ShowShort, while cash and soul are shown
			// as plain numbers.
			m_UIEmble.text = DEF_String.ShowShort(m_ShowEmble.ToString());
		}
		if(m_ShowSoul != DEF.Soul)
		{
			m_ShowSoul = DEF.Soul;
			m_UISoul.text = m_ShowSoul.ToString();
		}

		m_UIEmpty.gameObject.SetActive(false);
		// The make button shows make mode; when all five picks are set, it hides the "n / 5" text
		// and fills in both prices from the first pick's grade, and it does this once, on the
		// frame the text switches off.
		if(m_UIButtonMake.gameObject.activeSelf)
		{
			gMakeListFull = true;
			for(int i = 0; i < gMakeList.Length; i ++)
			{
				if(gMakeList[i] < 0)
				{
					gMakeListFull = false;
					break;
				}
			}
			if(gMakeListFull)
			{
				if(m_UIButtonMakeTitleLess.gameObject.activeSelf)
				{
					m_UIButtonMakeTitleLess.gameObject.SetActive(false);
					int		tGrade = DEF.getAccesoryGrade(DEF.AccesoryList(gMakeList[0]));
					m_UIButtonMakeCash.text = DEF_Accesory.getMakeCash(tGrade).ToString();
					m_UIButtonMakeSoul.text = DEF_Accesory.getMakeSoul(tGrade).ToString();
				}
			}
			else
			{
				if(m_UIButtonMakeTitleLess.gameObject.activeSelf == false)
				{
					m_UIButtonMakeTitleLess.gameObject.SetActive(true);
				}
			}
		}
		else
		{
			// Shows the empty marker when no owned accessory gets a negative
			// DEF.FindAccesorySetting for the current list slot, and also when no accessory is
			// owned at all.
			bool		tIsEmpty = true;
			for(int i = 0; i < DEF.gAccesory.Length; i ++)
			{
				if(DEF.AccesoryList(i) >= 0)
				{
					if(DEF.FindAccesorySetting(i, DEF.gAccesoryListSlot) < 0)
					{
						tIsEmpty = false;
						break;
					}
				}
			}
			if(tIsEmpty)
			{
				m_UIEmpty.gameObject.SetActive(true);
			}
		}
		
		// The back key is handled only when no popup is open; it is then consumed, so one press
		// closes one level, either make mode or the page.
		if(m_POPOff.gameObject.activeSelf == false && m_POPOpen.gameObject.activeSelf == false && m_POPGatcha.gameObject.activeSelf == false
		   && m_POPSlot.gameObject.activeSelf == false && m_POP.gameObject.activeSelf == false && DEF.gBACKKEY)
		{
			Close();
			DEF.gBACKKEY = false;
		}
	}

	/// <summary>
	/// Makes a short pulse: Open sets the timer to 1, frames 0 to 5 scale from 0.98 to 1.03, frames
	/// 6 to 8 scale from 1.02 down to 1.00, and frame 9 sets scale 1 and stops.
	/// </summary>
	private void UpdateOpen()
	{
		if(m_OpenTimer > 0)
		{
			m_OpenTimer ++;
			int		tFrame = m_OpenTimer - 2;
			float	tScale = 1;
			if(tFrame < 6)
			{
				tScale = 0.98f + tFrame * 0.01f;
			}
			else if(tFrame < 9)
			{
				tScale = 1.02f - (tFrame - 6) * 0.01f;
			}
			else
			{
				m_OpenTimer = 0;
			}
			m_TempVec.Set(tScale, tScale, tScale);
			transform.localScale = m_TempVec;
		}
	}
	#endregion

	/// <summary>
	/// Every effect token gets the same effect string for gInfoAccesory, and each PS1, PS2 and PS3
	/// token is removed from the text.
	/// </summary>
	public static string AccesoryInfoTextMake( string nStr)
	{
		string tStr = nStr;
		int tIndex = gInfoAccesory;
		
		if(tIndex >=0 )
		{
			tStr = tStr.Replace("{SHOP_SELL}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{MONSTER_GOLD}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{MONSTER_JEWEL}",DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{EMBLE}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{ATT}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{CRT}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{CRT_RATE}",DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{JEWEL}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{PET_ATT}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{PET_ATT_ALL}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{PET_CRT}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{PET_CRT_ALL}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{PET_RATE}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{PET_RATE_ALL}", DEF_Accesory.getSkillEffectString(tIndex) );
			tStr = tStr.Replace("{SHOP_CHANGE}", DEF_Accesory.getSkillEffectString(tIndex) );
			
			tStr = tStr.Replace("{PS1_PET_ATT_ME}", string.Empty );
			tStr = tStr.Replace("{PS1_PET_CRT_RATE_ME}", string.Empty );
			tStr = tStr.Replace("{PS1_PET_CRT_ME}", string.Empty );
			tStr = tStr.Replace("{PS1_PET_ATT_WE}", string.Empty );
			tStr = tStr.Replace("{PS1_PET_CRT_RATE_WE}", string.Empty );
			tStr = tStr.Replace("{PS1_PET_CRT_WE}", string.Empty );
			
			tStr = tStr.Replace("{PS2_HERO_ATT}", string.Empty );
			tStr = tStr.Replace("{PS2_HERO_SPD}", string.Empty );
			tStr = tStr.Replace("{PS2_HERO_CRT}", string.Empty );
			tStr = tStr.Replace("{PS2_HERO_ATT_DUNGEON}", string.Empty );
			tStr = tStr.Replace("{PS2_HERO_CRT_RATE}", string.Empty );
			tStr = tStr.Replace("{PS2_HERO_CRT_DUNGEON}", string.Empty );
			
			tStr = tStr.Replace("{PS3_EMBLE}", string.Empty );
			tStr = tStr.Replace("{PS3_SHOP_SELL_GOLD}", string.Empty );
			tStr = tStr.Replace("{PS3_SHOP_UP_GOLD}", string.Empty );
			tStr = tStr.Replace("{PS3_SHOP_CHANGE_GOLD}", string.Empty );
			tStr = tStr.Replace("{PS3_MONSTER_JEWEL}", string.Empty );
			tStr = tStr.Replace("{PS3_MONSTER_GOLD}", string.Empty );
		}
		
		return tStr;
	}

}

/*
 * Drives the jewel page. Init clones nine jewel icons from a template, finds the child popups and
 * labels, and keeps the page active off-screen for two Update calls before hiding it. Open shows
 * the page, plays a scale pop-in and recomputes gBestJewel. Each Update copies cash, soul, bag
 * fill and bag level into labels only when the DEF values change, and it handles the back key. The
 * static gFocus index and gJewelName are shared with other popups. UpdateAllChangeAuto is called
 * from outside and steps the chained auto-change that OnClick_ChangeStart or
 * OnClick_ChangeFromStart arms.
 */
using UnityEngine;
using ScottGarland;

public class pop_jewel : MonoBehaviour {
	
	/// <summary>
	/// Largest first-step requirement among the sword, defence and necklace upgrade counts. It is
	/// recomputed on every Open and read by pop_jewel_auto to limit raising the target.
	/// </summary>
	static public int gBestJewel = 0;

	/// <summary>
	/// True while a chained auto-change is armed. UpdateAllChangeAuto clears it once no icon below
	/// the target changes.
	/// </summary>
	bool				m_StartAllChangeLast = false;
	int					m_StartIndex = 0;
	/// <summary>
	/// Lets the chain keep running when the bag is full. Only OnClick_ChangeFromStart sets it.
	/// </summary>
	bool				m_ClickChange = false;

	/// <summary>
	/// Shared index of the focused jewel. pop_jewel_sell clears DEF.gJewel at this index.
	/// </summary>
	static public int	gFocus			= 0;
	/// <summary>
	/// Starts at -1 so the first RefreshAutoInfo call always sets the sprite.
	/// </summary>
	int					m_ShowJewelTarget = -1;

	Vector3				m_TempVec = new Vector3();
	scroll_item_jewel[]	m_UIIcon;
	pop_jewel_bag		m_POPBag;
	pop_jewel_auto		m_POPAuto;
	scroll_item_jewel_pop m_TapBuy;
	
	UISprite			m_UIFocus;
	UILabel				m_UIBagLevel;
	UISprite			m_UIAutoIcon;

	System.Text.StringBuilder	m_TempStr	= new System.Text.StringBuilder();
	pop		m_POP;
	
	UIScrollView		m_UIScroll;
	UIGrid				m_UIGrid;
	
	UISprite			m_UIGage;
	motion_button		m_UIBagUP;
	UILabel				m_UISellCoin;
	
	BigInteger			m_SellPrice;
	
	page_field			m_PageField;
	static public string[] gJewelName;

	/// <summary>
	/// Last values written to the labels. The -1 start forces the first Update to write them.
	/// </summary>
	int					m_BagLevel		= -1;
	long				m_ShowSoul		= -1;
	long				m_ShowCash		= -1;
	long				m_ShowAuto		= -1;

	UILabel				m_UICash;
	UILabel				m_UICoin;

	UILabel				m_UIAutoTitle;

	BigInteger			m_ShowJewelTotal = new BigInteger("0");
	BigInteger			m_TempJewelGage = new BigInteger("1");

	motion_pop			m_UIPOPAllChange;
	UILabel				m_UIPOPAllChangeAlert;
	/// <summary>
	/// Set to 1 after Init, counted up by each Update to 3, then set to -1 so UpdateInit stops.
	/// </summary>
	int					m_Init = 0;
	int					m_LoopTimer = 0;
	float				m_Frame = 0;
	float				m_Rotation = 0;
	/// <summary>
	/// Open sets this to 1. While it is nonzero, the pop-in scale animation is running.
	/// </summary>
	int					m_OpenTimer	= 0;

	float				m_JewelGage = 0;
	float				m_ChangeFrame = 0;

	public void Open()
	{
		m_PageField.OnClick_JewelPOP();
		m_OpenTimer = 1;
		this.gameObject.SetActive(true);
		for (int i = 0; i < m_UIIcon.Length; i ++)
		{
			m_UIIcon[i].RefreshInfo();
		}

		m_UIBagUP.Init();

		gFocus = 0;
		RefreshFocus();
		OnClick_Tap1();

		// Setting -1 makes UpdateBagIcon rewrite the level label on the next frame.
		m_BagLevel = -1;


		// The auto-mode title shows while the sword plus is below gBestSword. Otherwise it shows
		// only when the bag level exceeds 11.
		if( DEF.GetHeroWeaponPlus( DEF.WEAPON.SWORD ) < DEF.gBestSword )
		{
			m_UIAutoTitle.gameObject.SetActive( true );
		}
		else
		{
			if( DEF.getJewelBagLevel > 11 )
			{
				m_UIAutoTitle.gameObject.SetActive( true );
			}
			else
			{
				m_UIAutoTitle.gameObject.SetActive( false );
			}
		}


		// Starts at 0 and keeps the largest [0,0] entry of the three weapon tables. For example,
		// 3, 5 and 4 give 5.
		gBestJewel = 0;
		int nTemp = int.Parse( (DEF_Balancing_Weapon.getNeedWeaponUPCount(DEF.WEAPON.SWORD)[0,0]).ToString() );
		gBestJewel = nTemp > gBestJewel ? nTemp : gBestJewel;
		nTemp = int.Parse( (DEF_Balancing_Weapon.getNeedWeaponUPCount(DEF.WEAPON.DEFENCE)[0,0]).ToString() );
		gBestJewel = nTemp > gBestJewel ? nTemp : gBestJewel;
		nTemp = int.Parse( (DEF_Balancing_Weapon.getNeedWeaponUPCount(DEF.WEAPON.NECKLESS)[0,0]).ToString() );
		gBestJewel = nTemp > gBestJewel ? nTemp : gBestJewel;
	}
	
	void RefreshAutoInfo()
	{
		if( m_ShowJewelTarget != DEF.gJewelTarget )
		{
			m_ShowJewelTarget = DEF.gJewelTarget;
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("jewel_");
			// Sprite names are 1-based, so target 0 gives jewel_1.
			m_TempStr.Append( m_ShowJewelTarget + 1 );
			m_UIAutoIcon.spriteName = m_TempStr.ToString();
			for (int i = 0; i < m_UIIcon.Length; i ++)
			{
				m_UIIcon[i].RefreshInfo();
			}
		}
	}

	public void OnClick_Close()
	{
		this.gameObject.SetActive(false);
		m_PageField.GoBeforePage();
	}
	
	public void RefreshFocus()
	{
		for (int i = 0; i < m_UIIcon.Length; i ++)
		{
			m_UIIcon[i].RefreshFocus();
		}
	}

	public void OnClick_Buy_Bag()
	{
		m_POPBag.Open();
	}


	public void OnClick_Tap1()
	{
		gFocus = 0;

		m_UIScroll.gameObject.SetActive( true );
		m_TapBuy.gameObject.SetActive( false );


		for (int i = 0; i < m_UIIcon.Length; i ++)
		{
			m_UIIcon[i].ChangeMode(0);
		}
		// The three tabs move the focus marker to x = -100, 0 and 100 at the same height.
		m_TempVec.Set(-100, 204 + 0, 0);
		m_UIFocus.transform.localPosition = m_TempVec;

		// Only the first tab resets the scroll position and the grid layout.
		m_UIScroll.ResetPosition();
		m_UIGrid.Reposition();
	}

	public void OnClick_Tap2()
	{
		gFocus = 0;

		m_UIScroll.gameObject.SetActive( true );
		m_TapBuy.gameObject.SetActive( false );

		for (int i = 0; i < m_UIIcon.Length; i ++)
		{
			m_UIIcon[i].ChangeMode(1);
		}
		m_TempVec.Set(0, 204 + 0, 0);
		m_UIFocus.transform.localPosition = m_TempVec;
	}

	public void OnClick_Tap3()
	{
		gFocus = 0;

		m_UIScroll.gameObject.SetActive( false );
		m_TapBuy.gameObject.SetActive( true );
		m_TapBuy.Refresh();

		m_TempVec.Set(100, 204 + 0, 0);
		m_UIFocus.transform.localPosition = m_TempVec;
	}


	public void OnClick_Auto()
	{
		m_POPAuto.Open();
	}



	public void OnClick_ChangeStart()
	{
		if( !m_StartAllChangeLast )
		{
			m_StartAllChangeLast = true;
			m_StartIndex = 0;
			DEF.gAutoStart = 0;
		}
	}

	public void OnClick_ChangeFromStart( int nIndex )
	{
		// Unlike OnClick_ChangeStart, this can restart a running chain when the bag is full.
		// Starting m_ChangeFrame at 1 makes the first step fire on the next UpdateAllChangeAuto
		// call instead of after 0.1 seconds.
		if( !m_StartAllChangeLast || DEF.GetJewelBackFull )
		{
			m_StartAllChangeLast = true;

			m_StartIndex = nIndex;
			DEF.gAutoStart = 0;

			m_ChangeFrame = 1f;
			m_ClickChange = true;
		}
	}

	/// <summary>
	/// Must run before Open or Update, because both use the references found here.
	/// </summary>
	public void Init()
	{
		m_POP		= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageField	= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();

		m_UIScroll	= transform.Find( "Scroll View" ).GetComponent<UIScrollView>();
		m_UIGrid	= m_UIScroll.transform.Find( "Grid" ).GetComponent<UIGrid>();
		
		// Nine icons, one per jewel tier, are cloned from the template item. Each is parented
		// under the grid at unit scale and given its index, and the template is then hidden.
		m_UIIcon	= new scroll_item_jewel[9];
		scroll_item_jewel a		= transform.Find( "Scroll View" ).Find( "Grid" ).Find( "item" ).GetComponent<scroll_item_jewel>();

		for( int i = 0; i < m_UIIcon.Length; i ++ )
		{
			m_UIIcon[i] = (scroll_item_jewel)Instantiate( a, a.transform.position, Quaternion.identity );
			m_UIIcon[i].transform.parent		= a.transform.parent;
			m_UIIcon[i].transform.localScale	= new Vector3( 1, 1, 1 );
			m_UIIcon[i].Init( i );
		}
		a.gameObject.SetActive( false );

		m_POPBag = transform.Find( "pop_jewel_bag" ).GetComponent<pop_jewel_bag>();
		m_POPBag.Init();

		m_POPAuto = transform.Find( "pop_jewel_auto" ).GetComponent<pop_jewel_auto>();
		m_POPAuto.Init();

		m_UIBagUP = transform.Find( "buy_bag" ).GetComponent<motion_button>();
		m_UIGage = transform.Find( "buy_bag" ).Find( "gage" ).GetComponent<UISprite>();
		m_UIBagLevel = transform.Find( "buy_bag" ).Find( "level" ).GetComponent<UILabel>();
		m_UIAutoIcon = transform.Find( "buy_auto" ).GetComponent<UISprite>();

		m_TapBuy = transform.Find( "item_jewel_pop" ).GetComponent<scroll_item_jewel_pop>();
		m_TapBuy.InitJewel();

		m_UIFocus = transform.Find( "focus" ).GetComponent<UISprite>();


		m_UICash = transform.Find( "cash" ).GetComponent<UILabel>();
		m_UICoin = transform.Find( "gold" ).GetComponent<UILabel>();

		m_UIAutoTitle = transform.Find( "auto_mode" ).GetComponent<UILabel>();


		m_UIPOPAllChange		= transform.Find( "pop_jewel_all" ).GetComponent<motion_pop>();
		m_UIPOPAllChangeAlert	= m_UIPOPAllChange.transform.Find( "pop" ).Find( "alert" ).GetComponent<UILabel>();

		// The page stays active but out of view at (10000, 10000) until UpdateInit hides it and
		// moves it to (2000, 155).
		base.gameObject.SetActive( true );
		m_TempVec.Set( 10000, 10000, 0 );
		base.gameObject.transform.localPosition		= m_TempVec;

		m_Init		= 1;

		OnClick_Tap1();

		RefreshFocus();
	}



	void Update()
	{
		// Labels are rewritten only when the DEF value differs from the cached one.
		if( m_ShowCash != DEF.Cash )
		{
			m_ShowCash = DEF.Cash;
			m_UICash.text = m_ShowCash.ToString();
		}
		if( m_ShowSoul != DEF.Soul )
		{
			m_ShowSoul = DEF.Soul;
			m_UICoin.text = m_ShowSoul.ToString();
		}

		RefreshAutoInfo();

		UpdateInit();
		UpdateOpen();
		UpdateBagIcon();

		// The back key is handled here only when no bag, auto or shared popup is open. The
		// all-change popup is closed first, and the page closes only if that popup is already
		// hidden.
		if( DEF.gBACKKEY && m_POPBag.gameObject.activeSelf == false && m_POPAuto.gameObject.activeSelf == false  && m_POP.gameObject.activeSelf == false )
		{
			DEF.gBACKKEY = false;

			if( m_UIPOPAllChange.gameObject.activeSelf )
			{
				m_UIPOPAllChange.gameObject.SetActive( false );
			}
			else
			{
				OnClick_Close();
			}
		}
	}

	void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer ++;
			
			// Open sets the timer to 1, so the first Update gives nIndex 0 and scale 0.99. The
			// scale grows by 0.005 per frame to 1.015 at nIndex 5 and shrinks to 1.0 at nIndex 8.
			// At nIndex 9 the timer stops and the scale is 1.
			int				nIndex		= m_OpenTimer - 2;
			float			fScale		= 1;
			
			if( nIndex < 6 )
			{
				fScale	= 0.99f + ( (float)nIndex * 0.005f );
			}
			else if( nIndex < 9 )
			{
				fScale	= 1.01f - ( (float)( nIndex - 6 ) * 0.005f );
			}
			else
			{
				m_OpenTimer = 0;
			}
			
			m_TempVec.Set( fScale, fScale, fScale );
			this.transform.localScale = m_TempVec;
		}
	}
	
	void UpdateInit()
	{
		if( m_Init >= 0 )
		{
			if( m_Init > 0 )
			{
				m_Init++;

				// Reached two Update calls after Init. It copies the nine jewel names, then hides
				// and moves the page.
				if( m_Init == 3 )
				{
					m_Init = -1;
					
					gJewelName = new string[9];
					for( int i = 0; i < gJewelName.Length; i ++ )
					{
						gJewelName[i] = GLOBAL.NAME_JEWEL[i];
					}

					this.gameObject.SetActive( false );
					m_TempVec.Set( 2000, 180-25, 0 );
					base.gameObject.transform.localPosition		= m_TempVec;
				}
			}
		}
	}

	void UpdateBagIcon()
	{
		if( m_ShowJewelTotal != DEF.getJewelTotal )
		{
			m_ShowJewelTotal	=  DEF.getJewelTotal;
			// The fill is total over max in thousandths, truncated by integer division. For
			// example, 450 of 1000 gives 450, read as 0.45. At most the first four digits are
			// parsed, so 1000 of 1000 gives 1.0.
			m_TempJewelGage		= m_ShowJewelTotal * 1000;
			m_TempJewelGage		/= DEF_Balancing_Jewel.getJewelBagMax( DEF.getJewelBagLevel );

			int nSize = m_TempJewelGage.ToString().Length;
			nSize = nSize > 4 ? 4 : nSize;
			m_JewelGage = (float)( int.Parse( m_TempJewelGage.ToString().Substring( 0, nSize ) ) ) / 1000f;
			m_UIGage.fillAmount	= m_JewelGage;
		}

		if( m_UIBagUP.gameObject.activeSelf == false )
		{
			m_UIBagUP.gameObject.SetActive( true );
		}

		// A full gauge plays the button loop, advancing one step every two frames. Otherwise the
		// button is reset.
		if( m_JewelGage >= 1 )
		{
			m_LoopTimer ++;
			m_UIBagUP.Loop( m_LoopTimer / 2 );
		}
		else
		{
			m_UIBagUP.Init();
		}

		if( m_BagLevel != DEF.getJewelBagLevel )
		{
			m_BagLevel			= DEF.getJewelBagLevel;
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			// The label is 1-based, so level 0 shows LV.1.
			m_TempStr.Append( DEF.gJewelBagLevel + 1 );
			m_UIBagLevel.text	= m_TempStr.ToString();

			// This path only turns the auto title on.
			if( DEF.getJewelBagLevel > 11 )
			{
				m_UIAutoTitle.gameObject.SetActive( true );
			}

		}
	}

	/// <summary>
	/// Runs only while a chain is armed, the auto popup is closed and the target is above 0. It
	/// also needs the bag to be not full, unless the chain was started by a click.
	/// </summary>
	public void UpdateAllChangeAuto()
	{
		if( m_StartAllChangeLast && !m_POPAuto.gameObject.activeSelf )
		{
			if( DEF.gJewelTarget > 0 )
			{
				if( !DEF.GetJewelBackFull || m_ClickChange )
				{
					m_ChangeFrame += Time.deltaTime;
					// Accumulated delta time allows one step per 0.1 seconds.
					if( m_ChangeFrame > 0.1f )
					{
						m_ChangeFrame = 0;
						
						bool bNone = true;
						// Tries icons from m_StartIndex up to index 7 that are also below the
						// target, each time calling the icon at m_StartIndex. The first successful
						// change ends this step, and each failure moves m_StartIndex on by one.
						for( int i = m_StartIndex; i < m_UIIcon.Length -1; i ++ )
						{
							if( i < DEF.gJewelTarget )
							{
								if( m_UIIcon[m_StartIndex].OnClick_AutoChanage( true ) )
								{
									bNone = false;
									break;
								}
								else
								{
									m_StartIndex++;
								}
							}
						}
						
						// No change happened, so the chain ends and focus moves to the jewel just
						// below the target. For example, target 4 focuses index 3.
						if( bNone )
						{
							m_ClickChange = false;

							m_StartAllChangeLast = false;
							gFocus = DEF.gJewelTarget - 1;
							RefreshFocus();
						}
					}
				}
			}
		}
	}
}

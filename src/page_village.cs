/*
 * Drives the village screen. Init looks up the scene objects, clones 25 scroll items from a
 * template, runs Open once, and then leaves the page inactive until Open is called again. The
 * refresh methods read building state from DEF and push it into the items, the manager icon and
 * the open panel that appears only while DEF.gTutorial is 1. While that panel shows, each
 * OnClick_MakeVillage tap fills a gauge by 10. Once the gauge is full, OnClick_Open sets building
 * 0 to level 1 and saves, and a coroutine starts the frame-counted open motion that Update plays.
 * UpdateVillage advances the item gauges and pays coins on a timer while a particular armor
 * costume is worn.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class page_village : MonoBehaviour
{
    /// <summary>
    /// Reused to build the manager sprite name and level label; it is cleared with Remove before
    /// each string is built.
    /// </summary>
    StringBuilder m_TempStr = new StringBuilder();
    StringBuilder m_TempStrTerm = new StringBuilder();

	/// <summary>
	/// Seconds counted toward the next costume coin payout in UpdateVillage; it is reset to 0 after
	/// each payout.
	/// </summary>
	private float	m_FrameItem;
    /// <summary>
    /// Make gauge progress from 0 to 100 in steps of 10; OnClick_MakeVillage opens the village once
    /// it has reached 100.
    /// </summary>
    private int     m_MakeGage;
    /// <summary>
    /// Shared scratch vector: UpdateOpenMotion writes the alert offset into it and UpdateMake also
    /// overwrites it, so its value carries over between frames.
    /// </summary>
    private Vector3 m_TempVec;

    private GameObject m_UIScrollAtMax;
    private scroll_item_village m_POPMaxItem;
    private UIScrollView m_UIScroll;
    private UIGrid m_UIGrid;
    /// <summary>
    /// One item per building slot, 25 in all, each initialised with its own index; building 0 is
    /// refreshed through item 0.
    /// </summary>
    private scroll_item_village[] m_UIItem;

    private UIPanel m_UIOpen;
    private UISprite m_UIOpenPop;
    private UISprite m_UIOpenAlert;
    private UISprite m_UIOpenEffect;
    private UISprite m_UIMakePOP;
    private UISprite m_UIMakeGage1;
    private UISprite m_UIMakeGage2;
    private UISprite m_UIMakeGage3;
    private UISprite m_UIManagerIcon;
    private UILabel m_UIManagerLevel;
    private motion_button m_UIOpenButton;

    private MySoundPlay m_Sound;
    
    private UISprite m_UIShopMotion;
    private UISprite m_UIBTManager;

    pop m_POP;
    
    /// <summary>
    /// Frame counter for the open motion: 0 means idle, OnClick_Open_Button sets it to 1, and
    /// UpdateOpenMotion then adds one each frame.
    /// </summary>
    private int m_OpenTimer;
    /// <summary>
    /// Frame counter for the short shake after a make tap: 0 is idle, it runs from 1 to 4 and then
    /// drops back to 0.
    /// </summary>
    private int m_MakeTimer;
    screen_intro    m_Intro;
    page_field      m_PageField;

    pop_village_manager m_UIPOPManager;

    motion_pop m_POPTip;


    // Use this for initialization
    public void Init ()
    {
        // Must run before any other public method, because every cached reference below stays null
        // until then.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();
        
		m_Intro = GameObject.Find("UI Root").transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();

        m_UIScrollAtMax = transform.Find("scroll_max").gameObject;

        m_UIScroll      = transform.Find("scroll").GetComponent<UIScrollView>();
        m_UIGrid        = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
        // Fixed at 25 slots, matching the 25 buildings scanned by the loops in UpdateVillage and
        // RefreshManagerIcon.
        m_UIItem        = new scroll_item_village[25];

        scroll_item_village TempItem = m_UIGrid.transform.Find("item").GetComponent<scroll_item_village>();
        for (int i=0;i<m_UIItem.Length;i++)
        {
            // Each clone is parented to the template's parent so the grid lays it out, and its
            // local scale is reset to 1 because reparenting through transform.parent can change
            // it.
            m_UIItem[i] = Instantiate(TempItem, TempItem.transform.position, Quaternion.identity) as scroll_item_village;
            m_UIItem[i].transform.parent = TempItem.transform.parent;
            m_UIItem[i].transform.localScale = new Vector3(1,1,1);
            m_UIItem[i].gameObject.SetActive(true);
            m_UIItem[i].Init(i, false);
        }
        // The template itself is hidden so that only the 25 clones show in the grid.
        TempItem.gameObject.SetActive(false);

        m_UIManagerIcon     = transform.Find("manager").Find("icon").GetComponent<UISprite>();
        m_UIManagerLevel    = transform.Find("manager").Find("level").GetComponent<UILabel>();

        m_UIOpen            = transform.Find("open").GetComponent<UIPanel>();
        m_UIShopMotion      = transform.Find("shop").GetComponent<UISprite>();

        m_UIBTManager       = transform.Find("manager").GetComponent<UISprite>();
        
        m_UIPOPManager      = transform.Find("pop_village_manager").GetComponent<pop_village_manager>();
        m_UIPOPManager.Init();

        m_UIOpenPop         = m_UIOpen.transform.Find("pop").GetComponent<UISprite>();
        m_UIOpenAlert       = m_UIOpenPop.transform.Find("alert").GetComponent<UISprite>();
        m_UIOpenEffect      = m_UIOpen.transform.Find("open_effect").GetComponent<UISprite>();
        m_UIOpenButton      = m_UIOpenPop.transform.Find("button").GetComponent<motion_button>();
        m_UIMakePOP         = m_UIOpenPop.transform.Find("make_pop").GetComponent<UISprite>();
        m_UIMakeGage1       = m_UIMakePOP.transform.Find("gage_1").GetComponent<UISprite>();
        m_UIMakeGage2       = m_UIMakePOP.transform.Find("gage_2").GetComponent<UISprite>();
        m_UIMakeGage3       = m_UIMakePOP.transform.Find("gage_3").GetComponent<UISprite>();
		
		m_PageField			= GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        
		m_POPTip = transform.Find("pop_tip").GetComponent<motion_pop>();

        m_POPMaxItem    = m_UIScrollAtMax.transform.Find("item").GetComponent<scroll_item_village>();
        // The item under scroll_max is initialised as index 24 with the flag true, unlike the grid
        // items, which pass false.
        m_POPMaxItem.Init( 24, true );

        // Open refreshes every item and label once during setup; the page is hidden again at the
        // end of Init.
        Open();
        // While gTutorial is 1 the open panel shows and the shop and manager buttons stay
        // invisible until the open motion fades them in.
        if (DEF.gTutorial == 1)
        {
            m_UIOpen.gameObject.SetActive( true );
            m_UIShopMotion.alpha = 0;
            m_UIBTManager.alpha = 0;
        }
        else
        {
            m_UIOpen.gameObject.SetActive( false );
            m_UIShopMotion.alpha = 1;
            m_UIBTManager.alpha = 1;
        }

        gameObject.SetActive( false );
    }

    public void Open()
    {
        gameObject.SetActive(true);
        RefreshInfo();
        RefreshManagerIcon();
        
        for (int i=0;i<m_UIItem.Length;i++)
            m_UIItem[i].MoveEffect();
    }

    public void AfterReset()
    {
        // The scroll position is reset before the grid repositions its children, and then each
        // item handles its own reset.
        m_UIScroll.ResetPosition();
        
        m_UIGrid.Reposition();
        for (int i=0;i<m_UIItem.Length;i++)
            m_UIItem[i].AfterReset();
    }

    public void RefreshInfo()
    {
        // Shows the normal scroll and hides the max scroll, then refreshes all 25 items before the
        // tutorial check decides what stays visible.
        m_UIScrollAtMax.gameObject.SetActive( false );
        m_UIScroll.gameObject.SetActive(true);

        for (int i=0;i<m_UIItem.Length;i++)
        {
            m_UIItem[i].Refresh();
        }

        // In tutorial stage 1 the scroll is hidden again and only the open panel shows; the early
        // return skips the normal-state settings below.
        if( DEF.gTutorial == 1 )
        {
            m_UIOpen.gameObject.SetActive( true );
            m_UIShopMotion.GetComponent<UISprite>().alpha = 0;
            m_UIScroll.gameObject.SetActive( false );
            
            return;
        }
        
        m_UIOpen.gameObject.SetActive( false );
        m_UIShopMotion.GetComponent<UISprite>().alpha = 1;
        m_UIScroll.gameObject.SetActive(true);
    }

	public void OnClick_SaveOnce(int nIndex)
	{
        // nIndex indexes m_UIItem directly, so it must lie between 0 and 24.
        m_UIItem[nIndex].OnClick_SaveOnce();
    }

    public void ResetOff()
    {
        for (int i=0;i<m_UIItem.Length;i++)
            m_UIItem[i].ResetOff();
    }

    public void OnClick_Open()
    {
        m_UIScroll.gameObject.SetActive(true);
		
        m_UIOpenButton.Play();

        // Building 0 is set to level 1 and saved before the motion starts; only item 0 is
        // refreshed because only its level changed.
        DEF.SetVillageBuildingLevel(0, 1);
        DEF.SAVE();
        
        m_UIItem[0].Refresh();
        
        // The motion begins only after the coroutine's 0.1 second delay sets m_OpenTimer to 1.
        StartCoroutine(OnClick_Open_Button());
    }
    IEnumerator OnClick_Open_Button()
    {
		yield return new WaitForSeconds(0.1f);

        m_OpenTimer = 1;
        yield return null;
    }


    void Update()
    {
        UpdateOpenMotion();
        
        // The back key closes the tip and clears gBACKKEY so that the same press is consumed here.
        if (DEF.gBACKKEY && m_POPTip.gameObject.activeSelf )
        {
            m_POPTip.gameObject.SetActive( false );
            DEF.gBACKKEY = false;
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
        // The scroll is hidden too; the RefreshInfo call inside Open makes it visible again.
        m_UIScroll.gameObject.SetActive(false);
    }

    public void UpdateVillage()
    {
        for (int i=0;i<m_UIItem.Length;i++)
            m_UIItem[i].UpdateGage();
        
        // Coin payouts require the ARMOR costume with index 1 to be above level 0 and CHECK_SET to
        // return true.
        if( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 1 ) > 0
            && true == DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.ARMOR, 1 ) )
        {
            // The ability value is truncated to whole seconds and used as the payout interval;
            // with 5, each payout comes once m_FrameItem passes 5 seconds.
            int nSec = (int)DEF_COSTUME.getAbillity( DEF_COSTUME.SORT.ARMOR, 1 );
            
            m_FrameItem += Time.deltaTime;
            if( m_FrameItem > nSec )
            {
                m_FrameItem = 0;

                // Finds the highest built index, not a count: if buildings 0, 1 and 4 are built,
                // the result is 4.
                int nLastVillageNum = -1;
                for (int i=0;i<25;i++)
                {
                    if (DEF.VillageBuildingLevel(i) > 0)
                        nLastVillageNum = i;
                }

                // An index above 0 is required, which also keeps the modulo below from dividing by
                // zero when only building 0 is built.
                if ( nLastVillageNum > 0  )
                {
                    // Picks a building from 0 to nLastVillageNum - 1; with 4, Random.Range(0, 100)
                    // gives 0 to 99 and the remainder is 0 to 3.
                    int rand = Random.Range(0, 100) % (nLastVillageNum);

                    // When the costume is awakened, the payout always uses the highest built
                    // building instead of a random one.
                    if( DEF_COSTUME.getAwake( DEF_COSTUME.SORT.ARMOR, 1 ) == true )
                    {
                        rand = nLastVillageNum;
                    }

                    if (rand >= 0){
                        DEF.PlusCoin(DEF_Balancing_Village.getVillage_GetGold(rand, false));
                    }
                }
            }
        }
    }

    public bool OnClick_MakeVillage()
    {
        // Taps are ignored while the intro screen is active.
        if(m_Intro.gameObject.activeSelf == true)
        {
            return false;
        }

        // Each tap below 100 adds 10, starts the shake and sets all three gauges to m_MakeGage /
        // 100. From 0, ten taps reach 100 with a fill of 1.0, and the eleventh tap opens the
        // village and returns true.
        if (m_MakeGage < 100)
        {
            m_MakeGage += 10;
            m_MakeTimer = 1;
            m_UIMakeGage2.fillAmount = 0.01f * m_MakeGage;
            m_UIMakeGage3.fillAmount = 0.01f * m_MakeGage;
            m_UIMakeGage1.fillAmount = 0.01f * m_MakeGage;
            return false;
        }

        OnClick_Open();
        return true;
    }

    public void OnClick_CoinShop()
    {
		StartCoroutine( OnClick_CoinShop_Button() );
    }
    
    IEnumerator OnClick_CoinShop_Button()
    {
        // The shop is opened only after a 0.15 second delay.
        yield return new WaitForSeconds( 0.15f );
		
		m_PageField.OnClick_GoShop_TapJewel( 0 );
		m_PageField.OnClick_GoShop_SetScroll( 219, 2 );
        yield return null;
    }

    public void OnClick_Manager()
    {
        // The manager popup opens only while DEF.gVillageManager is below 25; at 25 or more the
        // tap does nothing.
        if (DEF.gVillageManager < 25)
        {
            StartCoroutine(OnClick_Manager_Button());
        }
    }
    
    IEnumerator OnClick_Manager_Button()
    {
        yield return new WaitForSeconds(0.15f);

        m_UIPOPManager.Open();
        yield return null;
    }

    void UpdateOpenMotion()
    {
		// Timeline by frame count: frames 2 to 5 raise the alert to y 155, 157, 160 and 165.
		// Frames 6 to 12 drop it by 10 each, so frame 6 gives 135 and frame 12 gives 75. Frames 13
		// to 29 fade in the open effect by 0.1 per frame, and frame 30 hides the popup. Frames 31
		// to 59 fade in the shop and manager buttons by 0.05 per frame. From frame 60 the effect
		// fades out, and at about frame 70 the open panel is hidden.
		if (m_OpenTimer > 0)
		{
            // The counter keeps growing after the motion ends and nothing in this class sets it
            // back to 0, so once opening starts the else branch to UpdateMake no longer runs.
            m_OpenTimer += 1;

            if (m_OpenTimer == 2)
                m_TempVec.Set(0, 155, 0);
            else if (m_OpenTimer == 3)
                m_TempVec.Set(0, 157, 0);
            else if (m_OpenTimer == 4)
                m_TempVec.Set(0, 160, 0);
            else if (m_OpenTimer == 5)
                m_TempVec.Set(0, 165, 0);
            else if (m_OpenTimer < 13)
                m_TempVec.Set(0, 165 - (m_OpenTimer - 3) * 10, 0);
            else if (m_OpenTimer < 30)
                m_UIOpenEffect.alpha = (m_OpenTimer - 13) * 0.1f;
            else if (m_OpenTimer == 30)
                m_UIOpenPop.gameObject.SetActive(false);
            else if (m_OpenTimer < 60)
            {
                m_UIShopMotion.alpha = (m_OpenTimer - 30) * 0.05f;
                m_UIBTManager.alpha = (m_OpenTimer - 30) * 0.05f;
            }
            else if (m_OpenTimer >= 60)
            {
                m_UIOpenEffect.alpha = 1.0f - (m_OpenTimer - 60) * 0.1f;
                if (m_UIOpenEffect.alpha <= 0.0f)
                    m_UIOpen.gameObject.SetActive(false);
            }

            // Applied on every frame of the motion; after frame 12 m_TempVec keeps its last value,
            // so the alert stays at y 75.
            m_UIOpenAlert.transform.localPosition = m_TempVec;
        }
		else
			UpdateMake();
	}

    void UpdateMake()
    {
        // The vector is zeroed on every idle frame; after a make tap it gets z offsets of -65, -70
        // and -65 over three frames before the counter returns to 0, ready for the next tap.
        m_TempVec.Set(0, 0, 0);
        if (m_MakeTimer > 0)
        {
            m_MakeTimer += 1;

            if (m_MakeTimer == 2)
                m_TempVec.Set(0, 0, -65);
            else if (m_MakeTimer == 3)
                m_TempVec.Set(0, 0, -70);
            else if (m_MakeTimer == 4)
            {
                m_TempVec.Set(0, 0, -65);
                m_MakeTimer = 0;
            }
        }
    }

    public void RefreshManagerIcon()
    {
        // The icon shows the next manager level, capped at 25: level 3 gives shop_4, and level 25
        // or more gives shop_25.
        int level = DEF.gVillageManager;
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("shop_");
        int targetmani = (level + 1) > 25 ? 25 : level + 1;
        m_TempStr.Append(targetmani.ToString());
        m_UIManagerIcon.spriteName = m_TempStr.ToString();

        // Counts built buildings, unlike UpdateVillage, which looks for the highest built index.
        int no = 0;
        for (int i = 0; i < 25; i++)
        {
            if (DEF.VillageBuildingLevel(i) > 0)
                no += 1;
        }

        m_TempStr.Remove(0, m_TempStr.Length);
        // The label reads level over built count in NGUI colour tags; with level 2 and 5 buildings
        // it is [ff0000]2[ffffff] / 5, red while the level is below the count.
        if (level < no)
            m_TempStr.Append("[ff0000]");
        m_TempStr.Append(level.ToString());
        m_TempStr.Append("[ffffff] / ");
        m_TempStr.Append(no.ToString());
        m_UIManagerLevel.text = m_TempStr.ToString();

        for (int i = 0; i < m_UIItem.Length; i++)
            m_UIItem[i].Refresh();
    }

    public void OnClick_OpenTip()
    {
        // The back-key handling in Update closes the tip again.
        m_POPTip.gameObject.SetActive( true );
    }

    #region Tutorial

    public void OnClick_Tutorial_Once( int nIndex )
    {
        // Tutorial taps call the item's OnClick_UP directly; OnClick_Tutorial_UpNext always uses
        // item 1.
        m_UIItem[nIndex].OnClick_UP();
    }
    
    public void OnClick_Tutorial_UpNext()
    {
        m_UIItem[1].OnClick_UP();
    }
    
    public void OnClick_Tutorial_OpenManager()
    {
        m_UIPOPManager.Open();
    }
    
    public void OnClick_Tutorial_BuyManager()
    {
        // BuyManager is called with false, and the popup is closed in the same call.
        m_UIPOPManager.BuyManager( false );
        m_UIPOPManager.OnClick_Close();
    }

    #endregion

    public void ButtonSound()
    {
    }
}

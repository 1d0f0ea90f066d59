/*
 * Shows a popup that offers either the three one-time starter packages or, once all three are
 * bought, the three monthly packages, and sends the player to the matching shop entry when one is
 * tapped. Init must run first: it caches every child widget by name and stores the owning
 * pop_event, which Update uses to close the popup on the back key. Open picks the page from
 * GetBuyCount, which reads purchase flags in DEF, then sets visibility, positions, level labels
 * and amounts. Each click handler hides the popup, opens the shop page, scrolls it and asks
 * page_shop to show the chosen offer.
 */
using UnityEngine;

public class pop_event_shop : MonoBehaviour
{
    /// <summary>
    /// Set in Init from this object's own component; Open plays it to animate the popup in.
    /// </summary>
    private motion_pop m_UIPOP;
    public page_field m_PageField;
    public page_shop m_PageShop;
    public UISprite m_UIIcon;
    private GameObject m_PageStartPackage;
    private GameObject m_PageMonthPackage;
    private UILabel m_StartPackageTitle;
    private UIGrid m_StartPackageGrid;
    private pop_event m_POPEvent;
    /// <summary>
    /// Starter item sprites, indexed 0 to 2 in the same order as the DEF flags gPackageCash,
    /// gPackageCashBig and gPackage3 that Open checks.
    /// </summary>
    private UISprite[] m_StartPackage = new UISprite[3];
    /// <summary>
    /// The on and off buttons are children of each starter item; Open leaves exactly one of the two
    /// active per slot.
    /// </summary>
    private UISprite[] m_StartPackageButtonOn = new UISprite[3];
    private UISprite[] m_StartPackageButtonOff = new UISprite[3];
    private UISprite[] m_MonthPackageButtonOn = new UISprite[3];
    private UISprite[] m_MonthPackageButtonOff = new UISprite[3];
    /// <summary>
    /// Level and amount labels for the monthly items: index 0 is cash, 1 soul and 2 ruby, matching
    /// the order Open fills them in.
    /// </summary>
    private UILabel[] m_MonthPackageLevel = new UILabel[3];
    private UILabel[] m_MonthPackageCash = new UILabel[3];
    /// <summary>
    /// Shared scratch builder and vector, reused across calls rather than created per label; the
    /// builder is emptied with Remove before each label is built.
    /// </summary>
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    private Vector3 m_TempVec = new Vector3();

    /// <summary>
    /// Requires Init to have run. With fewer than three starter flags set the starter page is
    /// shown, otherwise the monthly page.
    /// </summary>
    public void Open()
    {
        m_UIPOP.Play();

        // GetBuyCount yields 0 to 3, so the else branch runs only when all three starter flags are
        // above zero.
        if (GetBuyCount() < 3)
        {
            m_PageStartPackage.gameObject.SetActive(true);
            m_PageMonthPackage.gameObject.SetActive(false);

            // Everything is hidden first so each slot ends in a known state whatever the previous
            // Open left behind.
            m_StartPackage[0].gameObject.SetActive(false);
            m_StartPackage[1].gameObject.SetActive(false);
            m_StartPackage[2].gameObject.SetActive(false);
            m_StartPackageButtonOn[0].gameObject.SetActive(false);
            m_StartPackageButtonOn[1].gameObject.SetActive(false);
            m_StartPackageButtonOn[2].gameObject.SetActive(false);
            m_StartPackageButtonOff[0].gameObject.SetActive(false);
            m_StartPackageButtonOff[1].gameObject.SetActive(false);
            m_StartPackageButtonOff[2].gameObject.SetActive(false);

            // A zero flag means not bought: the item and its active button are shown. A bought
            // item stays hidden, and its off button, though activated, sits under that hidden
            // item.
            if (DEF.gPackageCash == 0)
            {
                m_StartPackage[0].gameObject.SetActive(true);
                m_StartPackageButtonOn[0].gameObject.SetActive(true);
            }
            else
            {
                m_StartPackageButtonOff[0].gameObject.SetActive(true);
            }
            if (DEF.gPackageCashBig == 0)
            {
                m_StartPackage[1].gameObject.SetActive(true);
                m_StartPackageButtonOn[1].gameObject.SetActive(true);
            }
            else
            {
                m_StartPackageButtonOff[1].gameObject.SetActive(true);
            }
            if (DEF.gPackage3 == 0)
            {
                m_StartPackage[2].gameObject.SetActive(true);
                m_StartPackageButtonOn[2].gameObject.SetActive(true);
            }
            else
            {
                m_StartPackageButtonOff[2].gameObject.SetActive(true);
            }

            // Reposition runs after visibility is final so the grid lays out the current set of
            // items.
            m_StartPackageGrid.Reposition();

            // Each bought package moves grid and title down by 150. With one bought the grid goes
            // to y -203 and the title to 87; with none, -53 and 237; with two, -353 and -63.
            m_TempVec.Set(0.0f, -53.0f - GetBuyCount() * (float)150, 0.0f);
            m_StartPackageGrid.transform.localPosition = m_TempVec;

            m_TempVec.Set(0.0f, (237.0f - GetBuyCount() * (float)150), 0.0f);
            m_StartPackageTitle.transform.localPosition = m_TempVec;
        }
        else
        {
            // Reached only when all three starter flags are set.
            m_PageStartPackage.gameObject.SetActive(false);
            m_PageMonthPackage.gameObject.SetActive(true);

            m_MonthPackageButtonOn[0].gameObject.SetActive(false);
            m_MonthPackageButtonOn[1].gameObject.SetActive(false);
            m_MonthPackageButtonOn[2].gameObject.SetActive(false);
            m_MonthPackageButtonOff[0].gameObject.SetActive(false);
            m_MonthPackageButtonOff[1].gameObject.SetActive(false);
            m_MonthPackageButtonOff[2].gameObject.SetActive(false);

            // Builds a year*100+month stamp: month 7 of year Y gives Y*100+7. A later month always
            // compares greater, even across a year change, since January of the next year gives
            // (Y+1)*100+1, above Y*100+12.
            int nDate = System.DateTime.Now.Year * 100;
            nDate = nDate + System.DateTime.Now.Month;

            // The on button appears only when the current stamp is strictly greater than the
            // stored one, so a stored stamp equal to the current month shows the off button until
            // the month changes.
            if (nDate > DEF.gMonthPackageCashDay)
            {
                m_MonthPackageButtonOn[0].gameObject.SetActive(true);
            }
            else
            {
                m_MonthPackageButtonOff[0].gameObject.SetActive(true);
            }

            if (nDate > DEF.gMonthPackageSoulDay)
            {
                m_MonthPackageButtonOn[1].gameObject.SetActive(true);
            }
            else
            {
                m_MonthPackageButtonOff[1].gameObject.SetActive(true);
            }

            if (nDate > DEF.gMonthPackageRubyDay)
            {
                m_MonthPackageButtonOn[2].gameObject.SetActive(true);
            }
            else
            {
                m_MonthPackageButtonOff[2].gameObject.SetActive(true);
            }

            // The amount grows by 10000 per level and is capped at 200000: level 3 gives 130000,
            // level 10 or above gives 200000.
            int nCash = 100000 + 10000 * DEF.gMonthPackageCash;
            nCash = ((nCash >= 200000) ? 200000 : nCash);

            // The label reads LV. and the level plus one, or MAX from level 10, then a color tag
            // and the level times 10 as a percent; level 3 gives LV.4 with +30%. The percent is
            // not capped.
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("LV.");
            if (DEF.gMonthPackageCash >= 10)
            {
                m_TempStr.Append("MAX");
            }
            else
            {
                m_TempStr.Append((DEF.gMonthPackageCash + 1).ToString());
            }
            m_TempStr.Append(" [ffffff55]+");
            m_TempStr.Append((DEF.gMonthPackageCash * 10).ToString());
            m_TempStr.Append("%");

            m_MonthPackageLevel[0].text = m_TempStr.ToString();
            // The n0 format adds group separators from the current culture and no decimals, so
            // 130000 shows as 130,000 under an English culture.
            m_MonthPackageCash[0].text = string.Format("{0:n0}", nCash);

            // Same scheme as cash at half scale: 50000 plus 5000 per level, capped at 100000;
            // level 2 gives 60000.
            int nSoul = 50000 + 5000 * DEF.gMonthPackageSoul;
            nSoul = ((nSoul >= 100000) ? 100000 : nSoul);

            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("LV.");
            if (DEF.gMonthPackageSoul >= 10)
            {
                m_TempStr.Append("MAX");
            }
            else
            {
                m_TempStr.Append((DEF.gMonthPackageSoul + 1).ToString());
            }
            m_TempStr.Append(" [ffffff55]+");
            m_TempStr.Append((DEF.gMonthPackageSoul * 10).ToString());
            m_TempStr.Append("%");

            m_MonthPackageLevel[1].text = m_TempStr.ToString();
            m_MonthPackageCash[1].text = string.Format("{0:n0}", nSoul);

            // Ruby uses 10000 plus 1000 per level, capped at 20000; level 4 gives 14000.
            int nRuby = 10000 + 1000 * DEF.gMonthPackageRuby;
            nRuby = ((nRuby >= 20000) ? 20000 : nRuby);

            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("LV.");
            if (DEF.gMonthPackageRuby >= 10)
            {
                m_TempStr.Append("MAX");
            }
            else
            {
                m_TempStr.Append((DEF.gMonthPackageRuby + 1).ToString());
            }
            m_TempStr.Append(" [ffffff55]+");
            m_TempStr.Append((DEF.gMonthPackageRuby * 10).ToString());
            m_TempStr.Append("%");

            m_MonthPackageLevel[2].text = m_TempStr.ToString();
            m_MonthPackageCash[2].text = string.Format("{0:n0}", nRuby);
        }
    }

    /// <summary>
    /// Hides this popup, opens the shop through page_field, scrolls it to offset 1230 and lets
    /// page_shop show the first starter offer. The two handlers below differ only in the page_shop
    /// call.
    /// </summary>
    public void OnClick_Once_Small()
    {
        gameObject.SetActive(false);

        m_PageField.OnClick_GoShop();
        m_PageField.OnClick_GoShop_SetScroll(1230, 1);

        m_PageShop.OnClick_ShowStarterCash();
    }

    public void OnClick_Once_Big()
    {
        gameObject.SetActive(false);

        m_PageField.OnClick_GoShop();
        m_PageField.OnClick_GoShop_SetScroll(1230, 1);

        m_PageShop.OnClick_ShowStarterCashBig();
    }

    public void OnClick_Once_Big_Ruby()
    {
        gameObject.SetActive(false);

        m_PageField.OnClick_GoShop();
        m_PageField.OnClick_GoShop_SetScroll(1230, 1);

        m_PageShop.OnClick_ShowStarterRuby();
    }

    /// <summary>
    /// The scroll offset is 123 times (13 minus the buy count). The monthly page is shown only when
    /// the count is 3, so this gives 123*10 = 1230, the same offset the starter handlers use.
    /// </summary>
    public void OnClick_Month_Cash()
    {
        gameObject.SetActive(false);

        m_PageField.OnClick_GoShop();
        m_PageField.OnClick_GoShop_SetScroll((123 * (13 - GetBuyCount())), 1);

        m_PageShop.OnClick_Monthly_Package_Cash();
    }
    public void OnClick_Month_Soul()
    {
        gameObject.SetActive(false);

        m_PageField.OnClick_GoShop();
        m_PageField.OnClick_GoShop_SetScroll((123 * (13 - GetBuyCount())), 1);

        m_PageShop.OnClick_Monthly_Package_Soul();
    }
    public void OnClick_Month_Ruby()
    {
        gameObject.SetActive(false);

        m_PageField.OnClick_GoShop();
        m_PageField.OnClick_GoShop_SetScroll((123 * (13 - GetBuyCount())), 1);

        m_PageShop.OnClick_Monthly_Package_Ruby();
    }

    /// <summary>
    /// Counts how many of the three starter flags are above zero, giving 0 to 3; Open and the
    /// monthly scroll offset both depend on it.
    /// </summary>
    private int GetBuyCount()
    {
        int nCount = 0;
        if (DEF.gPackageCash > 0)
        {
            nCount++;
        }
        if (DEF.gPackageCashBig > 0)
        {
            nCount++;
        }
        if (DEF.gPackage3 > 0)
        {
            nCount++;
        }

        return nCount;
    }

    /// <summary>
    /// Must be called before Open or Update, since every widget reference and the pop_event used
    /// for closing are set here. Lookups use fixed child names; a missing child makes Find return
    /// null and the chained call throw.
    /// </summary>
    public void Init(pop_event nPOPEvent)
    {
        m_POPEvent = nPOPEvent;
        m_UIPOP = GetComponent<motion_pop>();

        m_PageStartPackage = gameObject.transform.Find("tap_starter_package").gameObject;
        m_PageMonthPackage = gameObject.transform.Find("tap_month_package").gameObject;

        m_StartPackageTitle = m_PageStartPackage.transform.Find("title").GetComponent<UILabel>();
        m_StartPackageGrid = m_PageStartPackage.transform.Find("Grid").GetComponent<UIGrid>();

        m_StartPackage[0] = m_PageStartPackage.transform.Find("Grid").Find("item_starter1").GetComponent<UISprite>();
        m_StartPackage[1] = m_PageStartPackage.transform.Find("Grid").Find("item_starter2").GetComponent<UISprite>();
        m_StartPackage[2] = m_PageStartPackage.transform.Find("Grid").Find("item_starter3").GetComponent<UISprite>();
        m_StartPackageButtonOn[0] = m_PageStartPackage.transform.Find("Grid").Find("item_starter1").Find("bt_up").GetComponent<UISprite>();
        m_StartPackageButtonOn[1] = m_PageStartPackage.transform.Find("Grid").Find("item_starter2").Find("bt_up").GetComponent<UISprite>();
        m_StartPackageButtonOn[2] = m_PageStartPackage.transform.Find("Grid").Find("item_starter3").Find("bt_up").GetComponent<UISprite>();
        m_StartPackageButtonOff[0] = m_PageStartPackage.transform.Find("Grid").Find("item_starter1").Find("bt_up_end").GetComponent<UISprite>();
        m_StartPackageButtonOff[1] = m_PageStartPackage.transform.Find("Grid").Find("item_starter2").Find("bt_up_end").GetComponent<UISprite>();
        m_StartPackageButtonOff[2] = m_PageStartPackage.transform.Find("Grid").Find("item_starter3").Find("bt_up_end").GetComponent<UISprite>();

        // The monthly page reuses the item_starter child names inside its own Grid.
        m_MonthPackageButtonOn[0] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter1").Find("bt_up").GetComponent<UISprite>();
        m_MonthPackageButtonOn[1] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter2").Find("bt_up").GetComponent<UISprite>();
        m_MonthPackageButtonOn[2] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter3").Find("bt_up").GetComponent<UISprite>();
        m_MonthPackageButtonOff[0] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter1").Find("bt_up_end").GetComponent<UISprite>();
        m_MonthPackageButtonOff[1] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter2").Find("bt_up_end").GetComponent<UISprite>();
        m_MonthPackageButtonOff[2] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter3").Find("bt_up_end").GetComponent<UISprite>();

        m_MonthPackageLevel[0] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter1").Find("level").GetComponent<UILabel>();
        m_MonthPackageLevel[1] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter2").Find("level").GetComponent<UILabel>();
        m_MonthPackageLevel[2] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter3").Find("level").GetComponent<UILabel>();

        m_MonthPackageCash[0] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter1").Find("cash").GetComponent<UILabel>();
        m_MonthPackageCash[1] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter2").Find("cash").GetComponent<UILabel>();
        m_MonthPackageCash[2] = m_PageMonthPackage.transform.Find("Grid").Find("item_starter3").Find("cash").GetComponent<UILabel>();

        // The icon child of m_UIIcon sits at x 0 when the manager level is 0 and is shifted left
        // by 51 otherwise.
        if (DEF.gManagerLevel == 0)
        {
            m_TempVec.Set(0.0f, 0.0f, 0.0f);
        }
        else
        {
            m_TempVec.Set(-51.0f, 0.0f, 0.0f);
        }
        m_UIIcon.transform.Find("icon").gameObject.transform.localPosition = m_TempVec;
    }

    /// <summary>
    /// Runs each frame while this popup is active; a pending back key flag is cleared and the close
    /// is routed through pop_event rather than by hiding this object directly.
    /// </summary>
    void Update()
    {
        if (DEF.gBACKKEY == true)
        {
            DEF.gBACKKEY = false;
            m_POPEvent.OnClick_Close();
        }
    }
}

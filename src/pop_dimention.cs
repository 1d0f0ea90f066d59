/*
 * Runs a gacha popup for 30 collectible dimension items. Awake builds the scroll list and caches
 * UI references, and Open shows the detail panel for the highest owned index. OpenResult spends
 * DEF.Dimention, rolls an item, raises its count in DEF.gDimention, saves, and shows a result
 * popup. Item counts map to a level and a gauge fill through square thresholds in GetItemLevel and
 * GetItemGage, and GetValue turns the level into the number shown in the description. Update
 * animates the result gauge and refreshes the cost timer; while m_ResultTimer is nonzero,
 * CloseResult does nothing, so the animation must finish before the result can close.
 */
using UnityEngine;
using System.Collections.Generic;

///------뽑기--------- 
public class pop_dimention : MonoBehaviour
{
    /// <summary>
    /// Also sets the size of m_Item and the number of frames Update waits before the result gauge
    /// starts moving.
    /// </summary>
    public const int MAX_DIMENTION = 30; //전체뽑기 갯수 - 아이템아이콘갯수 

    /// <summary>
    /// 0 lets CloseResult close the result; OpenResult sets 1 to start the gauge animation, and
    /// Update counts it up each frame and sets it back to 0 when the gauge reaches its target.
    /// </summary>
    int m_ResultTimer; // automaitc off
    scroll_item_dimention[] m_Item = new scroll_item_dimention[MAX_DIMENTION];
    UIScrollView m_UIScroll;
    UIGrid m_UIGrid;
    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    Vector3 m_TempVec;

    // 설명
    UILabel m_UIName;
    UISprite m_UIIcon;
    UILabel m_UILevel;
    UISprite m_UIGage;
    UISprite m_UINew;
    ug_arrow m_UIStar;
    // 결과 
    GameObject m_POPResultGameObject;
    motion_pop m_POPResult;
    UISprite m_POPResultMax;
    UILabel m_POPResultMaxReward;
    UILabel m_UIResultTitle;
    UILabel m_UIResultLevel;
    UISprite m_UIResultIcon;
    ug_arrow m_UIResultStar;
    UISprite m_UIResultGage;
    UISprite m_UIResultNew;
    /// <summary>
    /// Gauge fill before and after the pull; Update moves m_ItemBeforeGage toward m_ItemNowGage and
    /// treats a larger before value as a wrap past 1.0 into the next level.
    /// </summary>
    float m_ItemBeforeGage;
    float m_ItemNowGage;
    int m_ItemBeforeLevel;
    int m_ItemNowLevel;
    int m_ResultItem;
    /// <summary>
    /// Amount passed to DEF.UseCash when a pull lands on an item already at level 10.
    /// </summary>
    int m_RewardMax;
    // 버튼
    UILabel m_UINeedDimention;
    UILabel m_UITimeRefresh;
    long m_ClientRefreshTime;
    UISprite m_UIEmpty;
    //=========================
    // 이벤트
    //=========================
    pop m_POP;

    void Awake()
    {
        // Used only to show the alert for too little DEF.Dimention in OpenResult.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();


        m_UIEmpty = transform.Find("empty").GetComponent<UISprite>();
        m_UIName = transform.Find("text").Find("title").GetComponent<UILabel>();
        m_UIIcon = transform.Find("text").Find("icon").GetComponent<UISprite>();
        m_UIIcon = transform.Find("text").Find("icon").GetComponent<UISprite>();
        m_UILevel = transform.Find("text").Find("level").GetComponent<UILabel>();
        m_UIGage = transform.Find("text").Find("gage").GetComponent<UISprite>();
        m_UINew = transform.Find("text").Find("new").GetComponent<UISprite>();
        m_UIStar = transform.Find("text").Find("icon").Find("star").GetComponent<ug_arrow>();


        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        m_POPResultGameObject = transform.Find("pop_result").gameObject;
        m_POPResult = transform.Find("pop_result").Find("pop").GetComponent<motion_pop>();
        m_UIResultTitle = m_POPResult.transform.Find("title").GetComponent<UILabel>();
        m_UIResultLevel = m_POPResult.transform.Find("level").GetComponent<UILabel>();
        m_UIResultIcon = m_POPResult.transform.Find("icon").GetComponent<UISprite>();
        m_UIResultStar = m_POPResult.transform.Find("arrow").GetComponent<ug_arrow>();
        m_UIResultGage = m_POPResult.transform.Find("gage").GetComponent<UISprite>();
        m_UIResultNew = m_POPResult.transform.Find("new").GetComponent<UISprite>();
        m_POPResultMax = m_POPResult.transform.Find("max").GetComponent<UISprite>();
        m_POPResultMaxReward = m_POPResultMax.transform.Find("reward").GetComponent<UILabel>();

        m_UITimeRefresh = transform.Find("button").Find("time").GetComponent<UILabel>();
        m_UINeedDimention = transform.Find("button").Find("dimention").GetComponent<UILabel>();

        // The grid's existing child named item is a template: it is cloned MAX_DIMENTION times
        // under the same parent, each clone gets its index through Refresh, and the template is
        // then hidden.
        scroll_item_dimention tGagaItem = m_UIGrid.transform.Find("item").GetComponent<scroll_item_dimention>();

        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i] = (scroll_item_dimention)Instantiate(tGagaItem, tGagaItem.transform.position, Quaternion.identity);
            m_Item[i].transform.parent = tGagaItem.transform.parent;
            // Setting transform.parent keeps world scale, so local scale is forced back to 1 to
            // match the grid.
            m_Item[i].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            m_Item[i].gameObject.SetActive(true);
            m_Item[i].Refresh(i);
        }


        tGagaItem.gameObject.SetActive(false);
        m_UIScroll.ResetPosition();
        m_UIGrid.Reposition();
    }

    public void Open()
    {
        gameObject.SetActive(true);
        // The cost label is refilled on every open, because UpdateRefreshTime may have reset the
        // count while the popup was closed.
        m_UINeedDimention.text = getNeedDimetion(DEF.gDimentionCount).ToString();
        m_UIScroll.ResetPosition();
        m_UIGrid.Reposition();

        // The loop keeps overwriting tFocus, so it ends as the highest index with a nonzero count;
        // -1 means nothing is owned and the empty sprite is shown instead of details.
        int tFocus = -1;

        for (int i = 0; i < DEF.gDimention.Length; i++)
        {
            if (DEF.gDimention[i] > 0)
            {
                tFocus = i;
            }
        }

        if (tFocus < 0)
        {
            m_UIEmpty.gameObject.SetActive(true);
        }
        else
        {
            ChangeText(tFocus, -1);
            MoveScroll(tFocus);
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// nIndex picks the item whose details fill the panel; nNew is handed to every list entry's
    /// SetFocus, as -1 from Open and as the pulled index after a pull.
    /// </summary>
    public void ChangeText(int nIndex, int nNew)
    {
        m_UIEmpty.gameObject.SetActive(false);
        m_UIName.gameObject.SetActive(true);
        m_UIIcon.gameObject.SetActive(true);
        m_UILevel.gameObject.SetActive(true);
        m_UIGage.gameObject.SetActive(true);

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("dimention_");
        m_TempStr.Append((nIndex + 1).ToString());
        m_UIIcon.spriteName = m_TempStr.ToString();
        // The star tier comes from the index in groups of six: indices 0-5 give 1, 6-11 give 2,
        // 12-17 give 3, and so on.
        m_UIStar.Show(nIndex / 6 + 1, true, 12);

        int tItemMy = DEF.gDimention[nIndex];
        float tItemNxp = GetItemGage(tItemMy);
        int tItemLV = GetItemLevel(tItemMy);

        m_TempStr.Remove(0, m_TempStr.Length);
        // NGUI colour markup wraps the name, and [-] ends the colour before the description, whose
        // [%] placeholder takes the GetValue number.
        m_TempStr.Append("[EBAC2BFF]");
        m_TempStr.Append(GLOBAL.DIMENTION_NAME[nIndex]);
        m_TempStr.Append("[-]\n");
        m_TempStr.Append(GLOBAL.DIMENTION_TEXT[nIndex].Replace("[%]", GetValue(nIndex).ToString()));
        m_UIName.text = m_TempStr.ToString();

        // A negative gauge means either count 0 (not owned, so the level label is hidden) or count
        // 100 or more (level 10, shown as LV.MAX); the gauge is hidden in both cases.
        if (tItemNxp < 0)
        {
            if (tItemLV >= 10)
            {
                m_UILevel.gameObject.SetActive(true);
                m_UILevel.text = "LV.MAX";
            }
            else
            {
                m_UILevel.gameObject.SetActive(false);
            }
            m_UIGage.gameObject.SetActive(false);
        }
        else
        {
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append("LV.");
            m_TempStr.Append(tItemLV);
            m_UILevel.text = m_TempStr.ToString();
            m_UIGage.fillAmount = tItemNxp;
            m_UILevel.gameObject.SetActive(true);
            m_UIGage.gameObject.SetActive(true);
        }

        // Every list entry is refreshed so the new counts and the focus highlight show after a
        // pull.
        for (int i = 0; i < m_Item.Length; i++)
        {
            m_Item[i].RefreshInfo();
            m_Item[i].SetFocus(nIndex, nNew);
        }
    }


    public void MoveScroll(int nItem)
    {
    }

    /// <summary>
    /// Checks and spends the current cost, counts the pull, rolls an item and raises its count,
    /// saves, then fills and plays the result popup.
    /// </summary>
    public void OpenResult()
    {
        int tNeedDimention = getNeedDimetion(DEF.gDimentionCount);
        if (DEF.Dimention < tNeedDimention)
        {
            m_POP.Open("alert_less_dimention");
        }
        else
        {
            DEF.Dimention -= tNeedDimention;
            DEF.gDimentionCount++;
            // The first pull of a cycle starts a 24-hour window (86400000 ms) from the server
            // time; a negative time base resets the count and returns without rolling.
            if (DEF.gDimentionCount == 1)
            {
                long tServerTime = MyCheckTimeCheat.GetInstance().getTimeBase();
                if (tServerTime < 0)
                {
                    // 치팅유저
                    DEF.gDimentionCount = 0;
                    return;
                }
                else
                {
                    DEF.gDimentionTime = tServerTime + 86400000L;
                }
            }

            // Recomputed after the increment so the button shows the cost of the next pull.
            tNeedDimention = getNeedDimetion(DEF.gDimentionCount);
            m_UINeedDimention.text = tNeedDimention.ToString();


            // Range(0, 10000) excludes 10000, so the modulo gives 0-999 evenly: below 150 selects
            // tier 3, 150-399 selects tier 2, and 400 or more keeps tier 1.
            int tRandom = UnityEngine.Random.Range(0, 10000) % 1000;

            int tRandomItemMax = 1;
            if (tRandom < 10)
            {
                // 초월전설
                tRandomItemMax = 3;
            }
            else if (tRandom < 50)
            {
                // 초월전설
                tRandomItemMax = 3;
            }
            else if (tRandom < 150)
            {
                // 초월전설
                tRandomItemMax = 3;
            }
            else if (tRandom < 400)
            {
                tRandomItemMax = 2;
            }

            // The tier picks a block of six indices and tRandom % 6 picks the slot in it, so
            // results stay within 0-17; e.g. tRandom 237 gives tier 2, and 237 % 6 = 3 gives index
            // 9.
            m_ResultItem = (tRandomItemMax - 1) * 6 + (tRandom % 6);

            m_ItemBeforeGage = GetItemGage(DEF.gDimention[m_ResultItem]);
            m_ItemBeforeLevel = GetItemLevel(DEF.gDimention[m_ResultItem]);

            // At level 10 the count is not raised; the max branch below shows a reward instead.
            if (m_ItemBeforeLevel == 10)
            {
            }
            else
            {
                DEF.gDimention[m_ResultItem]++;
                m_ItemNowGage = GetItemGage(DEF.gDimention[m_ResultItem]);
                m_ItemNowLevel = GetItemLevel(DEF.gDimention[m_ResultItem]);
            }

            DEF.SAVE();
            DEF.SAVE_DEVICE();

            m_UIResultTitle.text = GLOBAL.DIMENTION_NAME[m_ResultItem];
            m_TempStr.Remove(0, m_TempStr.Length); m_TempStr.Append("dimention_"); m_TempStr.Append((m_ResultItem + 1).ToString());
            m_UIResultIcon.spriteName = m_TempStr.ToString();
            m_UIResultStar.Load();
            m_UIResultStar.Show(tRandomItemMax, true, 12);
            m_TempStr.Remove(0, m_TempStr.Length); m_TempStr.Append("LV."); m_TempStr.Append(m_ItemBeforeLevel);
            m_UIResultLevel.text = m_TempStr.ToString();
            if (m_ItemBeforeLevel < 10)
            {
                // A negative before-gauge means the item had count 0, so the popup shows the new
                // mark with timer 0; otherwise the gauge starts at the old fill, and timer 1 lets
                // Update animate it.
                if (m_ItemBeforeGage < 0)
                {
                    m_ResultTimer = 0;
                    m_UIResultGage.gameObject.SetActive(false);
                    m_UIResultNew.gameObject.SetActive(true);

                    ChangeText(m_ResultItem, m_ResultItem);
                }
                else
                {
                    m_ResultTimer = 1;
                    m_UIResultGage.gameObject.SetActive(true);
                    m_UIResultNew.gameObject.SetActive(false);
                    m_UIResultGage.fillAmount = m_ItemBeforeGage;
                    m_UIResultGage.color = UG.COLOR(255, 0, 0);

                    ChangeText(m_ResultItem, m_ResultItem);
                }

                m_POPResultMax.gameObject.SetActive(false);
            }
            else
            {
                m_UIResultNew.gameObject.SetActive(false);
                m_UIResultGage.gameObject.SetActive(false);
                m_ResultTimer = 0;

                // Max-level pulls show a fixed reward of 50, which CloseResult passes to
                // DEF.UseCash.
                m_POPResultMax.gameObject.SetActive(true);
                m_RewardMax = 50;
                m_POPResultMaxReward.text = m_RewardMax.ToString();
            }


            m_POPResultGameObject.gameObject.SetActive(true);
            m_POPResult.Play();
        }
    }

    /// <summary>
    /// Does nothing while the gauge animation runs; otherwise it hides the popup and refreshes the
    /// panel for the pulled item.
    /// </summary>
    public void CloseResult()
    {
        if (m_ResultTimer == 0)
        {
            m_POPResultGameObject.gameObject.SetActive(false);
            m_POPResult.OnClick_Close();

            ChangeText(m_ResultItem, m_ResultItem);
            if (m_ItemBeforeLevel >= 10)
            {
                DEF.UseCash(m_RewardMax);
            }
        }
    }

    void Update()
    {
        UpdateRefreshTime();

        // The gauge animates only while the timer runs and the gauge is visible; the counter first
        // waits until it passes MAX_DIMENTION frames, then the fill moves by 0.01 per frame.
        if (m_ResultTimer > 0 && m_UIResultGage.gameObject.activeSelf)
        {
            m_ResultTimer++;

            if (m_ResultTimer <= MAX_DIMENTION)
            {
                return;
            }

            // Same-level case: the fill rises until it reaches the new value.
            if (m_ItemBeforeGage < m_ItemNowGage)
            {
                m_ItemBeforeGage += 0.01f;
                if (m_ItemBeforeGage >= m_ItemNowGage)
                {
                    m_ResultTimer = 0;
                    m_UIResultGage.color = UG.COLOR(255, 0, 0);
                }
                m_UIResultGage.fillAmount = m_ItemBeforeGage;
            }

            // Level-up case: the new fill is lower, so the old value climbs past 1.0 and the shown
            // fill wraps; e.g. going from count 8 to 9 moves from 0.8 toward a target of 0.0,
            // stops once the value reaches 1.0, and switches the label to LV.3.
            if (m_ItemBeforeGage > m_ItemNowGage)
            {
                m_ItemBeforeGage += 0.01f;
                if (m_ItemBeforeGage >= 1.0f)
                {
                    m_UIResultGage.fillAmount = m_ItemBeforeGage - 1.0f;
                    if (m_ItemBeforeGage >= m_ItemNowGage + 1.0f)
                    {
                        m_ResultTimer = 0;
                        m_UIResultGage.color = UG.COLOR(255, 0, 0);

                        m_TempStr.Remove(0, m_TempStr.Length);
                        m_TempStr.Append("LV.");
                        m_TempStr.Append(m_ItemNowLevel);
                        m_UIResultLevel.text = m_TempStr.ToString();
                        m_UIResultGage.fillAmount = 0;
                    }
                }
                else
                {
                    m_UIResultGage.fillAmount = m_ItemBeforeGage;
                }
            }
        }
    }

    string m_StrTime;
    /// <summary>
    /// Shows the time left in the cost window on the button and clears the window once it has
    /// passed.
    /// </summary>
    void UpdateRefreshTime()
    {
        // 0 means no window is running, so the label shows GLOBAL.DIMENTION_GATCHA.
        if (DEF.gDimentionTime == 0)
        {
            m_UITimeRefresh.text = GLOBAL.DIMENTION_GATCHA;
            return;
        }
        // Milliseconds left are scaled to seconds for DEF.GetIngTimeFormat; e.g. 90000 ms left
        // gives 90.
        m_StrTime = DEF.GetIngTimeFormat((long)((DEF.gDimentionTime - DEF.gServerTime) * 0.001f));
        if (m_StrTime != null)
        {
            m_UITimeRefresh.text = m_StrTime;
        }
        else
        {
            // When the formatter returns null, the count and the window are reset only if the
            // server time is known (greater than 0); the reset is saved and the cost label
            // refreshed.
            if (DEF.gServerTime > 0)
            {
                DEF.gDimentionTime = 0;
                DEF.gDimentionCount = 0;
                DEF.SAVE();
                DEF.SAVE_DEVICE();
                m_UINeedDimention.text = getNeedDimetion(DEF.gDimentionCount).ToString();
            }
        }
    }

    /// <summary>
    /// Fill of the current level's bar from a pull count: level n covers counts n squared through
    /// (n+1) squared minus 1, and the fill is the offset into that range divided by its width 2n+1;
    /// e.g. count 6 is level 2 (4-8), so (6 - 4) / 5 = 0.4. Returns -1 for count 0 and for 100 or
    /// more.
    /// </summary>
    public static float GetItemGage(float tItem)
    {
        if (tItem == 0) { return -1; }
        if (tItem == 1) { return 0; }
        if (tItem < 4) { return (tItem - 1.0f) / 3.0f; }
        if (tItem < 9) { return (tItem - 4.0f) / 5.0f; }
        if (tItem < 16) { return (tItem - 9.0f) / 7.0f; }
        if (tItem < 25) { return (tItem - 16.0f) / 9.0f; }
        if (tItem < 36) { return (tItem - 25.0f) / 11.0f; }
        if (tItem < 49) { return (tItem - 36.0f) / 13.0f; }
        if (tItem < 64) { return (tItem - 49.0f) / 15.0f; }
        if (tItem < 81) { return (tItem - 64.0f) / 17.0f; }
        if (tItem < 100) { return (tItem - 81.0f) / 19.0f; }
        return -1;
    }

    /// <summary>
    /// Uses the same square thresholds as GetItemGage: counts below 4 (including 0) are level 1,
    /// 4-8 level 2, up to 81-99 level 9, and 100 or more is level 10.
    /// </summary>
    public static int GetItemLevel(int tItem)
    {
        if (tItem < 4) { return 1; }
        if (tItem < 9) { return 2; }
        if (tItem < 16) { return 3; }
        if (tItem < 25) { return 4; }
        if (tItem < 36) { return 5; }
        if (tItem < 49) { return 6; }
        if (tItem < 64) { return 7; }
        if (tItem < 81) { return 8; }
        if (tItem < 100) { return 9; }
        return 10;
    }

    /// <summary>
    /// Effect number for an item: a base per index plus the same step again for each level above 1;
    /// e.g. index 5 at count 6 (level 2) gives 10 + 1 * 10 = 20. Count 0 gives 0, as does any index
    /// outside 0-29.
    /// </summary>
    public static int GetValue(int nIndex)
    {
        if (DEF.gDimention[nIndex] == 0) return 0;
        int tValue = 0;
        int tItemLV = GetItemLevel(DEF.gDimention[nIndex]) - 1;
        tItemLV = tItemLV < 0 ? 0 : tItemLV;
        if (nIndex < 12)
        {
            tValue = 10 + tItemLV * 10;
        }
        else if (nIndex < 18)
        {
            tValue = 5 + tItemLV * 5;
        }
        else if (nIndex == 18)
        {
            tValue = 10 + tItemLV * 10;
        }
        else if (nIndex == 19)
        {
            tValue = 5 + tItemLV * 5;
        }
        else if (nIndex == 20)
        {
            tValue = 4 + tItemLV * 4;
        }
        else if (nIndex == 21)
        {
            tValue = 3 + tItemLV * 3;
        }
        else if (nIndex == 22)
        {
            tValue = 2 + tItemLV * 2;
        }
        else if (nIndex == 23)
        {
            tValue = 1 + tItemLV;
        }
        else if (nIndex == 24)
        {
            tValue = 1 + tItemLV;
        }
        else if (nIndex == 25)
        {
            tValue = 10 + tItemLV * 10;
        }
        else if (nIndex == 26)
        {
            tValue = 5 + tItemLV * 5;
        }
        else if (nIndex == 27)
        {
            tValue = 3 + tItemLV * 3;
        }
        else if (nIndex == 28)
        {
            tValue = 2 + tItemLV * 2;
        }
        else if (nIndex == 29)
        {
            tValue = 1 + tItemLV;
        }
        return tValue;
    }

    /// <summary>
    /// Cost of the next pull, computed from DEF.gDimentionCount as 100 plus 100 per counted pull;
    /// e.g. 2 gives 300.
    /// </summary>
    public static int getNeedDimetion(int nCount)
    {
        return 100 + 100 * DEF.gDimentionCount;
    }
}

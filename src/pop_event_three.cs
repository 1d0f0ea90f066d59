/*
 * Runs a limited-time event popup where the player toggles any of three bundles (cash, soul,
 * ruby), buys the selection as one store product priced by how many are picked, and receives
 * rewards when a success flag is raised. Init caches widgets and shows the entry icon only if
 * GetDayInfo fetches an end time that has not passed; Open refetches it through GetInfo behind a
 * network overlay. OnClick_BuyButton opens a confirm popup whose OnClick_Buy starts the purchase
 * and sets m_StartBuy, blocking toggles and the back key. FixedUpdate polls gBuySuccess, grants
 * rewards, and drives the bonus arrows and countdown.
 */
using UnityEngine;
using System.Collections;

public class pop_event_three : MonoBehaviour
{
    /// <summary>
    /// True from OnClick_Buy until success is handled in FixedUpdate or OnClick_Cancel_Buy runs;
    /// while set, toggles, the buy button and the back key are ignored.
    /// </summary>
    private bool m_StartBuy = false;

    private motion_pop m_UIPOP;
    private pop_event_three_bonus m_POPBonus;

    private motion_pop m_UIPOPBuy;
    private GameObject m_UIPOPNetwork;
    private UILabel m_UIPOPNetworkText;
    private UILabel m_UIPOPNetworkRetry;
    private UILabel m_UIPOPBuyPrice;
    public UISprite m_UIIcon;
    public UISprite m_UIIconArrow;
    private UISprite m_UIBonusArrow;

    private UISprite m_UIButtonBonus;

    private motion_pop m_UIPrice;
    private UILabel m_UIPriceText;
    private UILabel m_UIBuyCount;
    private UILabel m_UITime;

    private motion_pop m_POPResult;
    private UIGrid m_POPResultGrid;
    private UISprite m_POPResultCash;
    private UISprite m_POPResultSoul;
    private UISprite m_POPResultRuby;

    private UISprite[] m_UISelect = new UISprite[3];
    private UILabel[] m_UISelectText = new UILabel[3];

    /// <summary>
    /// Selection per bundle: 0 cash, 1 soul, 2 ruby. How many entries are true picks the product
    /// and price; which ones are true picks the rewards.
    /// </summary>
    private bool[] m_Select = new bool[3];
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    private Vector3 m_TempVec = new Vector3();

    /// <summary>
    /// Public static, so it can be raised from outside this object; FixedUpdate consumes it once
    /// per purchase and resets it.
    /// </summary>
    public static bool gBuySuccess = false;
    /// <summary>
    /// End time from the server, compared against DEF.gServerTime in the same units; being static,
    /// it is shared by every instance and kept between Open calls.
    /// </summary>
    public static long gEventEndDay;

    /// <summary>
    /// When the stored end time has passed, the entry icon is hidden and nothing opens. Otherwise
    /// the selection resets to the cash bundle alone and all three rows are redrawn.
    /// </summary>
    public void Open()
    {
        if (DEF.gServerTime > gEventEndDay)
        {
            m_UIIcon.gameObject.SetActive(false);
            return;
        }

        m_UIPOP.Play();

        StartCoroutine(GetInfo());
        gBuySuccess = false;
        m_StartBuy = false;

        m_Select[0] = true;
        m_Select[1] = false;
        m_Select[2] = false;

        RefreshText(0);
        RefreshText(1);
        RefreshText(2);

        RefreshCount();
    }

    private IEnumerator GetInfo()
    {
        // The overlay is shown and a short wait is taken before GetDayInfo, which returns only
        // after its request finishes, giving the overlay frames to draw first.
        m_UIPOPNetwork.gameObject.SetActive(true);
        m_UIPOPNetworkText.gameObject.SetActive(true);
        m_UIPOPNetworkRetry.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        long nBaseTime = MyCheckTimeCheat.GetInstance().getTime();

        // On failure the overlay stays up with the retry label in place of the text; on success it
        // is hidden.
        if (GetDayInfo() == false)
        {
            m_UIPOPNetwork.gameObject.SetActive(true);
            m_UIPOPNetworkText.gameObject.SetActive(false);
            m_UIPOPNetworkRetry.gameObject.SetActive(true);
        }
        else
        {
            m_UIPOPNetwork.gameObject.SetActive(false);
        }

        yield return null;
    }

    public void OpenBonusPOP()
    {
        m_POPBonus.Open();
    }

    /// <summary>
    /// Toggles one bundle and redraws its row and the price; the three handlers differ only in the
    /// index.
    /// </summary>
    public void OnClick_First()
    {
        if (m_StartBuy == true)
        {
            return;
        }
        int nIndex = 0;
        m_Select[nIndex] = !m_Select[nIndex];
        RefreshText(nIndex);
    }

    public void OnClick_Second()
    {
        if (m_StartBuy == true)
        {
            return;
        }
        int nIndex = 1;
        m_Select[nIndex] = !m_Select[nIndex];
        RefreshText(nIndex);
    }

    public void OnClick_Third()
    {
        if (m_StartBuy == true)
        {
            return;
        }
        int nIndex = 2;
        m_Select[nIndex] = !m_Select[nIndex];
        RefreshText(nIndex);
    }

    /// <summary>
    /// Opens the confirm popup only when no purchase is running, fewer than three event purchases
    /// have been made and at least one bundle is selected.
    /// </summary>
    public void OnClick_BuyButton()
    {
        if (m_StartBuy == true)
        {
            return;
        }

        if (DEF.gEVENTBuyCount >= 3)
        {
            return;
        }

        int nCount = 0;
        for (int i = 0; i < 3; i++)
        {
            if (m_Select[i] == true)
            {
                nCount++;
            }
        }

        if (nCount > 0)
        {
            m_UIPOPBuy.Play();
        }
    }

    /// <summary>
    /// Checks the purchase limit again, then picks the product by selection count: one, two or
    /// three bundles map to the 33000, 66000 and 99000 products. With none selected no request is
    /// sent.
    /// </summary>
    public void OnClick_Buy()
    {
        if (DEF.gEVENTBuyCount >= 3)
        {
            return;
        }
        gBuySuccess = false;
        m_StartBuy = true;

        int nCount = 0;
        for (int i = 0; i < 3; i++)
        {
            if (m_Select[i] == true)
            {
                nCount++;
            }
        }

        // The confirm popup closes and the network overlay stays up for the store request; it is
        // hidden again in FixedUpdate on success or in OnClick_Cancel_Buy.
        m_UIPOPBuy.OnClick_Close();

        m_UIPOPNetwork.gameObject.SetActive(true);
        m_UIPOPNetworkText.gameObject.SetActive(true);
        m_UIPOPNetworkRetry.gameObject.SetActive(false);

        if (nCount == 0)
        {
        }
        else if (nCount == 1)
        {
            MyIAP.GetInstance().BuyItem("event_33000", "event_33000");
        }
        else if (nCount == 2)
        {
            MyIAP.GetInstance().BuyItem("event_66000", "event_66000");
        }
        else
        {
            MyIAP.GetInstance().BuyItem("event_99000", "event_99000");
        }
    }

    public void OnClick_Cancel_Buy()
    {
        if (m_StartBuy == true)
        {
            m_StartBuy = false;
            m_UIPOPNetwork.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The price line depends on how many bundles are selected; with none, only the hint text
    /// changes and the confirm price keeps its previous value. Only the row at nIndex gets its
    /// highlight updated, so callers refresh each changed index.
    /// </summary>
    public void RefreshText(int nIndex)
    {
        m_UIPrice.Play();

        int nCount = 0;
        for (int i = 0; i < 3; i++)
        {
            if (m_Select[i] == true)
            {
                nCount++;
            }
        }

        if (nCount == 0)
        {
            m_UIPriceText.text = "하나 이상 선택하셔야 한답니다 ^^";
        }
        else if (nCount == 1)
        {
            m_UIPriceText.text = "[ffdd00]110,000원[-]  >  33,000원";
            m_UIPOPBuyPrice.text = "33,000원";
        }
        else if (nCount == 2)
        {
            m_UIPriceText.text = "[ffdd00]220,000원[-]  >  66,000원";
            m_UIPOPBuyPrice.text = "66,000원";
        }
        else
        {
            m_UIPriceText.text = "[ffdd00]330,000원[-]  >  99,000원";
            m_UIPOPBuyPrice.text = "99,000원";
        }

        if (m_Select[nIndex] == true)
        {
            // Selected rows get a yellow label and a visible check sprite; unselected rows get
            // white text and no check.
            m_UISelectText[nIndex].color = UG.COLOR(255, 211, 0);
            m_UISelect[nIndex].enabled = true;
        }
        else
        {
            m_UISelectText[nIndex].color = UG.COLOR(255, 255, 255);
            m_UISelect[nIndex].enabled = false;
        }
    }

    /// <summary>
    /// Shows purchases made out of the limit of three, e.g. 1 / 3.
    /// </summary>
    public void RefreshCount()
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.gEVENTBuyCount.ToString());
        m_TempStr.Append(" / 3");
        m_UIBuyCount.text = m_TempStr.ToString();
    }


    /// <summary>
    /// Must run before Open; all lookups use fixed child names. The icon starts hidden and is shown
    /// only if the end time can be fetched and has not passed, shifted left by 51 unless the
    /// manager level is 0.
    /// </summary>
    public void Init()
    {
        m_UIPOP = transform.GetComponent<motion_pop>();

        m_POPBonus = transform.Find("pop_event_three_bonus").GetComponent<pop_event_three_bonus>();
        m_POPBonus.Init();

        m_UIPOPBuy = transform.Find("pop_event_three_buy").GetComponent<motion_pop>();
        m_UIPOPBuyPrice = m_UIPOPBuy.transform.Find("button").Find("price").GetComponent<UILabel>();
        m_UIPOPNetwork = transform.Find("network").gameObject;
        m_UIPOPNetworkText = m_UIPOPNetwork.transform.Find("text").GetComponent<UILabel>();
        m_UIPOPNetworkRetry = m_UIPOPNetwork.transform.Find("retry").GetComponent<UILabel>();

        m_UIPrice = transform.Find("icon").Find("price").GetComponent<motion_pop>();
        m_UIPriceText = transform.Find("icon").Find("price").GetComponent<UILabel>();
        m_UISelect[0] = transform.Find("event_cash").Find("check").GetComponent<UISprite>();
        m_UISelectText[0] = transform.Find("event_cash").Find("text").GetComponent<UILabel>();
        m_UISelect[1] = transform.Find("event_soul").Find("check").GetComponent<UISprite>();
        m_UISelectText[1] = transform.Find("event_soul").Find("text").GetComponent<UILabel>();
        m_UISelect[2] = transform.Find("event_ruby").Find("check").GetComponent<UISprite>();
        m_UISelectText[2] = transform.Find("event_ruby").Find("text").GetComponent<UILabel>();
        m_UIBuyCount = transform.Find("count").GetComponent<UILabel>();
        m_UITime = transform.Find("time").GetComponent<UILabel>();

        m_POPResult = transform.Find("pop_event_three_result").GetComponent<motion_pop>();
        m_POPResultGrid = m_POPResult.transform.Find("Grid").GetComponent<UIGrid>();
        m_POPResultCash = m_POPResultGrid.transform.Find("event_cash").GetComponent<UISprite>();
        m_POPResultSoul = m_POPResultGrid.transform.Find("event_soul").GetComponent<UISprite>();
        m_POPResultRuby = m_POPResultGrid.transform.Find("event_ruby").GetComponent<UISprite>();

        m_UIButtonBonus = transform.Find("button_bonus").GetComponent<UISprite>();
        m_UIBonusArrow = transform.Find("button_bonus").Find("arrow").GetComponent<UISprite>();

        m_UIIcon.gameObject.SetActive(false);

        if (GetDayInfo() == true)
        {
            m_UIIcon.gameObject.SetActive(true);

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
    }

    /// <summary>
    /// Returns false without any request when the language is not Korean. Otherwise posts the event
    /// query and loops until the response is done, so the call returns only after the response
    /// arrives.
    /// </summary>
    private bool GetDayInfo()
    {
        if (DEF.GetLanguage() != "Korean")
        {
            return false;
        }

        WWWForm tWWWForm = new WWWForm();
        tWWWForm.AddField("page", "sc_event_Info");
        tWWWForm.AddField("market", RootInit.MARKET);
        tWWWForm.AddField("event", "20180215_NEWYEAR");
       
        WWW tWWW = new WWW("http://gate.example/sc_gate_ver2", tWWWForm);
        while (tWWW.isDone == false)
        {

        }

        // A successful body is parsed as a whole number into gEventEndDay, which is stored even
        // when that time has already passed; the result is true only if the server time has not
        // gone beyond it.
        if (tWWW.error == null)
        {
            gEventEndDay = long.Parse(tWWW.text);
            DEF.DEBUG("END EVENT TIME : " + gEventEndDay);

            if (DEF.gServerTime > gEventEndDay)
                return false;
        }
        else
        {
            return false;
        }

        return true;
    }

    void FixedUpdate()
    {
        // Once five bonus rewards are counted the bonus button and both arrows are hidden;
        // otherwise the arrows are cleared and shown again only when m_POPBonus.UpdateRewardTime
        // returns true.
        if(DEF.gEVENTRewardCount >= 5)
        {
            m_UIButtonBonus.gameObject.SetActive(false);
            m_UIBonusArrow.gameObject.SetActive(false);
            m_UIIconArrow.gameObject.SetActive(false);
        }
        else
        {
            m_UIBonusArrow.gameObject.SetActive(false);
            m_UIIconArrow.gameObject.SetActive(false);
            if(m_POPBonus.UpdateRewardTime() == true)
            {
                m_UIIconArrow.gameObject.SetActive(true);
                m_UIBonusArrow.gameObject.SetActive(true);
            }
        }

        // The remaining time is scaled by 0.001 before formatting; a difference of 90000 becomes
        // 90.
        m_UITime.text = DEF.GetIngTimeFormat((long)((gEventEndDay - DEF.gServerTime)*0.001f));

        // Handles one completed purchase: counts it, clears the buy state, shows only the selected
        // rewards in the result popup and grants them, cash 42900, soul 28000, ruby 5000. m_Select
        // still holds the choice made before buying, since toggles are blocked while m_StartBuy is
        // set.
        if (gBuySuccess == true)
        {
            DEF.gEVENTBuyCount += 1;

            gBuySuccess = false;
            m_StartBuy = false;

            int nCount = 0;
            for (int i = 0; i < 3; i++)
            {
                if (m_Select[i] == true)
                {
                    nCount++;
                }
            }

            m_POPResult.Play();

            m_POPResultCash.gameObject.SetActive(false);
            m_POPResultSoul.gameObject.SetActive(false);
            m_POPResultRuby.gameObject.SetActive(false);

            if (m_Select[0] == true)
            {
                m_POPResultCash.gameObject.SetActive(true);
                DEF.UseCashIAP(42900);
            }
            if (m_Select[1] == true)
            {
                m_POPResultSoul.gameObject.SetActive(true);
                DEF.UseSoulIAP(28000);
            }
            if (m_Select[2] == true)
            {
                m_POPResultRuby.gameObject.SetActive(true);
                DEF.UseRubyIAP(5000);
            }

            m_POPResultGrid.Reposition();
            // The result grid moves up 22 per extra reward: one reward gives y 84, two give 106,
            // three give 128.
            m_TempVec.Set(0.0f, 84.0f + 22.0f * (nCount - 1), 0.0f);
            m_POPResultGrid.transform.localPosition = m_TempVec;

            m_UIPOPNetwork.gameObject.SetActive(false);

            RefreshCount();
        }

        // The back key is consumed only when no purchase is running and no bonus, confirm, network
        // or result popup is active; otherwise the flag stays set for a later frame.
        if (m_StartBuy == false)
        {
            if (m_POPBonus.gameObject.activeSelf == false)
            {
                if (m_UIPOPBuy.gameObject.activeSelf == false)
                {
                    if (m_UIPOPNetwork.gameObject.activeSelf == false)
                    {
                        if (m_POPResult.gameObject.activeSelf == false)
                        {
                            if (DEF.gBACKKEY == true)
                            {
                                DEF.gBACKKEY = false;
                                gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Drives a monthly-package event popup. Open asks a ranking server which package the player holds
 * and at what level, then fills the labels. Refresh then asks for the package state asynchronously
 * and switches between the two purchase tabs and an after panel, which shows either a claim button
 * or a countdown. Purchases go through MyIAP; the static BuySuccess records the bought package in
 * DEF.gPackageMonth and raises gBuySuccess, which Update turns into a Refresh on the instance.
 * Init must run first, since the other methods use the child references it caches, and
 * DEF.gPackageMonth (0 for none, otherwise the tab bought) steers most branches.
 */
using System;
using System.Text;
using System.Collections;
using UnityEngine;

public class pop_event_month : MonoBehaviour
{
    /// <summary>
    /// Reused buffer for the "LV.n" labels; it is cleared with Remove before each use.
    /// </summary>
    private StringBuilder m_TempStr = new StringBuilder();
    private Vector3 m_TempVec = new Vector3();

    /// <summary>
    /// Set by the static BuySuccess and consumed by Update on the next frame, which lets a static
    /// call trigger this instance's Refresh.
    /// </summary>
    public static bool gBuySuccess = false;
    /// <summary>
    /// The selected tab: 1 or 2, or 0 right after Open. It is sent as the "package" field of INFO
    /// and GET requests and read by BuySuccess to decide which package was bought.
    /// </summary>
    public static int gTap = 0;

    /// <summary>
    /// Package level from the server, clamped to 21 in Open; 21 is shown as LV.MAX.
    /// </summary>
    private int m_MonthLevel;
    private bool m_Recovery;

    private GameObject m_UILoading;
    private UILabel m_UILoadingText;
    private UISprite m_UILoadingClose;

    private GameObject m_UIAfter;
    private UILabel m_UIAfterCount;
    private UISprite m_UIAfterGet;
    private UISprite m_UIAfterReward1;
    private UISprite m_UIAfterReward2;
    private UILabel m_UIAfterReward2Level;
    private UILabel m_UIAfterReward2Bonus;
    private UILabel m_UIAfterTime;

    private GameObject m_POPPackage1;
    private GameObject m_POPPackage2;

    private UISprite m_UITap1;
    private UISprite m_UITap2;
    private UILabel m_UITapText1;
    private UILabel m_UITapText2;

    private UILabel m_UIMonthBugLevel;
    private GameObject m_AlertNeedID;

    /// <summary>
    /// Daily reward amounts for package 2. Every SetRewardLabel call overwrites them and
    /// OpenDayGetSuccessPOP reads them, so they hold the last level labelled. The defaults equal
    /// reward index 10 (10 × 80, 10 × 40, 10 × 2).
    /// </summary>
    private int m_Cash = 800;
    private int m_Soul = 400;
    private int m_Ruby = 20;

    private motion_pop m_POPBuySuccessPackage1;
    private motion_pop m_POPBuySuccessPackage2;
    private motion_pop m_POPDaySuccessPackage1;
    private motion_pop m_POPDaySuccessPackage2;

    /// <summary>
    /// Seconds accumulated in Update so the countdown is redrawn about once a second.
    /// </summary>
    private float m_Frame;

    /// <summary>
    /// Shared countdown text: the sale string when no package is held, a formatted remaining time,
    /// or the ready string once the wait is over.
    /// </summary>
    public static string gWaitTime = GLOBAL.PACKAGE_SALE;
    /// <summary>
    /// Remaining wait in seconds as sent by the server; SetTimeState subtracts the seconds elapsed
    /// since DEF.gMonthStartTime, which is reset whenever this is set.
    /// </summary>
    private long m_FlowTime;

    /// <summary>
    /// Shows the popup and sends a CHECK request, looping until it completes, so the level and
    /// package state are known before RefreshTitle and Refresh run. Level 1 stays in place when the
    /// reply matches no prefix.
    /// </summary>
    public void Open()
    {
        gameObject.SetActive(true);
        GetComponent<motion_pop>().Play();
        m_MonthLevel = 1;

        WWWForm form = new WWWForm();
        form.AddField("page", "sc_packagemonth_ver4");
        form.AddField("rankid", DEF.gRankingID);
        form.AddField("sort", "CHECK");
        WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
        while (!www.isDone) ;

        if (www.error == null)
        {
            DEF.DEBUG("############ RANKID ############### : " + DEF.gRankingID);
            DEF.DEBUG("############ RANKID ############### : " + www.text);
            // "#STOP#n" means no package is in progress, and n is the level offered for package 2,
            // shown on its purchase page and in the after panel. For example "#STOP#3" gives LV.3,
            // bonus 30 and rewards at index 12 (960 cash, 480 soul, 24 ruby).
            if (www.text.StartsWith("#STOP#"))
            {
                DEF.gPackageMonth = 0; // 품절 

                m_MonthLevel = int.Parse(www.text.Replace("#STOP#", string.Empty));
                // Clamp so that levels above 21 show as LV.MAX and rewards stop growing at index
                // 30 (2400, 1200, 60).
                m_MonthLevel = m_MonthLevel > 21 ? 21 : m_MonthLevel;
                if (m_MonthLevel <= 20)
                {
                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append("LV.");
                    m_TempStr.Append(m_MonthLevel.ToString());
                    m_POPPackage2.transform.Find("second").Find("level").GetComponent<UILabel>().text = m_TempStr.ToString();
                    m_UIAfterReward2Level.text = m_TempStr.ToString();
                }
                else
                {
                    m_POPPackage2.transform.Find("second").Find("level").GetComponent<UILabel>().text = "LV.MAX";
                    m_UIAfterReward2Level.text = "LV.MAX";
                }

                // The bonus percent is level × 10 here, while the RECOVERY and ING branches use
                // (level − 1) × 10; level 3 gives 30 here and 20 there.
                string str = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_BONUS).Replace("[%]", (m_MonthLevel * 10).ToString());
                m_POPPackage2.transform.Find("second").Find("bonus").GetComponent<UILabel>().text = str;

                // The reward index is 10 + level − 1, so level 1 maps to 10 and level 21 to 30.
                // The third call leaves m_Cash, m_Soul and m_Ruby at this level for
                // OpenDayGetSuccessPOP.
                SetRewardLabel(m_POPPackage2.transform.Find("second").gameObject, 10 + (m_MonthLevel - 1));
                SetRewardLabel(m_UIAfterReward2.gameObject, 10 + (m_MonthLevel - 1));
                SetRewardLabel(m_POPDaySuccessPackage2.gameObject, 10 + (m_MonthLevel - 1));
            }
            else if (www.text.StartsWith("#RECOVERY#"))
            {
                // "#RECOVERY#p#n" means package p is held at level n. p becomes DEF.gPackageMonth,
                // and only the after panel and daily-success labels are updated, not the purchase
                // page.
                string[] arr = www.text.Replace("#RECOVERY#", string.Empty).Split(new[] { '#' });
                DEF.gPackageMonth = int.Parse(arr[0]);

                m_MonthLevel = int.Parse(arr[1]);
                m_MonthLevel = m_MonthLevel > 21 ? 21 : m_MonthLevel;

                SetRewardLabel(m_UIAfterReward2.gameObject, 10 + (m_MonthLevel - 1));
                SetRewardLabel(m_POPDaySuccessPackage2.gameObject, 10 + (m_MonthLevel - 1));

                if (m_MonthLevel <= 20)
                {
                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append("LV.");
                    m_TempStr.Append(m_MonthLevel.ToString());
                    m_UIAfterReward2Level.text = m_TempStr.ToString();
                }
                else
                {
                    m_UIAfterReward2Level.text = "LV.MAX";
                }

                string str2 = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_BONUS).Replace("[%]", ((m_MonthLevel - 1) * 10).ToString());
                m_UIAfterReward2Bonus.text = str2;
            }
            else if (www.text.StartsWith("#ING#"))
            {
                // "#ING#p#n" is handled the same way as RECOVERY.
                string[] arr = www.text.Replace("#ING#", string.Empty).Split(new[] { '#' });
                DEF.gPackageMonth = int.Parse(arr[0]);

                m_MonthLevel = int.Parse(arr[1]);
                m_MonthLevel = m_MonthLevel > 21 ? 21 : m_MonthLevel;

                SetRewardLabel(m_UIAfterReward2.gameObject, 10 + (m_MonthLevel - 1));
                SetRewardLabel(m_POPDaySuccessPackage2.gameObject, 10 + (m_MonthLevel - 1));

                if (m_MonthLevel <= 20)
                {
                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append("LV.");
                    m_TempStr.Append(m_MonthLevel.ToString());
                    m_UIAfterReward2Level.text = m_TempStr.ToString();
                }
                else
                {
                    m_UIAfterReward2Level.text = "LV.MAX";
                }

                string str3 = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_BONUS).Replace("[%]", ((m_MonthLevel - 1) * 10).ToString());
                m_UIAfterReward2Bonus.text = str3;
            }
            else
            {
                // Any other reply, like a transport error below, counts as no package, so the
                // purchase tabs are offered.
                DEF.gPackageMonth = 0; // 에러
            }
        }
        else
        {
            DEF.gPackageMonth = 0; // 에러
        }

        // Resetting gTap before RefreshTitle leaves it at 0 while a package is held, since
        // RefreshTitle only picks a tab when gPackageMonth is 0. In that case it selects tab 1,
        // and the call below switches to tab 2.
        gTap = 0;
        RefreshTitle();
        Refresh();

        if(DEF.gPackageMonth == 0)
            OnClick_Tap2();
    }

    /// <summary>
    /// Hides the need-ID alert and the loading close button. With no package held it also hides the
    /// after panel and the loading overlay; otherwise it shows the overlay and starts an INFO
    /// request whose reply goes to connectPackageInfo.
    /// </summary>
    private void Refresh()
    {
        m_AlertNeedID.gameObject.SetActive(false);
        m_UILoadingClose.gameObject.SetActive(false);

        if (DEF.gPackageMonth == 0)
        {
            m_UIAfter.gameObject.SetActive(false);
            m_UILoading.gameObject.SetActive(false);
        }
        else
        {
            // 회원체크
            m_UILoading.gameObject.SetActive(true);
            m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ING;

            WWWForm form = new WWWForm();
            form.AddField("page", "sc_packagemonth_ver3");
            form.AddField("rankid", DEF.gRankingID);
            form.AddField("sort", "INFO");
            form.AddField("package", gTap);
            WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);

            StartCoroutine(connectPackageInfo(www));
        }
    }
    /// <summary>
    /// Handles the INFO reply "count#state#seconds". BUY shows the claim button and grants the
    /// purchase reward once, OK shows the claim button, END closes out the package, and any other
    /// state shows the countdown. The loading overlay is hidden only on success; on failure it
    /// stays up with its close button.
    /// </summary>
    private IEnumerator connectPackageInfo(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            DEF.DEBUG("connectPackageInfo : " + www.text);
            string[] source = www.text.Split(new[] { '#' });

            if (source.Length < 2)
            {
                m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR + "(PACKET)";
                m_UILoadingClose.gameObject.SetActive(true);
            }
            else
            {
                // Restarting the clock together with m_FlowTime keeps the SetTimeState countdown
                // anchored to this reply.
                DEF.gMonthStartTime = DateTime.UtcNow.Ticks;
                m_FlowTime = int.Parse(source[2]);

                int count = int.Parse(source[0]);
                if (source[1].Equals("BUY"))
                {
                    m_POPPackage1.gameObject.SetActive(false);
                    m_POPPackage2.gameObject.SetActive(false);

                    m_UIAfter.gameObject.SetActive(true);
                    m_UIAfterGet.gameObject.SetActive(true);
                    m_UIAfterTime.gameObject.SetActive(false);
                    m_UIAfterCount.text = "BONUS";

                    OpenBuySuccessPOP();
                }
                else if (source[1].Equals("OK"))
                {
                    m_POPPackage1.gameObject.SetActive(false);
                    m_POPPackage2.gameObject.SetActive(false);

                    m_UIAfter.gameObject.SetActive(true);
                    m_UIAfterGet.gameObject.SetActive(true);
                    m_UIAfterTime.gameObject.SetActive(false);
                    // OK shows count − 1 days, the other waiting state shows count, and END shows
                    // 25.
                    m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", (count - 1).ToString());
                }
                else if(source[1].Equals("END"))
                {
                    // The after panel is hidden before the tab handlers run, because they return
                    // early while it is active.
                    m_UIAfter.gameObject.SetActive(false);
                    m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", "25");
                    if(DEF.gPackageMonth == 1)
                    {
                        OnClick_Tap1();
                    }
                    else if(DEF.gPackageMonth == 2)
                    {
                        OnClick_Tap2();
                    }
                    else
                    {
                        OnClick_Tap1();
                    }
                    // Cleared only after the tab is chosen, because the branch above reads it,
                    // then persisted.
                    DEF.gPackageMonth = 0;
                    DEF.SAVE();
                    DEF.SAVE_DEVICE();
                }
                else
                {
                    m_POPPackage1.gameObject.SetActive(false);
                    m_POPPackage2.gameObject.SetActive(false);

                    m_UIAfter.gameObject.SetActive(true);
                    m_UIAfterGet.gameObject.SetActive(false);
                    m_UIAfterTime.gameObject.SetActive(true);
                    m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", count.ToString());
                }

                // The after panel shows package 1's reward when tab 1's title is visible,
                // otherwise package 2's; RefreshTitle leaves only the held package's tab visible.
                if (m_UIAfter.activeSelf)
                {
                    m_UIAfterReward1.gameObject.SetActive(false);
                    m_UIAfterReward2.gameObject.SetActive(false);

                    if (m_UITap1.gameObject.activeSelf)
                        m_UIAfterReward1.gameObject.SetActive(true);
                    else
                        m_UIAfterReward2.gameObject.SetActive(true);
                }

                m_UILoading.gameObject.SetActive(false);
            }
        }
        else
        {
            m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR;
            m_UILoadingClose.gameObject.SetActive(true);
        }

        yield return null;
    }

    /// <summary>
    /// Sends a GET request for the selected tab's daily reward; connectPackageGet handles the
    /// reply.
    /// </summary>
    public void OnClick_GetReward()
    {
        // 회원체크
        m_UILoading.gameObject.SetActive(true);
        m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ING;

        WWWForm form = new WWWForm();
        form.AddField("page", "sc_packagemonth_ver3");
        form.AddField("rankid", DEF.gRankingID);
        form.AddField("sort", "GET");
        form.AddField("package", gTap);
        WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);

        StartCoroutine(connectPackageGet(www));
    }
    /// <summary>
    /// Expects "count#state#seconds" where state is OK or LAST. Anything else shows the network
    /// error text with the state appended, plus the close button.
    /// </summary>
    private IEnumerator connectPackageGet(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            string[] source = www.text.Split(new[] { '#' });

            if (source.Length < 2)
            {
                m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR + "\n(" + www.text + ")";
                m_UILoadingClose.gameObject.SetActive(true);
            }
            else
            {
                int count = int.Parse(source[0]);
                if (source[1].Equals("OK") || source[1].Equals("LAST"))
                {
                    m_UILoading.gameObject.SetActive(false);

                    DEF.gMonthStartTime = DateTime.UtcNow.Ticks;
                    // Runs before DEF.gPackageMonth is cleared in the LAST branch, because it
                    // picks the reward by that value.
                    OpenDayGetSuccessPOP();

                    // LAST ends the package. The after panel is hidden first so the tab handlers
                    // do not return early, then the finished package's tab is selected and
                    // gPackageMonth goes to 0.
                    if (source[1].Equals("LAST"))
                    {
                        m_UIAfter.gameObject.SetActive(false);
                        if(DEF.gPackageMonth == 1)
                        {
                            OnClick_Tap1();
                        }
                        else if(DEF.gPackageMonth == 2)
                        {
                            OnClick_Tap2();
                        }
                        else
                        {
                            OnClick_Tap1();
                        }

                        DEF.gPackageMonth = 0;
                    }
                    else
                    {
                        m_POPPackage1.gameObject.SetActive(false);
                        m_POPPackage2.gameObject.SetActive(false);

                        m_UIAfter.gameObject.SetActive(true);
                        m_UIAfterGet.gameObject.SetActive(false);
                        m_UIAfterTime.gameObject.SetActive(true);
                        // After a normal claim, the wait for the next reward restarts from the
                        // server's seconds, counted from the clock reset above.
                        m_FlowTime = int.Parse(source[2]);
                        m_UIAfterCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.MONTH_DAY).Replace("[%]", count.ToString());
                    }

                    DEF.SAVE();
                    DEF.SAVE_DEVICE();
                }
                else
                {
                    m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR + source[1];
                    m_UILoadingClose.gameObject.SetActive(true);
                }
            }
        }
        else
        {
            m_UILoadingText.text = GLOBAL.RANKING_NETWORK_ERROR;
            m_UILoadingClose.gameObject.SetActive(true);
        }

        yield return null;
    }

    /// <summary>
    /// A purchase needs a ranking ID longer than one character; otherwise the need-ID alert is
    /// shown. With an ID, the pop_event component starts its network state and MyIAP is asked to
    /// buy the normal package.
    /// </summary>
    public void OnClick_Buy()
    {
        if(DEF.gRankingID.Length <= 1)
        {
            m_UILoading.gameObject.SetActive(false);
            m_AlertNeedID.gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().StartNetwork();
            MyIAP.GetInstance().BuyItem("package_month", "EVENT_NORMAL_25DAY");
        }
    }

    /// <summary>
    /// Same flow as OnClick_Buy, for the VIP package.
    /// </summary>
    public void OnClick_Buy_VIP()
    {
        if (DEF.gRankingID.Length <= 1)
        {
            m_UILoading.gameObject.SetActive(false);
            m_AlertNeedID.gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().StartNetwork();
            MyIAP.GetInstance().BuyItem("package_month_vip", "EVENT_SPECAIL_25DAY");
        }
    }

    /// <summary>
    /// Static so it runs without a reference to this popup. It maps the current tab to
    /// DEF.gPackageMonth (any other gTap leaves it unchanged), saves, sets gBuySuccess for Update,
    /// then calls pop_event's network close handler.
    /// </summary>
    public static void BuySuccess(int nResult)
    {
        DEF.DEBUG("^^^^^^^^^^^^^^^^^ pop_event_month : " + nResult);
        if (gTap == 1)
        {
            DEF.gPackageMonth = 1;    
        }
        else if (gTap == 2)
        {
            DEF.gPackageMonth = 2;
        }

        DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gPackageMonth : " + DEF.gPackageMonth);
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        gBuySuccess = true;
        GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>().OnClick_Close_Network();
    }

    /// <summary>
    /// Selects the package 1 tab unless the after panel is showing, which locks tab switching while
    /// a package is in progress. The active tab gets the pop_title sprite and white text, the other
    /// the off sprite and a muted colour, at x −110 and 110.
    /// </summary>
    public void OnClick_Tap1()
    {
        if (m_UIAfter.gameObject.activeSelf)
        {
            return;
        }

        gTap = 1;
        m_POPPackage1.gameObject.SetActive(true);
        m_POPPackage2.gameObject.SetActive(false);

        m_UITap1.gameObject.SetActive(true);
        m_UITap2.gameObject.SetActive(true);

        m_UITap1.spriteName = "pop_title";
        m_TempVec = m_UITap1.transform.localPosition;
        m_TempVec.x = -110f;
        m_UITap1.transform.localPosition = m_TempVec;
        m_UITapText1.color = UG.COLOR(255, 255, 255);

        m_UITap2.spriteName = "tap3_off";
        m_TempVec = m_UITap2.transform.localPosition;
        m_TempVec.x = 110f;
        m_UITap2.transform.localPosition = m_TempVec;
        m_UITapText2.color = UG.COLOR(167, 148, 125);
    }

    /// <summary>
    /// Mirror of OnClick_Tap1 for package 2.
    /// </summary>
    public void OnClick_Tap2()
    {
        if (m_UIAfter.gameObject.activeSelf)
        {
            return;
        }

        gTap = 2;
        m_POPPackage1.gameObject.SetActive(false);
        m_POPPackage2.gameObject.SetActive(true);

        m_UITap1.gameObject.SetActive(true);
        m_UITap2.gameObject.SetActive(true);

        m_UITap1.spriteName = "tap3_off";
        m_TempVec = m_UITap1.transform.localPosition;
        m_TempVec.x = -110f;
        m_UITap1.transform.localPosition = m_TempVec;
        m_UITapText1.color = UG.COLOR(167, 148, 125);

        m_UITap2.spriteName = "pop_title";
        m_TempVec = m_UITap2.transform.localPosition;
        m_TempVec.x = 110f;
        m_UITap2.transform.localPosition = m_TempVec;
        m_UITapText2.color = UG.COLOR(255, 255, 255);
    }

    /// <summary>
    /// With a held package, only its tab is shown, centred at x 0; without one, both tabs are shown
    /// and tab 1 is selected.
    /// </summary>
    public void RefreshTitle()
    {
        if(DEF.gPackageMonth == 1)
        {
            m_UITap1.spriteName = "pop_title";
            m_UITap1.gameObject.SetActive(true);
            m_UITap2.gameObject.SetActive(false);
            m_UITapText1.color = UG.COLOR(255, 255, 255);
            m_TempVec = m_UITap1.transform.localPosition;
            m_TempVec.x = 0f;
            m_UITap1.transform.localPosition = m_TempVec;
        }
        else if(DEF.gPackageMonth == 2)
        {
            m_UITap2.spriteName = "pop_title";
            m_UITap1.gameObject.SetActive(false);
            m_UITap2.gameObject.SetActive(true);
            m_UITapText2.color = UG.COLOR(255, 255, 255);
            m_TempVec = m_UITap2.transform.localPosition;
            m_TempVec.x = 0f;
            m_UITap2.transform.localPosition = m_TempVec;
        }
        else
        {
            m_UITap1.gameObject.SetActive(true);
            m_UITap2.gameObject.SetActive(true);
            OnClick_Tap1();
        }
    }

    /// <summary>
    /// Caches child objects by name; must run before Open, Update or any click handler.
    /// </summary>
    public void Init()
    {
        // UI
        m_UILoading = transform.Find("loading").gameObject;
        m_UILoadingText = m_UILoading.transform.Find("text").GetComponent<UILabel>();
        m_UILoadingClose = m_UILoading.transform.Find("close").GetComponent<UISprite>();

        m_UIAfter = transform.Find("after").gameObject;
        m_UIAfterCount = m_UIAfter.transform.Find("count").GetComponent<UILabel>();
        m_UIAfterGet = m_UIAfter.transform.Find("get").GetComponent<UISprite>();
        m_UIAfterReward1 = m_UIAfter.transform.Find("reward_package1").GetComponent<UISprite>();
        m_UIAfterReward2 = m_UIAfter.transform.Find("reward_package2").GetComponent<UISprite>();
        m_UIAfterReward2Level = m_UIAfterReward2.transform.Find("level").GetComponent<UILabel>();
        m_UIAfterReward2Bonus = m_UIAfterReward2.transform.Find("bonus").GetComponent<UILabel>();
        m_UIAfterTime = m_UIAfter.transform.Find("time").GetComponent<UILabel>();

        m_POPPackage1 = transform.Find("package_1").gameObject;
        m_POPPackage2 = transform.Find("package_2").gameObject;
        // The Korean language or the TSTORE market shows the local price label; all others show
        // the dollar label.
        if (RootInit.LANGUAGE == "Korean" || RootInit.MARKET == "TSTORE")
        {
            m_POPPackage1.transform.Find("coin").Find("price").gameObject.SetActive(true);
            m_POPPackage1.transform.Find("coin").Find("price_dalor").gameObject.SetActive(false);
            m_POPPackage2.transform.Find("coin").Find("price").gameObject.SetActive(true);
            m_POPPackage2.transform.Find("coin").Find("price_dalor").gameObject.SetActive(false);
        }
        else
        {
            m_POPPackage1.transform.Find("coin").Find("price").gameObject.SetActive(false);
            m_POPPackage1.transform.Find("coin").Find("price_dalor").gameObject.SetActive(true);
            m_POPPackage2.transform.Find("coin").Find("price").gameObject.SetActive(false);
            m_POPPackage2.transform.Find("coin").Find("price_dalor").gameObject.SetActive(true);
        }

        m_UITap1 = transform.Find("title_1").GetComponent<UISprite>();
        m_UITapText1 = m_UITap1.transform.Find("title").GetComponent<UILabel>();
        m_UITap2 = transform.Find("title_2").GetComponent<UISprite>();
        m_UITapText2 = m_UITap2.transform.Find("title").GetComponent<UILabel>();

        m_POPBuySuccessPackage1 = transform.Find("pop_buysuccess").Find("pop_package1").GetComponent<motion_pop>();
        m_POPBuySuccessPackage2 = transform.Find("pop_buysuccess").Find("pop_package2").GetComponent<motion_pop>();
        m_POPDaySuccessPackage1 = transform.Find("pop_daysuccess").Find("pop_package1").GetComponent<motion_pop>();
        m_POPDaySuccessPackage2 = transform.Find("pop_daysuccess").Find("pop_package2").GetComponent<motion_pop>();

        m_AlertNeedID = transform.Find("pop_need_id").gameObject;
    }

    /// <summary>
    /// Turns gBuySuccess into one Refresh and ticks the countdown while the time label is visible.
    /// The back key closes the popup only when none of the four success popups is showing.
    /// </summary>
    void Update()
    {
        if (gBuySuccess)
        {
            gBuySuccess = false;
            Refresh();

            m_Frame = 0f;
            return;
        }

        if (m_UIAfterTime.gameObject.activeSelf)
        {
            m_Frame += Time.deltaTime;

            if (m_Frame > 1f)
            {
                m_Frame = 0f;

                // True means the wait has ended, so Refresh fetches the new state that lets the
                // reward be claimed.
                if(SetTimeState(true))
                {
                    Refresh();
                }
            }
        }

        if (!m_POPBuySuccessPackage1.gameObject.activeSelf && !m_POPBuySuccessPackage2.gameObject.activeSelf
            && !m_POPDaySuccessPackage1.gameObject.activeSelf && !m_POPDaySuccessPackage2.gameObject.activeSelf
            && DEF.gBACKKEY)
        {
            DEF.gBACKKEY = false;
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Remaining seconds are m_FlowTime minus the ticks elapsed since DEF.gMonthStartTime times
    /// 0.0000001 (a tick is 100 ns); m_FlowTime 3600 with 10 s elapsed passes 3590 to
    /// DEF.GetIngTimeFormat. A null result means the wait is over, and only then does it return
    /// true, when nShow is set and no request is showing its loading overlay.
    /// </summary>
    public bool SetTimeState(bool nShow)
    {
        if (DEF.gPackageMonth == 0)
        {
            gWaitTime = GLOBAL.PACKAGE_SALE;
        }
        else
        {
            gWaitTime = DEF.GetIngTimeFormat(m_FlowTime - (long)((DateTime.UtcNow.Ticks - DEF.gMonthStartTime) * 0.0000001f));

            if (gWaitTime != null)
            {
                m_UIAfterTime.text = gWaitTime;
            }
            else
            {
                gWaitTime = GLOBAL.PACKAGE_READY;

                if (nShow && !m_UILoading.gameObject.activeSelf)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Runs on a BUY reply. Package 1 passes 1000 to UseCashIAP and 86400 to four passive-skill
    /// slots; package 2 passes 2000 and 2160000, which is 25 × 86400. RefreshTitle then collapses
    /// the tabs to the held package.
    /// </summary>
    private void OpenBuySuccessPOP()
    {
        if(DEF.gPackageMonth == 1)
        {
            m_POPBuySuccessPackage1.Play();
            DEF.UseCashIAP(1000L);
            Datamanager.PlusSkillPassvieTime(0, 86400L);
            Datamanager.PlusSkillPassvieTime(1, 86400L);
            Datamanager.PlusSkillPassvieTime(2, 86400L);
            Datamanager.PlusSkillPassvieTime(3, 86400L);
        }
        else if(DEF.gPackageMonth == 2)
        {
            m_POPBuySuccessPackage2.Play();
            DEF.UseCashIAP(2000L);
            Datamanager.PlusSkillPassvieTime(0, 2160000L);
            Datamanager.PlusSkillPassvieTime(1, 2160000L);
            Datamanager.PlusSkillPassvieTime(2, 2160000L);
            Datamanager.PlusSkillPassvieTime(3, 2160000L);
        }

        RefreshTitle();
    }

    /// <summary>
    /// Grants the daily reward: fixed amounts for package 1, and level-scaled amounts from the last
    /// SetRewardLabel call for package 2.
    /// </summary>
    private void OpenDayGetSuccessPOP()
    {
        if (DEF.gPackageMonth == 1)
        {
            m_POPDaySuccessPackage1.Play();
            DEF.UseSoulIAP(200L);
            DEF.UseCashIAP(400L);
            DEF.UseRubyIAP(10L);
        }
        else if (DEF.gPackageMonth == 2)
        {
            m_POPDaySuccessPackage2.Play();
            DEF.UseSoulIAP(m_Soul);
            DEF.UseCashIAP(m_Cash);
            DEF.UseRubyIAP(m_Ruby);
        }
    }

    /// <summary>
    /// Computes the amounts as 80, 40 and 2 per reward index and writes them into the cash, soul
    /// and ruby labels under nUI; index 12 gives 960, 480 and 24.
    /// </summary>
    public void SetRewardLabel(GameObject nUI, int nLevel)
    {
        m_Cash = nLevel * 80;
        m_Soul = nLevel * 40;
        m_Ruby = nLevel * 2;

        nUI.transform.Find("cash").GetComponent<UILabel>().text = m_Cash.ToString();
        nUI.transform.Find("soul").GetComponent<UILabel>().text = m_Soul.ToString();
        nUI.transform.Find("ruby").GetComponent<UILabel>().text = m_Ruby.ToString();
    }
}

/*
 * Runs the dungeon selection popup. It finds its child widgets in Init, then switches between a
 * mode chooser, a list of three dungeons, a soul dungeon panel and a PVP panel. Entering a dungeon
 * either spends a ticket and plays a ticket animation, or opens a confirm popup that Confirm polls
 * each frame. StartDungeon then sets m_FadeInTimer, which Update steps frame by frame to fade the
 * screen, move the camera and open the dungeon view; leaving runs a matching fade through
 * m_FadeOuTimer and FastOut. Game state lives in static DEF fields, which are read every frame for
 * labels and gauges and written back with DEF.SAVE. Widget fields stay null until Init runs.
 */
using System.Collections;
using UnityEngine;

public class pop_select_dungeon : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Each auto on/off pair has exactly one sprite active. The OnClick_Auto handlers read which
    /// one is active as the toggle state, and Init sets the pair from the saved DEF.gAuto flags.
    /// </summary>
    private UISprite m_UIDungeon2AutoOn;

    private UISprite m_UIDungeon2AutoOff;

    private UISprite m_UIDungeonBossAutoOn;

    private UISprite m_UIDungeonBossAutoOff;

    private UISprite m_UIDungeonSoulAutoOn;

    private UISprite m_UIDungeonSoulAutoOff;

    /// <summary>
    /// The focused list dungeon: 0, 1 or 2, or -1 before the first selection. Open checks for -1 to
    /// pick a default. ChangeTitle uses the value as an array index, so it must be 0 to 2 there.
    /// </summary>
    private int m_FocusDungeon = -1;

    /// <summary>
    /// Records which reward popup is open: 1 for dungeon 1, 2 for dungeon 2. The starting value 100
    /// matches neither branch of OnClick_GetReward, so a claim does nothing until
    /// OnClick_OpenReward1 or OnClick_OpenReward2 has run.
    /// </summary>
    private int m_RewardPOP = 100;
    
    /// <summary>
    /// Alpha counter for Start_Change_Effect. It runs from 0.5 down to zero and is reset to 0 when
    /// the effect ends.
    /// </summary>
    private float m_RewardEffect;

    /// <summary>
    /// True after OpenSelectSoulDungeon and false after OpenSelectDungeon. StartDungeon, the fades,
    /// FastOut and the no-ticket cash price all branch on it before looking at m_FocusDungeon.
    /// </summary>
    private bool m_SoulDungeon;

    /// <summary>
    /// Set while StartTicketEffect is running. UseDungeonTicket and OnClick_Go_SoulDungeon_Bybase
    /// refuse to start another entry while it is true.
    /// </summary>
    private bool m_UseTicket;

    /// <summary>
    /// Set false by StartDungeon and true by StartPVP. UpdateFadeIn, UpdateFadeOut and FastOut use
    /// it to choose between the PVP panels and the dungeon panels.
    /// </summary>
    private bool m_PVP;

    /// <summary>
    /// Blocks a second reward claim. OnClick_GetReward_1 and OnClick_GetReward_2 set it, and
    /// OnClick_GetReward_Start clears it about 0.18 seconds later.
    /// </summary>
    private bool m_ClickReward;

    /// <summary>
    /// The soul gauge count at which the reward box can be taken. RefreshRewardIcon shows the Get
    /// button at 10 or more, and UpdateSoulDungeon draws the gauge as the count divided by 10.
    /// </summary>
    public const int SOUL_BOX_CONDITION = 10;

    /// <summary>
    /// Ticket regeneration interval. UpdateFreeButton multiplies it by 1000 and compares the result
    /// with server time differences, which the code treats as milliseconds, so 600 becomes 600000.
    /// </summary>
    public static int DUNGEON_TICKET_MAKE_TIME = 600;

    /// <summary>
    /// Scratch builder shared by most methods. Each use clears it with Remove(0, Length) before
    /// appending, so nothing carries over between uses.
    /// </summary>
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    /// <summary>
    /// Last values written to the currency labels. Starting at -1 makes the first Update write all
    /// of them; after that a label is rewritten only when the DEF value changes.
    /// </summary>
    private long m_ShowCash = -1L;

    private long m_ShowSoul = -1L;

    private long m_ShowRuby = -1L;

    /// <summary>
    /// Last dungeon 1 gauge value drawn. -1 makes the first UpdateDungeon1List call fill the gauge
    /// and percent text.
    /// </summary>
    private float m_ShowTimeGage = -1f;

    private float m_ShowDungeon2Gage = -1f;

    private float m_ShowDungeon3Gage = -1f;

    /// <summary>
    /// Last ticket count drawn by UpdateFreeButton. Open resets it to -1 so the ticket text is
    /// rebuilt each time the popup opens.
    /// </summary>
    private int m_ShowTicket = -1;

    /// <summary>
    /// Time accumulator for the one-second throttle in UpdateFreeButton. Starting at 1 lets the
    /// first call pass the throttle at once.
    /// </summary>
    private float m_CheckFrame = 1f;

    /// <summary>
    /// Fade-in step counter. 0 means idle; StartDungeon and StartPVP set it to 1, and UpdateFadeIn
    /// counts it up to 60 and then back to 0. The select handlers, ticket use and StartPVP all
    /// refuse to act while it is above 0.
    /// </summary>
    private int m_FadeInTimer;

    /// <summary>
    /// Fade-out step counter. OnClick_Out_Dungeon sets it to 1, UpdateFadeOut steps it to 40, and
    /// it then returns to 0.
    /// </summary>
    private int m_FadeOuTimer;

    /// <summary>
    /// Scratch vector for positions, scales and rotations. Each user sets or reloads it before
    /// writing it to a transform.
    /// </summary>
    private UnityEngine.Vector3 m_TempVec;

    /// <summary>
    /// UI camera. FastOut and UpdateFadeIn move its local position to switch between the list view
    /// and the dungeon view.
    /// </summary>
    private UICamera m_Camera;

    private UnityEngine.GameObject m_UIEffectCamera;

    private UISprite m_UIEffect;

    private UISprite m_UIPOP_dungeon;

    private pop_select_dungeon_pvp m_UIPOP_pvp;

    private UILabel m_UITicket;

    private UILabel m_UITicketTime;

    private UILabel m_UITicketMode;

    private UILabel m_UITicketModeTime;

    private UISprite m_UIDungeonList1Focus;

    private UISprite m_UIDungeonList2Focus;

    private UISprite m_UIDungeonList3Focus;

    private UISprite m_UIDungeonList4Focus;

    private int m_List4Focus;

    private UISprite m_UIDungeonList1;

    private UISprite m_UIDungeonList1Clear;

    private motion_button m_UIDungeon1Button;

    private UISprite m_UIDungeon1ButtonReward;

    private UILabel m_UIDungeon1ButtonRewardCount;

    private UILabel m_UIDungeon1BTTicket;

    private UILabel m_UIDungeon1BTCash;

    private UISprite m_UIDungeonList2;

    private motion_button m_UIDungeon2Button;

    private UISprite m_UIDungeon2ButtonReward;

    private UILabel m_UIDungeon2ButtonRewardCount;

    private UILabel m_UIDungeon2BTTicket;

    private UILabel m_UIDungeon2BTCash;

    private UISprite m_UIDungeon2Lock;

    private UISprite m_UIDungeonList3;

    private motion_button m_UIDungeon3Button;

    private UILabel m_UIDungeon3BTTicket;

    private UILabel m_UIDungeon3BTCash;

    private UISprite m_UIDungeon3Lock;

    private UISprite m_UIDungeonList4;

    private motion_button m_UIDungeon4ButtonBase;

    private motion_button m_UIDungeon4Button;

    private UILabel m_UIDungeon4BTTicket;

    private UILabel m_UIDungeon4BTCash;

    private UILabel m_UIDungeon4NowBase;

    private UILabel m_UIDungeon4NowSoul;

    private UILabel m_UIDungeon4NowCash;

    private UISprite m_UIRewardIcon;

    private UISprite m_UIRewardBoxBack;

    private UISprite m_UIRewardBoxEffect;

    private UISprite m_UIRewardChangeEffect;

    private UILabel m_UIRewardName;

    private UILabel m_UIRewardPercent;

    private UILabel m_UIRewardLevel;

    private UISprite m_UIRewardButtonChange;

    private UISprite m_UIButtonGet;

    private UISprite m_UIMonsterIcon;

    private UISprite m_UIMonsterLock;

    private UISprite m_UIMonsterGrade;

    private UILabel m_UIMonsterName;

    private UILabel m_UIMonsterReward;

    private UILabel m_UIMonsterMission;

    private UISprite m_UIMonsterGage;

    private UILabel m_UIMonsterGageText;

    /// <summary>
    /// Five stage markers, indexed like DEF.gDungeonSoulFocus (0 to 4). RefreshMonsterFocus colours
    /// them, and each has a "new" child that OnClick_GetSoulBox shows and
    /// RefreshSoulDungeonAfterOut hides.
    /// </summary>
    private UISprite[] m_UIMonsterFocus;

    /// <summary>
    /// Per-list widgets found in Init. The gauge, HP, reward and tip arrays hold three entries
    /// (dungeons 0 to 2); the level arrays hold four, where index 3 is the soul list.
    /// </summary>
    private UISprite[] m_UIDungeonGage;

    private UILabel[] m_UIDungeonLV;

    private UILabel[] m_UIDungeonLVFocus;

    private UILabel[] m_UIDungeonHP;

    private UILabel[] m_UIDungeonReword;

    private UILabel m_UIDungeonRankingRingCount;

    private UILabel m_UIDungeon3Time;

    private UISprite m_UIDungeon3TimeButton;

    private UILabel[] m_UITip;

    private UISprite m_UIBack;

    private UILabel m_UICash;

    private UILabel m_UISoul;

    private UILabel m_UIRuby;

    private UISprite m_UIEffectTicket;

    private UISprite m_UIEffectTicketBack;

    /// <summary>
    /// Flash sprites for lists 1 and 2. They are indexed by the nDungeon argument (0 or 1) of
    /// StartDungeonRefreshEffect.
    /// </summary>
    private UISprite[] m_UIEffectDungeonRefresh;

    private dungeon_1 m_UIDungeonMain1;

    private dungeon_2 m_UIDungeonMain2;

    private dungeon_3 m_UIDungeonMain3;

    private dungeon_4 m_UIDungeonMain4;

    private dungeon_pvp m_UIDungeonMainPVP;

    private page_field m_PageField;

    private motion_pop m_POPYet;

    private motion_pop m_POPReward;

    private UILabel m_UIPOPRewardCount;

    private UILabel m_POPNeedID;

    private pop m_POP;

    private pop_confirm m_POPConfirm;

    private UnityEngine.GameObject m_POPWait;

    private pop_soulbox_result m_POPSoulBoxResult;

    private pop_select_dungeon_mode m_POPSelectDungeon;

    private bool m_Refresh;

    /// <summary>
    /// Dungeon 1 gauge fraction, read each frame by UpdateDungeon1List. Init sets it from
    /// DEF.gDungeon1HP over the maximum HP, and a reward claim sets it to 1.
    /// </summary>
    public static float gTimeDungeonHP;

    /// <summary>
    /// Dungeon 2 gauge fill and "meter / max" text. RefreshButton computes them, and
    /// UpdateDungeon2List copies them to the widgets every frame.
    /// </summary>
    public static float gDungeon2Gage;

    public static string gDungeon2Count;

    private pop_hero_soulweapon m_POPHeroSoulWeapon;

    private string m_TempString;

    /// <summary>
    /// True while a confirm popup opened by UseDungeonTicket or OnClick_Go_SoulDungeon_Bybase is
    /// waiting for an answer. Confirm polls the popup only while this is set.
    /// </summary>
    private bool m_WaitConfirm;
    
    /// <summary>
    /// Entry point for showing the popup. It prepares the effect camera and default focus,
    /// refreshes the buttons, then applies two gates in order: the event and reset check shows the
    /// "yet" popup, and a missing ranking ID shows the need-ID label. Only when both pass does it
    /// open the mode chooser, so the dungeon list itself is never shown directly from here.
    /// </summary>
    public void Open()
    {
        gameObject.SetActive(true);
        // Forces UpdateFreeButton to rebuild the ticket text on its next call, even if the count
        // has not changed since the popup was last open.
        m_ShowTicket = -1;
        m_UIEffectCamera.gameObject.SetActive(true);
        // First opening selects dungeon 1. OnClick_Select_Dungeon1 moves on to dungeon 2 when
        // dungeon 1 has reached level 150.
        if (m_FocusDungeon == -1)
        {
            OnClick_Select_Dungeon1();
        }
        m_UIEffect.gameObject.SetActive(false);
        m_UIDungeon4NowBase.text = DEF.gSoulItemBase.ToString();
        RefreshButton();
        // The gate applies when gEventIndex is below 4, or is exactly 4 with gEvent at -1, and
        // gResetCount is also 0. For example, gEventIndex 4 with gEvent 2 skips this check
        // entirely.
        if (DEF.gEventIndex < 4 || (DEF.gEventIndex == 4 && DEF.gEvent == -1))
        {
            if (DEF.gResetCount == 0)
            {
                m_POPYet.Play();
                m_UIPOP_dungeon.gameObject.SetActive(false);
                m_UIPOP_pvp.Close();
                return;
            }
        }
        m_POPYet.gameObject.SetActive(false);
        m_UIPOP_dungeon.gameObject.SetActive(true);
        // A ranking ID shorter than two characters, including an empty one, stops at the need-ID
        // label. OnClick_Close then treats that state as a full close rather than a step back.
        if (DEF.gRankingID.Length < 2)
        {
            m_UIPOP_dungeon.gameObject.SetActive(false);
            m_UIPOP_pvp.Close();
            m_POPNeedID.gameObject.SetActive(true);
            m_POPSelectDungeon.gameObject.SetActive(false);

            return;
        }
        m_POPNeedID.gameObject.SetActive(false);
        // 던전 리스트 창으로
        m_UIPOP_dungeon.gameObject.SetActive(false);
        m_UIPOP_pvp.Close();
        m_POPSelectDungeon.Open();
    }

    /// <summary>
    /// Shows the dungeon list straight away and skips the gates in Open. It does not change
    /// m_FocusDungeon or call RefreshButton, so it relies on earlier state.
    /// </summary>
    public void TutorialOpen()
    {
        gameObject.SetActive(true);
        m_UIEffect.gameObject.SetActive(false);
        m_POPYet.gameObject.SetActive(false);
        m_UIPOP_dungeon.gameObject.SetActive(true);
    }

    /// <summary>
    /// Steps back one level: from the dungeon list or the PVP panel to the mode chooser. When
    /// neither is active, only the soul weapon panel, if open, is closed.
    /// </summary>
    public void OnClick_Back()
    {
        if (m_POPHeroSoulWeapon.gameObject.activeSelf)
        {
            m_POPHeroSoulWeapon.Close();
        }
        if (m_UIPOP_dungeon.gameObject.activeSelf)
        {
            m_UIPOP_dungeon.gameObject.SetActive(false);
            m_POPSelectDungeon.Open();
        }
        else if (m_UIPOP_pvp.gameObject.activeSelf)
        {
            m_UIPOP_pvp.Close();
            m_POPSelectDungeon.Open();
        }
    }

    /// <summary>
    /// Leaves the whole popup and returns to the previous page. The page field's "ui" child is
    /// switched off and on again, which runs OnDisable and then OnEnable on the scripts beneath it.
    /// </summary>
    public void OnClick_JustClose()
    {
        DEF_Balancing.AllDataRefresh();
        gameObject.SetActive(false);
        if (m_POPHeroSoulWeapon.gameObject.activeSelf)
        {
            m_POPHeroSoulWeapon.Close();
        }
        m_UIEffectCamera.gameObject.SetActive(false);
        m_PageField.transform.Find("ui").gameObject.SetActive(false);
        m_PageField.transform.Find("ui").gameObject.SetActive(true);
        m_PageField.GoBeforePage();
    }

    /// <summary>
    /// Back-key and close-button handler. It fully closes from the mode chooser or the need-ID
    /// state, and otherwise steps back one level through OnClick_Back.
    /// </summary>
    public void OnClick_Close()
    {
        if (m_POPSelectDungeon.gameObject.activeSelf || m_POPNeedID.gameObject.activeSelf)
        {
            OnClick_JustClose();
        }
        else
        {
            OnClick_Back();
        }
    }

    /// <summary>
    /// Toggles the automatic setting for dungeon 2. With manager level 0 it shows an alert and
    /// changes nothing; otherwise it flips whichever sprite is active and stores 1 or 0 in
    /// DEF.gAutoDungeon2.
    /// </summary>
    public void OnClick_AutoDungeon2()
    {
        if (DEF.gManagerLevel == 0)
        {
            m_POP.Open("alert_need_manager");
            return;
        }
        if (m_UIDungeon2AutoOff.gameObject.activeSelf)
        {
            m_UIDungeon2AutoOff.gameObject.SetActive(false);
            m_UIDungeon2AutoOn.gameObject.SetActive(true);
            DEF.gAutoDungeon2 = 1;
        }
        else
        {
            m_UIDungeon2AutoOff.gameObject.SetActive(true);
            m_UIDungeon2AutoOn.gameObject.SetActive(false);
            DEF.gAutoDungeon2 = 0;
        }
    }

    public void OnClick_AutoDungeonBoss()
    {
        if (DEF.gManagerLevel == 0)
        {
            m_POP.Open("alert_need_manager");
            return;
        }
        if (m_UIDungeonBossAutoOff.gameObject.activeSelf)
        {
            m_UIDungeonBossAutoOff.gameObject.SetActive(false);
            m_UIDungeonBossAutoOn.gameObject.SetActive(true);
            DEF.gAutoDungeonBoss = 1;
        }
        else
        {
            m_UIDungeonBossAutoOff.gameObject.SetActive(true);
            m_UIDungeonBossAutoOn.gameObject.SetActive(false);
            DEF.gAutoDungeonBoss = 0;
        }
    }

    public void OnClick_AutoDungeonSoul()
    {
        if (DEF.gManagerLevel == 0)
        {
            m_POP.Open("alert_need_manager");
            return;
        }
        if (m_UIDungeonSoulAutoOff.gameObject.activeSelf)
        {
            m_UIDungeonSoulAutoOff.gameObject.SetActive(false);
            m_UIDungeonSoulAutoOn.gameObject.SetActive(true);
            DEF.gAutoDungeonSoul = 1;
        }
        else
        {
            m_UIDungeonSoulAutoOff.gameObject.SetActive(true);
            m_UIDungeonSoulAutoOn.gameObject.SetActive(false);
            DEF.gAutoDungeonSoul = 0;
        }
    }

    /// <summary>
    /// Switches from the mode chooser to the three list dungeons and hides the soul list. Clearing
    /// m_SoulDungeon makes StartDungeon and the fades use m_FocusDungeon. List positions are left
    /// as the last Reposition call placed them.
    /// </summary>
    public void OpenSelectDungeon()
    {
        m_SoulDungeon = false;
        m_POPSelectDungeon.OnClick_Close();
        m_UIPOP_dungeon.gameObject.SetActive(true);
        m_UIDungeonList1.gameObject.SetActive(true);
        m_UIDungeonList2.gameObject.SetActive(true);
        m_UIDungeonList3.gameObject.SetActive(true);
        m_UIDungeonList4.gameObject.SetActive(false);
        RefreshOnOff();
    }

    /// <summary>
    /// Switches to the soul dungeon list only. m_SoulDungeon becomes true, so entry uses the soul
    /// path whatever m_FocusDungeon holds, and the reward panel is filled before the soul weapon
    /// panel opens.
    /// </summary>
    public void OpenSelectSoulDungeon()
    {
        m_SoulDungeon = true;
        m_POPSelectDungeon.OnClick_Close();
        m_UIPOP_dungeon.gameObject.SetActive(true);
        m_UIDungeonList1.gameObject.SetActive(false);
        m_UIDungeonList2.gameObject.SetActive(false);
        m_UIDungeonList3.gameObject.SetActive(false);
        m_UIDungeonList4.gameObject.SetActive(true);
        InitSoulDungeon();
        m_POPHeroSoulWeapon.Open();
    }

    /// <summary>
    /// Closes the chooser and opens the PVP panel with false. FastOut reopens the same panel with
    /// true after a PVP match.
    /// </summary>
    public void OpenPVP()
    {
        m_POPSelectDungeon.OnClick_Close();
        m_UIPOP_pvp.Open(false);
    }

    /// <summary>
    /// Leaves the popup for the soul weapon page, refreshing the data and restarting the page
    /// field's "ui" child as OnClick_JustClose does.
    /// </summary>
    public void OnClick_GoSoulWeapon()
    {
        DEF_Balancing.AllDataRefresh();
        this.gameObject.SetActive(false);
        m_PageField.transform.Find("ui").gameObject.SetActive(false);
        m_PageField.transform.Find("ui").gameObject.SetActive(true);
        m_PageField.GoSoulWeapon();
    }

    public void OnClick_GoSoulStone()
    {
        DEF_Balancing.AllDataRefresh();
        this.gameObject.SetActive(false);
        m_PageField.transform.Find("ui").gameObject.SetActive(false);
        m_PageField.transform.Find("ui").gameObject.SetActive(true);
        m_PageField.GoSoulStone();
    }

    /// <summary>
    /// Focuses dungeon 1. Clicks are ignored while the ticket animation or a fade-in runs. At level
    /// 150 or above dungeon 1 cannot be focused: on the first selection (focus -1) the list is
    /// marked clear and dungeon 2 is chosen instead, and later clicks do nothing.
    /// </summary>
    public void OnClick_Select_Dungeon1()
    {
        if (m_UIEffectTicket.gameObject.activeSelf
            || (m_FadeInTimer > 0))
            return;

        if (DEF.gDungeon1LV >= 150)
        {
            if (m_FocusDungeon == -1)
            {
                m_UIDungeonList1Clear.gameObject.SetActive(true);
                OnClick_Select_Dungeon2();
            }
            return;
        }
        
        // Layout work runs only when the focus actually changes: the lists are restacked, the tip
        // is filled, the boss timer is hidden, the gauges are swapped and the buttons are
        // rechecked.
        if (m_FocusDungeon != 0)
        {
            m_FocusDungeon = 0;
            Reposition(m_FocusDungeon);
            m_UITip[0].text = GLOBAL.DUNGEON1_TIP;
            m_UITip[0].gameObject.SetActive(true);
            m_UIDungeon3Time.gameObject.SetActive(false);
            ChangeTitle();
            RefreshOnOff();
        }
    }

    public void OnClick_Select_Dungeon2()
    {
        if (m_UIEffectTicket.gameObject.activeSelf
            || (m_FadeInTimer > 0))
            return;

        if (m_FocusDungeon != 1)
        {
            m_FocusDungeon = 1;
            Reposition(m_FocusDungeon);
            m_UITip[1].text = GLOBAL.DUNGEON2_TIP;
            m_UITip[1].gameObject.SetActive(true);
            m_UIDungeon3Time.gameObject.SetActive(false);
            ChangeTitle();
            RefreshOnOff();
        }
    }

    /// <summary>
    /// Same flow as the other selectors, except that the boss dungeon's timer label is shown
    /// because UpdateDungeon3List fills it only while focus is 2.
    /// </summary>
    public void OnClick_Select_Dungeon3()
    {
        if (m_UIEffectTicket.gameObject.activeSelf
            || m_FadeInTimer > 0)
            return;
       
        if (m_FocusDungeon != 2)
        {
            m_FocusDungeon = 2;
            Reposition(m_FocusDungeon);
            // 보스 던전 tip 표시
            m_UITip[2].text = GLOBAL.DUNGEON3_TIP;
            m_UITip[2].gameObject.SetActive(true);
            m_UIDungeon3Time.gameObject.SetActive(true);
            ChangeTitle();
            RefreshOnOff();
        }
    }

    public void InitSoulDungeon()
    {
        RefreshRewardIcon();
    }

    /// <summary>
    /// Hides the "new" mark on the first four of the five stage markers after leaving a soul
    /// dungeon run.
    /// </summary>
    public void RefreshSoulDungeonAfterOut()
    {
        for (int i = 0; i < 4; i++)
        {
            m_UIMonsterFocus[i].transform.Find("new").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the soul stage focus left and wraps below 0 to 4, so 0 becomes -1 and then 4. The
    /// reward panel is then redrawn for the new stage.
    /// </summary>
    public void OnClick_MonsterLeft()
    {
        DEF.gDungeonSoulFocus--;
        DEF.gDungeonSoulFocus = (DEF.gDungeonSoulFocus < 0) ? 4 : DEF.gDungeonSoulFocus;
        RefreshRewardIcon();
    }

    /// <summary>
    /// Moves right and wraps past 4 to 0, so 4 becomes 5 and then 0.
    /// </summary>
    public void OnClick_MonsterRight()
    {
        DEF.gDungeonSoulFocus++;
        DEF.gDungeonSoulFocus = (DEF.gDungeonSoulFocus > 4) ? 0 : DEF.gDungeonSoulFocus;
        RefreshRewardIcon();
    }

    /// <summary>
    /// Redraws the soul reward panel for DEF.gDungeonSoulFocus and returns early while the focus is
    /// negative. It reads that stage's gauge and reward sort and grade, then sets the icon, name
    /// and percent, the Get and change buttons, the lock dimming, the grade and monster sprites,
    /// the markers, and the reward and mission texts.
    /// </summary>
    public void RefreshRewardIcon()
    {
        if (DEF.gDungeonSoulFocus < 0)
        {
            return;
        }

        int tGage = DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus];

        int tStoneLevel = DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus];
        int tStoneSort = DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];
        int tStoneGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];

        m_UIRewardIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone(tStoneSort);
        m_UIRewardBoxBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(tStoneGrade);
        m_UIRewardName.text = DEF_Balancing_SoulMode.PieceName(tStoneSort, tStoneGrade);

        // Percent text is the grade colour tag, "+", the stone value and "%". getStoneValue
        // receives grade times 3, so grade 2 passes 6.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF_Balancing_SoulMode.GradeColor(tStoneGrade));
        m_TempStr.Append("+");
        m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValue((DEF.SoulStone) tStoneSort, tStoneGrade * 3));
        m_TempStr.Append("%");
        m_UIRewardPercent.text = m_TempStr.ToString();

        // At 10 or more the change button is dimmed and Get is shown.
        // OnClick_ChangeSoulDungeonReward refuses to reroll while Get is visible.
        if (tGage >= pop_select_dungeon.SOUL_BOX_CONDITION)
        {
            m_UIRewardButtonChange.alpha = 0.1f;
            m_UIButtonGet.gameObject.SetActive(true);
        }
        else
        {
            m_UIRewardButtonChange.alpha = 1f;
            m_UIButtonGet.gameObject.SetActive(false);
        }

        // A stage is unlocked when its index is at most the best record. This block runs after the
        // gauge check, so an unlocked stage sets the change button alpha back to 1 even when the
        // gauge is full.
        int tBest = DEF.gDungeonSoulBestRecord;
        if (DEF.gDungeonSoulFocus <= tBest)
        {
            m_UIMonsterLock.gameObject.SetActive(false);
            m_UIDungeon4ButtonBase.GetComponent<UISprite>().alpha = 1f;
            m_UIDungeon4Button.GetComponent<UISprite>().alpha = 1f;
            m_UIRewardButtonChange.alpha = 1f;
            m_UIRewardBoxEffect.alpha = 0.5f;
            m_UIRewardName.GetComponent<UILabel>().alpha = 1f;
            m_UIMonsterGage.alpha = 1f;
        }
        else
        {
            m_UIMonsterLock.gameObject.SetActive(true);
            m_UIDungeon4ButtonBase.GetComponent<UISprite>().alpha = 0.1f;
            m_UIDungeon4Button.GetComponent<UISprite>().alpha = 0.1f;
            m_UIRewardButtonChange.alpha = 0.1f;
            m_UIRewardBoxEffect.alpha = 0.05f;
        }

        // Sprite names use the focus plus one, so focus 0 gives "grade_1" and "icon_monster_1".
        // The 1.5 scale is set after MakePixelPerfect so it applies on top of the sprite's native
        // size.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("grade_");
        m_TempStr.Append((DEF.gDungeonSoulFocus + 1).ToString());
        m_UIMonsterGrade.spriteName = m_TempStr.ToString();
        m_UIMonsterGrade.MakePixelPerfect();
        m_TempVec.Set(1.5f, 1.5f, 0f);
        m_UIMonsterGrade.transform.localScale = m_TempVec;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("icon_monster_");
        m_TempStr.Append((DEF.gDungeonSoulFocus + 1).ToString());
        m_UIMonsterIcon.spriteName = m_TempStr.ToString();

        RefreshMonsterFocus(tBest);

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append((DEF.gDungeonSoulFocus + 1).ToString());
        m_TempStr.Append(".");
        m_TempStr.Append(GLOBAL.SOUL_DUNGEON_MONSTER[DEF.gDungeonSoulFocus]);
        m_UIMonsterName.text = string.Empty;
        m_UIMonsterName.gameObject.SetActive(true);

        // Replaces {G} in the reward text with GradeName of the focus index.
        // ChangeSoulDungeonReward stores the focus as the grade, so this matches the stored grade
        // after any reroll.
        string tRewardText = GLOBAL.SOUL_DUNGEON_REWARD;
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF_Balancing_SoulMode.GradeName(DEF.gDungeonSoulFocus, true));
        m_UIMonsterReward.text = tRewardText.Replace("{G}", m_TempStr.ToString());
        m_UIMonsterReward.gameObject.SetActive(true);

        // Builds the key "souldungeon/monster/name/monsterN" with N as the focus plus one, looks
        // it up through I2 localization, and puts the result in place of {M}.
        string tMissionText = GLOBAL.SOUL_DUNGEON_MISSION;
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("souldungeon/monster/name/monster");
        m_TempStr.Append((DEF.gDungeonSoulFocus + 1).ToString());
        m_UIMonsterMission.text = tMissionText.Replace("{M}", I2.Loc.ScriptLocalization.Get(m_TempStr.ToString()));
        m_UIMonsterMission.gameObject.SetActive(true);

        // Hides the change flash. ChangeSoulDungeonReward starts Start_Change_Effect after calling
        // this method, so the flash is switched on again afterwards.
        m_UIRewardChangeEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// Colours markers up to nBest red and those after it black, then paints the focused marker
    /// green over either colour. With best 1 and focus 3, markers 0 and 1 are red, 2 and 4 are
    /// black, and 3 is green.
    /// </summary>
    private void RefreshMonsterFocus(int nBest)
    {
        for (int i = 0; i < m_UIMonsterFocus.Length; i++)
        {
            if (i <= nBest)
            {
                m_UIMonsterFocus[i].color = UG.COLOR(255f, 0f, 0f);
            }
            else
            {
                m_UIMonsterFocus[i].color = UG.COLOR(0f, 0f, 0f);
            }

            if (i == DEF.gDungeonSoulFocus)
            {
                m_UIMonsterFocus[i].color = UG.COLOR(83f, 255f, 0f);
            }
        }
    }

    /// <summary>
    /// Edits the shared I2 main translation string in place, replacing {G} with the focused stage's
    /// grade colour tag and "[name] ". It does nothing when the string is empty or no stage is
    /// focused.
    /// </summary>
    public void ChangeGrade()
    {
        if (string.IsNullOrEmpty(I2.Loc.Localize.MainTranslation))
        {
            return;
        }

        if (DEF.gDungeonSoulFocus < 0)
        {
            return;
        }

        int tStoneGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF_Balancing_SoulMode.GradeColor(tStoneGrade));
        m_TempStr.Append("[");
        m_TempStr.Append(DEF_Balancing_SoulMode.GradeName(tStoneGrade, false));
        m_TempStr.Append("] ");

        I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{G}", m_TempStr.ToString());
    }

    /// <summary>
    /// Edits the same translation string: {C} becomes a white colour tag, and {P} becomes the stone
    /// value for the focused sort at grade times 3, written with no "%" sign.
    /// </summary>
    public void ChangePercent()
    {
        if (string.IsNullOrEmpty(I2.Loc.Localize.MainTranslation))
        {
            return;
        }

        if (DEF.gDungeonSoulFocus < 0)
        {
            return;
        }

        int tStoneSort = DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];
        int tStoneLevel = DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus];
        int tStoneGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];

        I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{C}", "[FFFFFF]");

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF_Balancing_SoulMode.getStoneValue((DEF.SoulStone) tStoneSort, tStoneGrade * 3).ToString());

        I2.Loc.Localize.MainTranslation = I2.Loc.Localize.MainTranslation.Replace("{P}", m_TempStr.ToString());
    }

    /// <summary>
    /// Paid reroll of the soul reward. It refuses when the stage is locked or the box is ready to
    /// take. Otherwise it needs 100 cash, passes -100 to DEF.UseCash and rerolls; with less cash it
    /// shows an alert.
    /// </summary>
    public void OnClick_ChangeSoulDungeonReward()
    {
        if (m_UIMonsterLock.gameObject.activeSelf
            || m_UIButtonGet.gameObject.activeSelf)
        {
            return;
        }

        int tPrice = 100;
        if (DEF.Cash >= tPrice)
        {
            DEF.UseCash(-tPrice);
            ChangeSoulDungeonReward();
        }
        else
        {
            m_POP.Open("alert_less_cash");
        }
    }

    /// <summary>
    /// Rerolls the focused stage's reward from a single roll in 0 to 9999. Below 6000 gives base
    /// level 0, below 8500 gives 1, and the rest give 2; the grade is then set to the focus index
    /// and the level is raised by grade times 3. For example, focus 2 with roll 7000 gives level 1
    /// + 6 = 7.
    /// </summary>
    public void ChangeSoulDungeonReward()
    {
        int tRandom = Random.Range(0, 10000);

        if (tRandom < 6000)
        {
            DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus] = 0;
        }
        else if (tRandom < 8500)
        {
            DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus] = 1;
        }
        else
        {
            DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus] = 2;
        }

        DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus] = DEF.gDungeonSoulFocus; // grade

        DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus] += DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus] * 3;

        // The same roll picks the sort, so level and sort move together: a roll of 9950 gives base
        // level 2 and sort 1. In every band except the last, the new sort differs from the current
        // one, because a repeat is swapped for an alternate; the last band always sets sort 1.
        if (tRandom < 4000)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 1)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 0;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 1;
            }
        }
        else if (tRandom < 5000)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 0)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 2;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 0;
            }
        }
        else if (tRandom < 6000)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 2)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 3;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 2;
            }
        }
        else if (tRandom < 7000)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 3)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 4;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 3;
            }
        }
        else if (tRandom < 8000)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 4)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 5;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 4;
            }
        }
        else if (tRandom < 9000)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 5)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 6;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 5;
            }
        }
        else if (tRandom < 9700)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 6)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 1;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 6;
            }
        }
        else if (tRandom < 9800)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 7)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 1;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 7;
            }
        }
        else if (tRandom < 9900)
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] == 8)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 1;
            }
            else
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 8;
            }
        }
        else
        {
            if (DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] != 1)
            {
                DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus] = 1;
            }
        }

        // Saves the data before redrawing and starting the flash, so the new reward is stored even
        // if the view changes afterwards.
        DEF.SAVE();
        DEF.SAVE_DEVICE();
        RefreshRewardIcon();

        StartCoroutine(Start_Change_Effect());
    }

    /// <summary>
    /// Fades the change flash from 0.5 down by 0.05 every 0.015 seconds, about ten steps, then
    /// hides it and zeroes the counter.
    /// </summary>
    private IEnumerator Start_Change_Effect()
    {
        m_UIRewardChangeEffect.gameObject.SetActive(true);
        m_RewardEffect = 0.5f;
        do
        {
            m_RewardEffect -= 0.05f;
            m_UIRewardChangeEffect.alpha = m_RewardEffect;
            yield return new WaitForSeconds(0.015f);
        } while (m_RewardEffect > 0f);
        m_UIRewardChangeEffect.gameObject.SetActive(false);
        m_RewardEffect = 0f;
        yield return null;
    }

    /// <summary>
    /// The wait overlay doubles as a busy flag: while it is shown, further refresh clicks do not
    /// start another coroutine.
    /// </summary>
    public void OnClick_Dungeon3_Refresh()
    {
        if (m_POPWait.gameObject.activeSelf == false)
        {
            m_POPWait.gameObject.SetActive(true);

            StartCoroutine(Start_Dungeon3_Refresh());
        }
    }

    /// <summary>
    /// Compares the time base from MyCheckTimeCheat with the stored boss dungeon time. If the base
    /// is later, the daily boss count and ring count are reset and the refresh button is hidden. In
    /// both cases the stored time becomes the base, and then the overlay is hidden.
    /// </summary>
    private IEnumerator Start_Dungeon3_Refresh()
    {
        yield return new WaitForSeconds(0.015f);

        long tTime = MyCheckTimeCheat.GetInstance().getTime();
        long tBaseTime = MyCheckTimeCheat.GetInstance().getTimeBase();

        if (tBaseTime > DEF.gDungeon3Time)
        {
            DEF.gDungeon3Time = tBaseTime;
            DEF.gDungeon3Count = 0;
            DEF.gRankingItem_No4_Count = 0;
            m_UIDungeon3TimeButton.gameObject.SetActive(false);
        }
        else
        {
            DEF.gDungeon3Time = tBaseTime;
        }

        m_POPWait.gameObject.SetActive(false);

        yield return null;
    }

    /// <summary>
    /// Hides every gauge and HP label, then shows only the focused dungeon's pair. It indexes with
    /// m_FocusDungeon, so callers set the focus first.
    /// </summary>
    private void ChangeTitle()
    {
        for (int i = 0; i < m_UIDungeonGage.Length; i++)
        {
            m_UIDungeonGage[i].gameObject.SetActive(false);
            m_UIDungeonHP[i].gameObject.SetActive(false);
        }
        m_UIDungeonGage[m_FocusDungeon].gameObject.SetActive(true);
        m_UIDungeonHP[m_FocusDungeon].gameObject.SetActive(true);
    }

    /// <summary>
    /// The first click on an unfocused list only focuses it. When the reward button is showing,
    /// entry is refused so the pending reward is claimed first. Otherwise the button animates and a
    /// ticket or cash entry begins.
    /// </summary>
    public void OnClick_Go_Dungeon1()
    {
        if (m_FocusDungeon != 0)
        {
            OnClick_Select_Dungeon1();
            return;
        }

        if (m_UIDungeon1ButtonReward.gameObject.activeSelf==true)
        {
            return;
        }

        m_UIDungeon1Button.Play();
        UseDungeonTicket();
    }

    public void OnClick_Go_Dungeon2()
    {
        if (m_FocusDungeon != 1)
        {
            OnClick_Select_Dungeon2();
            return;
        }

        if (m_UIDungeon2ButtonReward.gameObject.activeSelf==true)
        {
            return;
        }

        m_UIDungeon2Button.Play();
        UseDungeonTicket();
    }

    /// <summary>
    /// A visible refresh button makes this click refresh the boss timer instead of entering. The
    /// button animation always plays, but an entry is attempted only while the daily count is below
    /// the maximum.
    /// </summary>
    public void OnClick_Go_Dungeon3()
    {
        if (m_FocusDungeon != 2)
        {
            OnClick_Select_Dungeon3();
            return;
        }

        if (m_UIDungeon3TimeButton.gameObject.activeSelf==true)
        {
            OnClick_Dungeon3_Refresh();
            return;
        }

         m_UIDungeon3Button.Play();
        if (DEF.gDungeon3Count < DEF_Balancing_Monster.getDungeon3_Max)
        {
            UseDungeonTicket();
        }
    }

    /// <summary>
    /// Enters the focused soul stage. A locked stage, or a focus above 2, returns before the button
    /// animation or any ticket use.
    /// </summary>
    public void OnClick_Go_SoulDungeon()
    {
        if (m_UIMonsterLock.gameObject.activeSelf==true)
        {
            return;
        }

        if (DEF.gDungeonSoulFocus > 2)
        {
            return;
        }

        m_UIDungeon4Button.Play();
        UseDungeonTicket();
    }

    /// <summary>
    /// Entry paid with the base item instead of a ticket. It opens a confirm popup for 10 with the
    /// base icon and hides the soul weapon panel; Confirm starts the run once the popup reports
    /// success.
    /// </summary>
    public void OnClick_Go_SoulDungeon_Bybase()
    {
        if (m_UIMonsterLock.gameObject.activeSelf==true)
        {
            return;
        }

        if (DEF.gDungeonSoulFocus > 2)
        {
            return;
        }

        m_UIDungeon4ButtonBase.Play();

        if (m_UseTicket == false && m_FadeInTimer == 0)
        {
            m_POPConfirm.Open(10L, pop_confirm.ICON.SOUL_BASE);
            m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_DUNGEON);
            
            m_WaitConfirm = true;
            m_POPHeroSoulWeapon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Spends a ticket when one is left and nothing is in progress. The boss count goes up only for
    /// list dungeon 2, the data is saved, and then the ticket animation runs. With no tickets it
    /// opens a cash confirm priced 300 for the soul dungeon or 50 otherwise, and Confirm handles
    /// the answer.
    /// </summary>
    private void UseDungeonTicket()
    {
        if (DEF.DungeonTicket > 0)
        {
            if (m_UseTicket == false && m_FadeInTimer == 0)
            {
                m_UseTicket = true;
                if (m_SoulDungeon == false && m_FocusDungeon == 2)
                {
                    DEF.gDungeon3Count++;
                }
                DEF.UseDungeonTicket();
                DEF.SAVE();
                StartCoroutine(StartTicketEffect());
            }
        }
        else
        {
            // 티켓이 없다 입장가능한 티켓이 없습니다.
            if (m_UseTicket == false && m_FadeInTimer == 0)
            {
                if (m_SoulDungeon)
                {
                    m_POPConfirm.Open(300L, pop_confirm.ICON.CASH);
                }
                else
                {
                    m_POPConfirm.Open(50L, pop_confirm.ICON.CASH);
                }

                m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_DUNGEON);
                
                m_WaitConfirm = true;
            }
        }
    }

    /// <summary>
    /// Runs 21 steps, because tTimer is checked before it is incremented. Each step moves the
    /// ticket up 2 units, from y 555 to 597, and lowers the backdrop alpha by 0.01. At the end it
    /// starts the dungeon and clears m_UseTicket so another entry can begin.
    /// </summary>
    private IEnumerator StartTicketEffect()
    {
        int tTimer = 0;
        m_UIEffectTicketBack.gameObject.SetActive(true);
        m_UIEffectTicket.gameObject.SetActive(true);
        m_TempVec.Set(-13f, 555f, 0f);
        m_UIEffectTicket.transform.localPosition = m_TempVec;
        m_UIEffectTicket.alpha = 1f;
        while (tTimer <= 20)
        {
            tTimer++;
            m_UIEffectTicketBack.alpha = 0.1f - tTimer * 0.01f;
            m_TempVec = m_UIEffectTicket.transform.localPosition;
            m_TempVec.y += 2f;
            m_UIEffectTicket.transform.localPosition = m_TempVec;
            m_UIEffectTicket.alpha = 1f + tTimer * 0.04f;
            yield return new WaitForSeconds(0.015f);
        }
        m_UIEffectTicketBack.gameObject.SetActive(false);
        m_UIEffectTicket.gameObject.SetActive(false);
        StartDungeon();
        m_UseTicket = false;
        yield return null;
    }

    /// <summary>
    /// Starts the fade-in at step 1 with a transparent overlay and tells the page field which
    /// dungeon to start. The soul check comes before the focus checks, so the soul path wins
    /// whatever m_FocusDungeon holds.
    /// </summary>
    private void StartDungeon()
    {
        m_PVP = false;
        m_FadeInTimer = 1;
        m_UIEffect.gameObject.SetActive(true);
        m_UIEffect.alpha = 0f;
        if (m_SoulDungeon)
        {
            m_PageField.StartSoulDungeon();
        }
        else if (m_FocusDungeon == 0)
        {
            m_PageField.StartDungeon1();
        }
        else if (m_FocusDungeon == 1)
        {
            m_PageField.StartDungeon2();
        }
        else if (m_FocusDungeon == 2)
        {
            m_PageField.StartDungeon3();
        }

        DEF.gAverageDungeon++;
    }

    /// <summary>
    /// Starts the PVP fade-in. It returns false and does nothing while a fade-in is running, and
    /// otherwise closes the PVP and soul weapon panels and returns true.
    /// </summary>
    public bool StartPVP()
    {
        if (m_FadeInTimer > 0)
        {
            return false;
        }

        m_PVP = true;
        m_FadeInTimer = 1;
        m_UIEffect.gameObject.SetActive(true);
        m_UIEffect.alpha = 0f;

        m_UIPOP_pvp.Close();
        m_POPHeroSoulWeapon.Close();
        return true;
    }

    /// <summary>
    /// Starts the exit fade. UpdateFadeOut calls FastOut at step 10, when the overlay is fully
    /// opaque.
    /// </summary>
    public void OnClick_Out_Dungeon()
    {
        m_FadeOuTimer = 1;
        m_UIEffect.gameObject.SetActive(true);
        m_UIEffect.alpha = 0f;
    }

    /// <summary>
    /// Leaves the dungeon view without a fade. The camera returns to x 2000 at y 0, whereas
    /// UpdateFadeIn places it at y 345 for a dungeon. PVP reopens its panel with true and with
    /// Spine turned off until the fade ends; other runs close whichever dungeon view is open and
    /// refresh the list or soul buttons.
    /// </summary>
    public void FastOut()
    {
        m_PageField.OutDungeon();
        m_TempVec.Set(2000f, 0f, 0f);
        m_Camera.transform.localPosition = m_TempVec;
        m_UIBack.gameObject.SetActive(true);
        if (m_PVP)
        {
            m_UIDungeonMainPVP.Close();
            m_UIPOP_pvp.Open(true);
            m_UIPOP_pvp.OffSpine();
        }
        else
        {
            if (m_SoulDungeon)
            {
                if (m_UIDungeonMain4.gameObject.activeSelf)
                {
                    m_UIDungeonMain4.Close();
                    RefreshSoulDungeonAfterOut();
                }
                RefreshTicketButton();
            }
            else
            {
                if (m_UIDungeonMain1.gameObject.activeSelf)
                {
                    m_UIDungeonMain1.Close();
                }
                if (m_UIDungeonMain2.gameObject.activeSelf)
                {
                    m_UIDungeonMain2.Close();
                }
                if (m_UIDungeonMain3.gameObject.activeSelf)
                {
                    m_UIDungeonMain3.Close();
                }
                RefreshButton();
                RefreshOnOff();
            }
            m_UIPOP_dungeon.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the reward popup for dungeon 1 and records 1 so OnClick_GetReward knows which claim to
    /// run.
    /// </summary>
    public void OnClick_OpenReward1()
    {
        DEF.DEBUG("OnClick_OpenReward1");
        m_RewardPOP = 1;
        m_POPReward.Play();
        m_UIPOPRewardCount.text = DEF.gTimeDungeonReward.ToString();
    }

    public void OnClick_OpenReward2()
    {
        DEF.DEBUG("OnClick_OpenReward2");
        m_RewardPOP = 2;
        m_POPReward.Play();
        m_UIPOPRewardCount.text = DEF.gDungeon2Reward.ToString();
    }

    /// <summary>
    /// Routes the popup's claim button by m_RewardPOP. Values other than 1 or 2 do nothing.
    /// </summary>
    public void OnClick_GetReward()
    {
        if (m_RewardPOP == 1)
        {
            DEF.DEBUG("OnClick_GetReward_Start : " + m_RewardPOP);
            OnClick_GetReward_1();
        }
        else if (m_RewardPOP == 2)
        {
            DEF.DEBUG("OnClick_GetReward_Start : " + m_RewardPOP);
            OnClick_GetReward_2();
        }
    }

    /// <summary>
    /// Claims dungeon 1's reward once. The gauge is refilled, the reward is passed to UseSoul and
    /// added to the total, the total and the new level are reported to the leaderboards, HP is
    /// reset to the maximum, the reward is cleared and saved, and the refresh flash for list 0
    /// follows.
    /// </summary>
    public void OnClick_GetReward_1()
    {
        if (m_ClickReward == false)
        {
            m_ClickReward = true;

            gTimeDungeonHP = 1f;
            DEF_EVENT.DoEvent((int) DEF_EVENT.Mission.CASH_SOUL);
            DEF.UseSoul(DEF.gTimeDungeonReward);
            DEF.gTotalSoul += DEF.gTimeDungeonReward;
            MyGameCenter.GetInstance().ReportScore("LEADERBOARD_TOTAL_SOUL_ID", DEF.gTotalSoul);
            DEF.gDungeon1LV++;
            MyGameCenter.GetInstance().ReportScore("LEADERBOARD_DUNGEON1_ID", DEF.gDungeon1LV);
            DEF.gDungeon1HP = DEF_Balancing_Monster.getDungeon1_MaxHP;
            DEF.gTimeDungeonReward = 0;
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            RefreshButton();
            RefreshOnOff();
            m_POPReward.gameObject.SetActive(false);
            StartCoroutine(OnClick_GetReward_Start(0));
        }
    }

    /// <summary>
    /// Claims dungeon 2's reward and raises its level. If the meter already meets the new level's
    /// count, the reward is armed again at once; for example, a meter of 50 against a new count of
    /// 40 shows the reward button again after RefreshButton.
    /// </summary>
    public void OnClick_GetReward_2()
    {
        if (m_ClickReward == false)
        {
            m_ClickReward = true;

            DEF.UseSoul(DEF.gDungeon2Reward);
            DEF.gTotalSoul += DEF.gDungeon2Reward;
            MyGameCenter.GetInstance().ReportScore("LEADERBOARD_TOTAL_SOUL_ID", DEF.gTotalSoul);
            DEF.gDungeon2LV++;
            DEF.gDungeon2Reward = 0;
            DEF.SAVE();
            if (DEF.gDungeon2Meter >= DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV))
            {
                DEF.gDungeon2Reward = DEF_Balancing_Monster.getDungeon2_Reward;
            }
            m_POPReward.gameObject.SetActive(false);
            RefreshButton();
            RefreshOnOff();
            StartCoroutine(OnClick_GetReward_Start(1));
        }
    }

    /// <summary>
    /// Closes the soul box result and brings back the soul weapon panel hidden by
    /// OnClick_GetSoulBox.
    /// </summary>
    public void OnClick_CloseSoulBox()
    {
        m_POPSoulBoxResult.OnClick_Close();
        m_POPHeroSoulWeapon.gameObject.SetActive(true);
    }

    /// <summary>
    /// Takes the focused stage's box when its gauge reaches 10. It refuses with an alert when 10
    /// stones of that sort are already held. Taking the box at the best stage raises the record,
    /// recolours the markers and marks the next stage "new". A free reroll then prepares the next
    /// reward.
    /// </summary>
    public void OnClick_GetSoulBox()
    {
        if (DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus] >= SOUL_BOX_CONDITION)
        {
            int tFocus = DEF.gDungeonSoulFocus;
            int tSort = DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];

            if (DEF.GetSoulStoneListCount((DEF.SoulStone) tSort) >= 10)
            {
                m_POP.Open("alert_over_stone");
                return;
            }

            m_POPHeroSoulWeapon.gameObject.SetActive(false);
            m_POPSoulBoxResult.Open(DEF.gDungeonSoulRewardSort[tFocus], DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus], DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus]);

            if (DEF.gDungeonSoulBestRecord == DEF.gDungeonSoulFocus)
            {
                DEF.gDungeonSoulBestRecord += 1;
                RefreshMonsterFocus(DEF.gDungeonSoulBestRecord);
                m_UIMonsterFocus[DEF.gDungeonSoulBestRecord].transform.Find("new").gameObject.SetActive(true);
            }
            ChangeSoulDungeonReward();
        }
    }

    /// <summary>
    /// Waits about 0.18 seconds in two steps, then starts the list flash and re-enables claims.
    /// </summary>
    private IEnumerator OnClick_GetReward_Start(int nDungeon)
    {
        yield return new WaitForSeconds(0.15f);
        yield return new WaitForSeconds(0.03f);
        StartCoroutine(StartDungeonRefreshEffect(nDungeon));
        m_ClickReward = false;
        yield return null;
    }

    /// <summary>
    /// Flashes a list for 11 steps, lowering alpha by 0.02 from 0.18, then hides the flash.
    /// </summary>
    private IEnumerator StartDungeonRefreshEffect(int nDungeon)
    {
        int tTimer = 0;
        m_UIEffectDungeonRefresh[nDungeon].gameObject.SetActive(true);
        while (tTimer <= 10)
        {
            tTimer++;
            m_UIEffectDungeonRefresh[nDungeon].alpha = 0.2f - tTimer * 0.02f;
            yield return new WaitForSeconds(0.015f);
        }
        m_UIEffectDungeonRefresh[nDungeon].gameObject.SetActive(false);
        yield return null;
    }

    /// <summary>
    /// Builds dungeon 2's "meter / max" text and gauge. The meter turns yellow once it reaches the
    /// count, and the gauge is the meter modulo 10 divided by 10, or 1 when full. For example, 37
    /// of 40 gives "37[-] / 40" and 0.7, while 45 of 40 gives a yellow 45 and 1.
    /// </summary>
    public void RefreshButton()
    {
        long tMeter = DEF.gDungeon2Meter;
        long tMax = DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV);

        m_TempStr.Remove(0, m_TempStr.Length);

        // 진행도가 100프로 넘어간 상태면 외는 노란색
        if (tMeter >= tMax)
        {
            m_TempStr.Append("[ffdd00]");
        }

        m_TempStr.Append(tMeter.ToString());
        m_TempStr.Append("[-]");

        m_TempStr.Append(" / ");
        m_TempStr.Append(tMax.ToString());
        gDungeon2Count = m_TempStr.ToString();

        float tGage = DEF.gDungeon2Meter % 10L;
        tGage /= 10f;

        if (DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV) <= DEF.gDungeon2Meter)
        {
            tGage = 1f;
        }

        gDungeon2Gage = tGage;
        RefreshTicketButton();
    }

    /// <summary>
    /// Shows the ticket labels when tickets remain and the cash labels at zero, on all four
    /// buttons. Each SetActive runs only when the state actually changes. The boss button is then
    /// greyed once its daily count reaches the maximum.
    /// </summary>
    public void RefreshTicketButton()
    {
        if (DEF.DungeonTicket == 0)
        {
            if (m_UIDungeon1BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon1BTTicket.gameObject.SetActive(false);
            }
            if (!m_UIDungeon1BTCash.gameObject.activeSelf)
            {
                m_UIDungeon1BTCash.gameObject.SetActive(true);
            }
            if (m_UIDungeon2BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon2BTTicket.gameObject.SetActive(false);
            }
            if (!m_UIDungeon2BTCash.gameObject.activeSelf)
            {
                m_UIDungeon2BTCash.gameObject.SetActive(true);
            }
            if (m_UIDungeon3BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon3BTTicket.gameObject.SetActive(false);
            }
            if (!m_UIDungeon3BTCash.gameObject.activeSelf)
            {
                m_UIDungeon3BTCash.gameObject.SetActive(true);
            }
            if (m_UIDungeon4BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon4BTTicket.gameObject.SetActive(false);
            }
            if (!m_UIDungeon4BTCash.gameObject.activeSelf)
            {
                m_UIDungeon4BTCash.gameObject.SetActive(true);
            }
        }
        else
        {
            if (!m_UIDungeon1BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon1BTTicket.gameObject.SetActive(true);
            }
            if (m_UIDungeon1BTCash.gameObject.activeSelf)
            {
                m_UIDungeon1BTCash.gameObject.SetActive(false);
            }
            if (!m_UIDungeon2BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon2BTTicket.gameObject.SetActive(true);
            }
            if (m_UIDungeon2BTCash.gameObject.activeSelf)
            {
                m_UIDungeon2BTCash.gameObject.SetActive(false);
            }
            if (!m_UIDungeon3BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon3BTTicket.gameObject.SetActive(true);
            }
            if (m_UIDungeon3BTCash.gameObject.activeSelf)
            {
                m_UIDungeon3BTCash.gameObject.SetActive(false);
            }
            if (!m_UIDungeon4BTTicket.gameObject.activeSelf)
            {
                m_UIDungeon4BTTicket.gameObject.SetActive(true);
            }
            if (m_UIDungeon4BTCash.gameObject.activeSelf)
            {
                m_UIDungeon4BTCash.gameObject.SetActive(false);
            }
        }
        if (DEF.gDungeon3Count < DEF_Balancing_Monster.getDungeon3_Max)
        {
            m_UIDungeon3Button.GetComponent<UISprite>().color = UG.COLOR(255f, 255f, 255f);
            m_UIDungeon3BTTicket.alpha = 1f;
            m_UIDungeon3BTCash.alpha = 1f;
        }
        else
        {
            m_UIDungeon3Button.GetComponent<UISprite>().color = UG.COLOR(100f, 100f, 100f);
            m_UIDungeon3BTTicket.alpha = 0.2f;
            m_UIDungeon3BTCash.alpha = 0.2f;
        }
    }

    /// <summary>
    /// Sets the locks, reward buttons and Go buttons. Dungeon 2 locks below stage 300 and dungeon 3
    /// locks at manager level 0, each only while focused. The focus block runs last and overrides
    /// the reward block, so dungeon 1's Go button shows whenever it is focused, even beside a
    /// pending reward; OnClick_Go_Dungeon1 then refuses entry.
    /// </summary>
    public void RefreshOnOff()
    {
        if (DEF.STAGE < 300
            && m_FocusDungeon == 1)
        {
            m_UIDungeon2Lock.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeon2Lock.gameObject.SetActive(false);
        }
        if (DEF.gManagerLevel == 0 && m_FocusDungeon == 2)
        {
            m_UIDungeon3Lock.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeon3Lock.gameObject.SetActive(false);
        }
        
        if (DEF.gTimeDungeonReward == 0)
        {
            m_UIDungeon1Button.gameObject.SetActive(true);
            m_UIDungeon1ButtonReward.gameObject.SetActive(false);
        }
        else
        {
            m_UIDungeon1Button.gameObject.SetActive(false);
            m_UIDungeon1ButtonReward.gameObject.SetActive(true);
            m_UIDungeon1ButtonRewardCount.text = DEF.gTimeDungeonReward.ToString();
        }
        if (DEF.gDungeon2Reward == 0)
        {
            m_UIDungeon2Button.gameObject.SetActive(true);
            m_UIDungeon2ButtonReward.gameObject.SetActive(false);
        }
        else
        {
            m_UIDungeon2Button.gameObject.SetActive(false);
            m_UIDungeon2ButtonReward.gameObject.SetActive(true);
            m_UIDungeon2ButtonRewardCount.text = DEF.gDungeon2Reward.ToString();
        }
        if (m_FocusDungeon == 0)
        {
            m_UIDungeon1Button.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeon1Button.gameObject.SetActive(false);
        }
        if (m_FocusDungeon == 1 && !m_UIDungeon2Lock.gameObject.activeSelf)
        {
            m_UIDungeon2Button.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeon2Button.gameObject.SetActive(false);
        }
        if (m_FocusDungeon == 2 && !m_UIDungeon3Lock.gameObject.activeSelf)
        {
            m_UIDungeon3Button.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeon3Button.gameObject.SetActive(false);
        }
    }

    public static string BoxSpriteName(int nIndex)
    {
        return string.Empty;
    }

    /// <summary>
    /// Looks up every widget by a fixed path under the scene hierarchy and hands this object to the
    /// child popups. Transform.Find returns null for a missing child, so the GetComponent call
    /// after it throws. Init has to run before any other method here.
    /// </summary>
    public void Init()
    {
        m_Camera = GameObject.Find("UI Root").transform.Find("Camera").GetComponent<UICamera>();
        m_UIEffectCamera = GameObject.Find("UI Root").transform.Find("Camera").Find("Camera_effect").gameObject;
        m_PageField = transform.parent.GetComponent<page_field>();
        m_POP = m_Camera.transform.Find("pop").GetComponent<pop>();
        m_POPSelectDungeon = transform.Find("pop_select_dungeon_mode").GetComponent<pop_select_dungeon_mode>();
        m_POPSelectDungeon.Init(this);
        m_POPHeroSoulWeapon = transform.Find("pop_hero_soulweapon").GetComponent<pop_hero_soulweapon>();
        m_POPNeedID = transform.Find("pop_need_id").GetComponent<UILabel>();
        m_UIEffect = transform.Find("effect").GetComponent<UISprite>();
        m_UIPOP_dungeon = transform.Find("pop_dungeon").GetComponent<UISprite>();
        m_UIPOP_pvp = transform.Find("pop_select_dungeon_pvp").GetComponent<pop_select_dungeon_pvp>();
        m_UIPOP_pvp.Init(this, m_POPHeroSoulWeapon);
        m_UIDungeonMain1 = transform.Find("dungeon_1").GetComponent<dungeon_1>();
        m_UIDungeonMain2 = transform.Find("dungeon_2").GetComponent<dungeon_2>();
        m_UIDungeonMain3 = transform.Find("dungeon_3").GetComponent<dungeon_3>();
        m_UIDungeonMain4 = transform.Find("dungeon_4").GetComponent<dungeon_4>();
        m_UIDungeonMain4.Init(this, m_PageField);
        m_UIDungeonMainPVP = transform.Find("dungeon_pvp").GetComponent<dungeon_pvp>();
        m_UIDungeonMainPVP.Init(this, m_PageField);
        m_POPConfirm = transform.Find("pop_confirm").GetComponent<pop_confirm>();
        m_POPWait = m_UIPOP_dungeon.transform.Find("netword_wait").gameObject;
        m_UIDungeonList1 = m_UIPOP_dungeon.transform.Find("list_1").GetComponent<UISprite>();
        m_UIDungeonList2 = m_UIPOP_dungeon.transform.Find("list_2").GetComponent<UISprite>();
        m_UIDungeonList3 = m_UIPOP_dungeon.transform.Find("list_3").GetComponent<UISprite>();
        m_UIDungeonList4 = m_UIPOP_dungeon.transform.Find("list_4").GetComponent<UISprite>();
        m_UIDungeonList1Clear = m_UIDungeonList1.transform.Find("clear").GetComponent<UISprite>();
        m_UIDungeonList1Focus = m_UIDungeonList1.transform.Find("focus").GetComponent<UISprite>();
        m_UIDungeonList2Focus = m_UIDungeonList2.transform.Find("focus").GetComponent<UISprite>();
        m_UIDungeonList3Focus = m_UIDungeonList3.transform.Find("focus").GetComponent<UISprite>();
        m_UIDungeonList4Focus = m_UIDungeonList4.transform.Find("focus").GetComponent<UISprite>();
        m_UIEffectDungeonRefresh = new UISprite[2];
        m_UIEffectDungeonRefresh[0] = m_UIDungeonList1Focus.transform.Find("effect").GetComponent<UISprite>();
        m_UIEffectDungeonRefresh[1] = m_UIDungeonList2Focus.transform.Find("effect").GetComponent<UISprite>();
        m_UIDungeonGage = new UISprite[3];
        m_UIDungeonGage[0] = m_UIDungeonList1Focus.transform.Find("gage").GetComponent<UISprite>();
        m_UIDungeonGage[1] = m_UIDungeonList2Focus.transform.Find("gage").GetComponent<UISprite>();
        m_UIDungeonGage[2] = m_UIDungeonList3Focus.transform.Find("gage").GetComponent<UISprite>();
        m_UIDungeonLV = new UILabel[4];
        m_UIDungeonLV[0] = m_UIDungeonList1.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonLV[1] = m_UIDungeonList2.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonLV[2] = m_UIDungeonList3.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonLV[3] = m_UIDungeonList4.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonLVFocus = new UILabel[4];
        m_UIDungeonLVFocus[0] = m_UIDungeonList1Focus.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonLVFocus[1] = m_UIDungeonList2Focus.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonLVFocus[2] = m_UIDungeonList3Focus.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonLVFocus[3] = m_UIDungeonList4.transform.Find("level").GetComponent<UILabel>();
        m_UIDungeonHP = new UILabel[3];
        m_UIDungeonHP[0] = m_UIDungeonList1Focus.transform.Find("hp").GetComponent<UILabel>();
        m_UIDungeonHP[1] = m_UIDungeonList2Focus.transform.Find("hp").GetComponent<UILabel>();
        m_UIDungeonHP[2] = m_UIDungeonList3Focus.transform.Find("hp").GetComponent<UILabel>();
        m_UIDungeonReword = new UILabel[3];
        m_UIDungeonReword[0] = m_UIDungeonList1Focus.transform.Find("reward").GetComponent<UILabel>();
        m_UIDungeonReword[1] = m_UIDungeonList2Focus.transform.Find("reward").GetComponent<UILabel>();
        m_UIDungeonReword[2] = m_UIDungeonList3Focus.transform.Find("reward").GetComponent<UILabel>();
        m_UIDungeon1BTTicket = m_UIDungeonList1Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
        m_UIDungeon1BTCash = m_UIDungeonList1Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();
        m_UIDungeon1Button = m_UIDungeonList1Focus.transform.Find("button").GetComponent<motion_button>();
        m_UIDungeon1ButtonReward = m_UIDungeonList1Focus.transform.Find("button_reward").GetComponent<UISprite>();
        m_UIDungeon1ButtonRewardCount = m_UIDungeon1ButtonReward.transform.Find("reward").GetComponent<UILabel>();
        m_UIDungeon2BTTicket = m_UIDungeonList2Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
        m_UIDungeon2BTCash = m_UIDungeonList2Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();
        m_UIDungeon2Button = m_UIDungeonList2Focus.transform.Find("button").GetComponent<motion_button>();
        m_UIDungeon2ButtonReward = m_UIDungeonList2Focus.transform.Find("button_reward").GetComponent<UISprite>();
        m_UIDungeon2ButtonRewardCount = m_UIDungeon2ButtonReward.transform.Find("reward").GetComponent<UILabel>();
        m_UIDungeon2Lock = m_UIDungeonList2Focus.transform.Find("lock").GetComponent<UISprite>();
        m_UIDungeon3BTTicket = m_UIDungeonList3Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
        m_UIDungeon3BTCash = m_UIDungeonList3Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();
        m_UIDungeon3Button = m_UIDungeonList3Focus.transform.Find("button").GetComponent<motion_button>();
        m_UIDungeon3Lock = m_UIDungeonList3Focus.transform.Find("lock").GetComponent<UISprite>();
        m_UIDungeonRankingRingCount = m_UIDungeonList3Focus.transform.Find("ranking_ring").GetComponent<UILabel>();
        m_UIDungeon3Time = m_UIDungeonList3Focus.transform.Find("time").GetComponent<UILabel>();
        m_UIDungeon3TimeButton = m_UIDungeonList3Focus.transform.Find("button_refresh").GetComponent<UISprite>();
        m_UIDungeon4ButtonBase = m_UIDungeonList4Focus.transform.Find("button_base").GetComponent<motion_button>();
        m_UIDungeon4Button = m_UIDungeonList4Focus.transform.Find("button").GetComponent<motion_button>();
        m_UIDungeon4BTTicket = m_UIDungeonList4Focus.transform.Find("button").Find("ticket").GetComponent<UILabel>();
        m_UIDungeon4BTCash = m_UIDungeonList4Focus.transform.Find("button").Find("cash").GetComponent<UILabel>();
        m_UIDungeon4NowCash = m_UIDungeonList4.transform.Find("up").Find("cash").GetComponent<UILabel>();
        m_UIDungeon4NowSoul = m_UIDungeonList4.transform.Find("up").Find("soul").GetComponent<UILabel>();
        m_UIDungeon4NowBase = m_UIDungeonList4.transform.Find("up").Find("base").GetComponent<UILabel>();
        m_UIRewardIcon = m_UIDungeonList4Focus.transform.Find("reward").GetComponent<UISprite>();
        m_UIRewardBoxBack = m_UIRewardIcon.transform.Find("back").GetComponent<UISprite>();
        m_UIRewardBoxEffect = m_UIRewardIcon.transform.Find("effect").GetComponent<UISprite>();
        // The box glow starts faint at 0.05. RefreshRewardIcon raises it to 0.5 for an unlocked
        // stage.
        m_UIRewardBoxEffect.alpha = 0.05f;
        m_UIRewardChangeEffect = m_UIRewardIcon.transform.Find("change_effect").GetComponent<UISprite>();
        m_UIRewardName = m_UIRewardIcon.transform.Find("name").GetComponent<UILabel>();
        m_UIRewardPercent = m_UIRewardIcon.transform.Find("percent").GetComponent<UILabel>();
        m_UIRewardLevel = m_UIRewardIcon.transform.Find("level").GetComponent<UILabel>();
        m_UIRewardButtonChange = m_UIRewardIcon.transform.Find("refresh").Find("button").GetComponent<UISprite>();
        m_UIButtonGet = m_UIDungeonList4Focus.transform.Find("button_reward").GetComponent<UISprite>();
        m_UIMonsterIcon = m_UIDungeonList4Focus.transform.Find("monster").GetComponent<UISprite>();
        m_UIMonsterLock = m_UIMonsterIcon.transform.Find("lock").GetComponent<UISprite>();
        m_UIMonsterGrade = m_UIMonsterIcon.transform.Find("grade").GetComponent<UISprite>();
        m_UIMonsterName = m_UIMonsterIcon.transform.Find("name").GetComponent<UILabel>();
        m_UIMonsterReward = m_UIMonsterIcon.transform.Find("reward").GetComponent<UILabel>();
        m_UIMonsterMission = m_UIMonsterIcon.transform.Find("mission").GetComponent<UILabel>();
        m_UIMonsterGage = m_UIMonsterIcon.transform.Find("gage").GetComponent<UISprite>();
        m_UIMonsterGageText = m_UIMonsterGage.transform.Find("count").GetComponent<UILabel>();
        m_UIMonsterFocus = new UISprite[5];
        m_UIMonsterFocus[0] = m_UIMonsterIcon.transform.Find("focus").Find("stage1").GetComponent<UISprite>();
        m_UIMonsterFocus[1] = m_UIMonsterIcon.transform.Find("focus").Find("stage2").GetComponent<UISprite>();
        m_UIMonsterFocus[2] = m_UIMonsterIcon.transform.Find("focus").Find("stage3").GetComponent<UISprite>();
        m_UIMonsterFocus[3] = m_UIMonsterIcon.transform.Find("focus").Find("stage4").GetComponent<UISprite>();
        m_UIMonsterFocus[4] = m_UIMonsterIcon.transform.Find("focus").Find("stage5").GetComponent<UISprite>();
        m_UITicket = m_UIPOP_dungeon.transform.Find("ticket").GetComponent<UILabel>();
        m_UITicketTime = m_UITicket.transform.Find("time").GetComponent<UILabel>();
        m_UITicketMode = m_POPSelectDungeon.transform.Find("pop").Find("ticket").GetComponent<UILabel>();
        m_UITicketModeTime = m_UITicketMode.transform.Find("time").GetComponent<UILabel>();
        m_UIBack = transform.Find("back").GetComponent<UISprite>();
        m_UICash = transform.Find("back").Find("cash").GetComponent<UILabel>();
        m_UISoul = transform.Find("back").Find("soul").GetComponent<UILabel>();
        m_UIRuby = transform.Find("back").Find("ruby").GetComponent<UILabel>();
        m_UIEffectTicket = m_UIPOP_dungeon.transform.Find("effect_ticket").GetComponent<UISprite>();
        m_UIEffectTicketBack = m_UIPOP_dungeon.transform.Find("effect_ticket_back").GetComponent<UISprite>();
        m_POPReward = m_UIPOP_dungeon.transform.Find("pop_reward").GetComponent<motion_pop>();
        m_UIPOPRewardCount = m_POPReward.transform.Find("soul").GetComponent<UILabel>();
        m_UITip = new UILabel[3];
        m_UITip[0] = m_UIDungeonList1Focus.transform.Find("tip").GetComponent<UILabel>();
        m_UITip[1] = m_UIDungeonList2Focus.transform.Find("tip").GetComponent<UILabel>();
        m_UITip[2] = m_UIDungeonList3Focus.transform.Find("tip").GetComponent<UILabel>();
        m_POPYet = transform.Find("pop_yet").GetComponent<motion_pop>();
        m_POPSoulBoxResult = transform.Find("pop_soulbox_result").GetComponent<pop_soulbox_result>();
        m_POPSoulBoxResult.Init(this);

        // Starts the dungeon 1 gauge from the saved HP over the maximum HP.
        gTimeDungeonHP = DEF_String.Gage(DEF.gDungeon1HP, DEF_Balancing_Monster.getDungeon1_MaxHP);

        m_UIDungeon2AutoOn =
            m_UIDungeonList2Focus.transform.Find("auto_title").Find("button_on").GetComponent<UISprite>();
        m_UIDungeon2AutoOff =
            m_UIDungeonList2Focus.transform.Find("auto_title").Find("button_off").GetComponent<UISprite>();

        m_UIDungeonBossAutoOn =
            m_UIDungeonList3Focus.transform.Find("auto_title").Find("button_on").GetComponent<UISprite>();
        m_UIDungeonBossAutoOff =
            m_UIDungeonList3Focus.transform.Find("auto_title").Find("button_off").GetComponent<UISprite>();

        m_UIDungeonSoulAutoOn =
            m_UIDungeonList4Focus.transform.Find("auto_title").Find("button_on").GetComponent<UISprite>();
        m_UIDungeonSoulAutoOff =
            m_UIDungeonList4Focus.transform.Find("auto_title").Find("button_off").GetComponent<UISprite>();

        // Shows the saved auto settings: a flag of 0 shows the off sprite, and any other value
        // shows the on sprite.
        if (DEF.gAutoDungeon2 == 0)
        {
            m_UIDungeon2AutoOn.gameObject.SetActive(false);
            m_UIDungeon2AutoOff.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeon2AutoOn.gameObject.SetActive(true);
            m_UIDungeon2AutoOff.gameObject.SetActive(false);
        }
        if (DEF.gAutoDungeonBoss == 0)
        {
            m_UIDungeonBossAutoOn.gameObject.SetActive(false);
            m_UIDungeonBossAutoOff.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeonBossAutoOn.gameObject.SetActive(true);
            m_UIDungeonBossAutoOff.gameObject.SetActive(false);
        }
        if (DEF.gAutoDungeonSoul == 0)
        {
            m_UIDungeonSoulAutoOn.gameObject.SetActive(false);
            m_UIDungeonSoulAutoOff.gameObject.SetActive(true);
        }
        else
        {
            m_UIDungeonSoulAutoOn.gameObject.SetActive(true);
            m_UIDungeonSoulAutoOff.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Per-frame driver. The currency labels update only when their values change, while the soul
    /// panel labels are written every frame. Confirm runs before the fades, so a confirmed entry is
    /// picked up by UpdateFadeIn in the same frame. The back key is handled only when no dungeon
    /// view or confirm popup is open.
    /// </summary>
    private void Update()
    {
        if (m_ShowCash != DEF.Cash)
        {
            m_ShowCash = DEF.Cash;
            m_UICash.text = m_ShowCash.ToString();
        }
        if (m_ShowSoul != DEF.Soul)
        {
            m_ShowSoul = DEF.Soul;
            m_UISoul.text = m_ShowSoul.ToString();
        }
        if (m_ShowRuby != DEF.Ruby)
        {
            m_ShowRuby = DEF.Ruby;
            m_UIRuby.text = m_ShowRuby.ToString();
        }
        m_UIDungeon4NowBase.text = DEF.gSoulItemBase.ToString();
        m_UIDungeon4NowCash.text = DEF.Cash.ToString();
        m_UIDungeon4NowSoul.text = DEF.Soul.ToString();
        Confirm();
        UpdateDungeon1List();
        UpdateDungeon2List();
        UpdateDungeon3List();
        UpdateSoulDungeon();
        UpdateFadeOut();
        UpdateFadeIn();
        if (!m_UIDungeonMain1.gameObject.activeSelf
            && !m_UIDungeonMain2.gameObject.activeSelf
            && !m_UIDungeonMain3.gameObject.activeSelf
            && !m_UIDungeonMain4.gameObject.activeSelf
            && !m_UIDungeonMainPVP.gameObject.activeSelf
            && !m_POPConfirm.gameObject.activeSelf
            && DEF.gBACKKEY)
        {
            DEF.gBACKKEY = false;
            OnClick_Close();
        }
    }

    /// <summary>
    /// The label shows the level plus one. The percent is recomputed only when the gauge changes,
    /// and any positive value below 1% is shown as 1%: 0.004 shows 1%, 0.5 shows 50%, and 0 shows
    /// 0%.
    /// </summary>
    private void UpdateDungeon1List()
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.gDungeon1LV + 1).ToString());

        m_UIDungeonLV[0].text = m_TempStr.ToString();
        m_UIDungeonLVFocus[0].text = m_TempStr.ToString();
        if (m_ShowTimeGage != gTimeDungeonHP)
        {
            m_ShowTimeGage = gTimeDungeonHP;
            m_UIDungeonGage[0].fillAmount = m_ShowTimeGage;
            m_TempStr.Remove(0, m_TempStr.Length);
            if (m_ShowTimeGage > 0f)
            {
                int tInt = (int) (m_ShowTimeGage * 100f);
                tInt = (tInt == 0) ? 1 : tInt;
                m_TempStr.Append(tInt.ToString());
                m_TempStr.Append("%");
            }
            else
            {
                m_TempStr.Append("0%");
            }
            m_UIDungeonHP[0].text = m_TempStr.ToString();
        }
        m_UIDungeonReword[0].text = DEF_Balancing_Monster.getDungeon1_Reward.ToString();
    }

    private void UpdateDungeon2List()
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.gDungeon2LV + 1).ToString());

        m_UIDungeonLV[1].text = m_TempStr.ToString();
        m_UIDungeonLVFocus[1].text = m_TempStr.ToString();
        m_UIDungeonGage[1].fillAmount = gDungeon2Gage;
        m_UIDungeonHP[1].text = gDungeon2Count;
        m_UIDungeonReword[1].text = DEF_Balancing_Monster.getDungeon2_Reward.ToString();
    }

    /// <summary>
    /// The boss gauge is the daily count over the maximum, shown as "count / max". While the boss
    /// dungeon is focused, a stored time of 0 with a manager shows 00:00:00 and the refresh button
    /// with red text. Otherwise elapsed milliseconds are turned into seconds and subtracted from
    /// 86400: 3,600,000 elapsed gives 3600, so 82800 is formatted.
    /// </summary>
    private void UpdateDungeon3List()
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.gDungeon3LV + 1).ToString());
        m_UIDungeonLV[2].text = m_TempStr.ToString();
        m_UIDungeonLVFocus[2].text = m_TempStr.ToString();
        float tMax = DEF_Balancing_Monster.getDungeon3_Max;
        float tValue = DEF.gDungeon3Count;
        float tResult = tValue / tMax;

        m_UIDungeonGage[2].fillAmount = tResult;
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.gDungeon3Count.ToString());
        m_TempStr.Append(" / ");
        m_TempStr.Append(DEF_Balancing_Monster.getDungeon3_Max.ToString());
        m_UIDungeonHP[2].text = m_TempStr.ToString();

        m_UIDungeonRankingRingCount.text = GLOBAL.GetStringGlobal(GLOBAL.TAG.RANKING_RING_COUNT_TEXT).Replace("[%]", DEF.gRankingItem_No4_Count.ToString());
        
        if (m_FocusDungeon == 2)
        {
            if (DEF.gDungeon3Time == 0L)
            {
                if (DEF.gManagerLevel > 0)
                {
                    m_UIDungeon3Time.text = "00:00:00";
                    m_UIDungeon3TimeButton.gameObject.SetActive(true);
                    m_UIDungeonHP[2].color = UG.COLOR(255f, 0f, 0f);
                }
                else
                {
                    m_UIDungeon3TimeButton.gameObject.SetActive(false);
                }
            }
            else
            {
                long tPlus = DEF.gServerTime - DEF.gDungeon3Time;

                tPlus = (long)(tPlus * 0.001f);
                m_TempString = DEF.GetIngTimeFormat(86400L - tPlus);

                // When GetIngTimeFormat returns null and server time is known, the stored time is
                // cleared and saved. The next frame then takes the zero branch above.
                if (m_TempString == null)
                {
                    if (DEF.gServerTime > 0L)
                    {
                        DEF.gDungeon3Time = 0L;
                        DEF.SAVE();
                    }
                }
                else
                {
                    m_UIDungeon3Time.text = m_TempString;
                    m_UIDungeonHP[2].color = UG.COLOR(255f, 255f, 255f);
                }
            }
        }
        else
        {
            m_UIDungeon3TimeButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The soul list label shows the stage index plus one. The gauge is the count over 10, so 7
    /// fills 0.7 and reads "7 / 10". The box glow turns 1 degree per frame when Get is available
    /// and 0.1 otherwise, so its speed follows the frame rate.
    /// </summary>
    private void UpdateSoulDungeon()
    {
        if (DEF.gDungeonSoulFocus < 0)
            return;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        m_TempStr.Append((DEF.gDungeonSoulFocus + 1).ToString());

        m_UIDungeonLV[3].text = m_TempStr.ToString();
        m_UIDungeonLVFocus[3].text = m_TempStr.ToString();

        float tHealth = DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus];
        m_UIMonsterGage.fillAmount = tHealth / SOUL_BOX_CONDITION;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus].ToString());
        m_TempStr.Append(" / ");
        m_TempStr.Append(SOUL_BOX_CONDITION.ToString());
        m_UIMonsterGageText.text = m_TempStr.ToString();

        m_TempVec = m_UIRewardBoxEffect.transform.eulerAngles;

        if (m_UIButtonGet.gameObject.activeSelf)
        {
            m_TempVec.z += 1f;
        }
        else
        {
            m_TempVec.z += 0.1f;
        }

        m_UIRewardBoxEffect.transform.eulerAngles = m_TempVec;
    }

    /// <summary>
    /// Fade-in timeline. Steps 2 to 10 raise the alpha to 1. At 10 it holds until the page field
    /// reports CheckEndAttack. At 11 it hides the list and sends the page field and camera to the
    /// dungeon (index 3 for soul, 100 for PVP). At 40 it opens the dungeon view, 50 to 59 fade
    /// back, and 60 ends the fade.
    /// </summary>
    private void UpdateFadeIn()
    {
        if (m_FadeInTimer > 0)
        {
            if (m_FadeInTimer == 10 && !m_PageField.CheckEndAttack)
            {
                DEF.DEBUG("############ Dungeon Wait Before Enter ############");
                return;
            }
            m_FadeInTimer++;
            if (m_FadeInTimer <= 10)
            {
                float tAlpha = 0.1f * m_FadeInTimer;
                m_UIEffect.alpha = tAlpha;
            }
            else if (m_FadeInTimer == 11)
            {
                if (m_PVP)
                {
                    m_UIBack.gameObject.SetActive(false);
                    m_UIPOP_pvp.Close();
                    m_PageField.GoDungeon(100);
                    m_TempVec.Set(2100f, 345f, 0f);
                    m_Camera.transform.localPosition = m_TempVec;
                }
                else
                {
                    m_UIPOP_dungeon.gameObject.SetActive(false);
                    if (m_SoulDungeon)
                    {
                        m_PageField.GoDungeon(3);
                        m_TempVec.Set(2100f, 345f, 0f);
                    }
                    else
                    {
                        m_PageField.GoDungeon(m_FocusDungeon);
                        m_TempVec.Set(2000f, 345f, 0f);
                    }
                    m_Camera.transform.localPosition = m_TempVec;
                }
            }
            else if (m_FadeInTimer < 50)
            {
                if (m_FadeInTimer == 40)
                {
                    if (m_PVP)
                    {
                        m_UIDungeonMainPVP.Open();
                    }
                    else
                    {
                        m_UIBack.gameObject.SetActive(false);
                        if (m_SoulDungeon)
                        {
                            m_UIDungeonMain4.Open();
                        }
                        else if (m_FocusDungeon == 0)
                        {
                            m_UIDungeonMain1.Open();
                        }
                        else if (m_FocusDungeon == 1)
                        {
                            m_UIDungeonMain2.Open();
                        }
                        else if (m_FocusDungeon == 2)
                        {
                            m_UIDungeonMain3.Open();
                        }
                    }
                }
            }
            else if (m_FadeInTimer < 60)
            {
                float tAlpha2 = 1f - 0.1f * (m_FadeInTimer - 50);
                m_UIEffect.alpha = tAlpha2;
            }
            else if (m_FadeInTimer == 60)
            {
                m_UIEffect.gameObject.SetActive(false);
                m_UIEffect.alpha = 0f;
                m_FadeInTimer = 0;
            }
        }
    }

    /// <summary>
    /// Fade-out timeline. Steps 2 to 9 darken, step 10 is fully dark and calls FastOut, 11 to 29
    /// hold, and 30 to 39 fade back. At 40 it ends, turning PVP Spine back on and opening PVP
    /// rewards, or restoring the soul weapon panel for a soul run.
    /// </summary>
    private void UpdateFadeOut()
    {
        if (m_FadeOuTimer > 0)
        {
            m_FadeOuTimer++;
            if (m_FadeOuTimer < 10)
            {
                float tAlpha = 0.1f * m_FadeOuTimer;
                m_UIEffect.alpha = tAlpha;
            }
            else if (m_FadeOuTimer == 10)
            {
                m_UIEffect.alpha = 1f;
                FastOut();
            }
            else if (m_FadeOuTimer >= 30)
            {
                if (m_FadeOuTimer < 40)
                {
                    float tAlpha2 = 1f - 0.1f * (m_FadeOuTimer - 30);
                    m_UIEffect.alpha = tAlpha2;
                }
                else if (m_FadeOuTimer == 40)
                {
                    m_UIEffect.gameObject.SetActive(false);
                    m_UIEffect.alpha = 0f;
                    m_FadeOuTimer = 0;
                    if (m_PVP)
                    {
                        m_UIPOP_pvp.OnSpine();
                        m_UIPOP_pvp.OpenReward();
                    }

                    if (m_SoulDungeon)
                    {
                        m_POPHeroSoulWeapon.gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the ticket text when the count changes: a count of 0 or less is red, shown as "n /
    /// max", with the timer set to MAX when full. The rest runs once a second and only after server
    /// time is known. While full, gDungeonTime follows server time; otherwise each check adds at
    /// most one ticket per elapsed 600000 and restarts the interval from now.
    /// </summary>
    public void UpdateFreeButton()
    {
        if (m_ShowTicket != DEF.DungeonTicket)
        {
            m_ShowTicket = DEF.DungeonTicket;

            m_TempStr.Remove(0, m_TempStr.Length);
            if (DEF.DungeonTicket <= 0)
            {
                m_TempStr.Append("[ff0000]");
            }
            m_TempStr.Append(DEF.DungeonTicket.ToString());
            if (DEF.DungeonTicket <= 0)
            {
                m_TempStr.Append("[-]");
            }
            m_TempStr.Append(" / ");
            m_TempStr.Append(DEF.DungeonTicketMax);
            m_UITicket.text = m_TempStr.ToString();
            m_UITicketMode.text = m_TempStr.ToString();

            if (DEF.DungeonTicket >= DEF.DungeonTicketMax)
            {
                m_UITicketTime.text = "MAX";
                m_UITicketModeTime.text = "MAX";
            }
        }
        m_CheckFrame += UnityEngine.Time.deltaTime;
        if (m_CheckFrame >= 1f)
        {
            m_CheckFrame = 0f;
        }
        else
        {
            return;
        }
        if (DEF.gServerTime <= 0L)
        {
            return;
        }
        m_UIPOP_pvp.UpdateFreeButton();
        if (DEF.DungeonTicket >= DEF.DungeonTicketMax)
        {
            DEF.gDungeonTime = DEF.gServerTime;
        }
        else
        {
            long tPlus = DEF.gServerTime - DEF.gDungeonTime;
            long tMax = 1000L;
            tMax *= DUNGEON_TICKET_MAKE_TIME;
            if (tPlus >= tMax)
            {
                DEF.gDungeonTime = DEF.gServerTime;
                DEF.MakeDungeonTicket();
                if (DEF.DungeonTicket >= DEF.DungeonTicketMax)
                {
                    DEF.gDungeonTime = -1L;
                }
                DEF.SAVE();
                RefreshTicketButton();
            }
            // The countdown shows the remaining milliseconds in seconds. 420000 elapsed leaves
            // 180000, which is formatted as 180 seconds.
            m_UITicketTime.text = DEF.GetIngTimeFormat((long)((tMax - tPlus) * 0.001f));
            m_UITicketModeTime.text = DEF.GetIngTimeFormat((long)((tMax - tPlus) * 0.001f));
        }
    }

    /// <summary>
    /// Polls the pending confirm popup. OK with a successful UseItem counts a boss entry, starts
    /// PVP or the dungeon, then jumps the fade to step 10 at full alpha, so the screen goes dark
    /// and waits at the hold. OK with a failed UseItem keeps waiting. Cancel and the back key clear
    /// the wait and restore the soul weapon panel.
    /// </summary>
    private void Confirm()
    {
        if (m_WaitConfirm)
        {
            if (m_POPConfirm.IsOK())
            {
                if (m_POPConfirm.UseItem())
                {
                    if (m_FocusDungeon == 2)
                    {
                        if (!m_SoulDungeon)
                        {
                            DEF.gDungeon3Count++;
                        }
                    }
                    else if (m_FocusDungeon == 4 && m_UIDungeon4NowBase.gameObject.activeSelf)
                    {
                        DEF.DEBUG(" DEF.gSoulItemBase : " + DEF.gSoulItemBase);
                        m_UIDungeon4NowBase.text = DEF.gSoulItemBase.ToString();
                    }
                    m_WaitConfirm = false;
                    if (m_UIPOP_pvp.gameObject.activeSelf)
                    {
                        StartPVP();
                    }
                    else
                    {
                        StartDungeon();
                    }
                    m_FadeInTimer = 10;
                    m_UIEffect.alpha = 1f;
                }
            }
            else if (m_POPConfirm.IsCancel())
            {
                m_WaitConfirm = false;
                if (m_SoulDungeon)
                {
                    m_POPHeroSoulWeapon.gameObject.SetActive(true);
                }
            }
            else if (DEF.gBACKKEY)
            {
                DEF.gBACKKEY = false;
                m_POPConfirm.OnClick_Close();
                m_WaitConfirm = false;
                m_POPHeroSoulWeapon.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Stacks the three lists down from y 337, spacing each next list 638 below a focused one and
    /// 138 below any other. With focus 1 this gives 337, 199 and -439. Every list is then greyed,
    /// and only the focused list is turned white with its detail panel shown.
    /// </summary>
    private void Reposition(int nFocus)
    {
        int tInt = 337;
        for (int i = 0; i < 3; i++)
        {
            m_TempVec.Set(2f, (float)tInt, 0f);
            if (i == 0)
            {
                m_UIDungeonList1.transform.localPosition = m_TempVec;
            }
            else if (i == 1)
            {
                m_UIDungeonList2.transform.localPosition = m_TempVec;
            }
            else if (i == 2)
            {
                m_UIDungeonList3.transform.localPosition = m_TempVec;
            }
            else if (i == 3)
            {
                m_UIDungeonList4.transform.localPosition = m_TempVec;
            }
            if (i == nFocus)
            {
                tInt -= 638;
            }
            else
            {
                tInt -= 138;
            }
        }
        m_UIDungeonList1Focus.gameObject.SetActive(false);
        m_UIDungeonList1.color = UG.COLOR(193f, 193f, 193f);
        m_UIDungeonList2Focus.gameObject.SetActive(false);
        m_UIDungeonList2.color = UG.COLOR(193f, 193f, 193f);
        m_UIDungeonList3Focus.gameObject.SetActive(false);
        m_UIDungeonList3.color = UG.COLOR(193f, 193f, 193f);
        if (nFocus == 0)
        {
            m_UIDungeonList1Focus.gameObject.SetActive(true);
            m_UIDungeonList1.color = UG.COLOR(255f, 255f, 255f);
        }
        else if (nFocus == 1)
        {
            m_UIDungeonList2Focus.gameObject.SetActive(true);
            m_UIDungeonList2.color = UG.COLOR(255f, 255f, 255f);
        }
        else if (nFocus == 2)
        {
            m_UIDungeonList3Focus.gameObject.SetActive(true);
            m_UIDungeonList3.color = UG.COLOR(255f, 255f, 255f);
        }
    }
}

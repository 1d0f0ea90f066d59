/*
 * Drives the soul-equipment screen: it shows the hero's focused piece in each of five slots, the
 * four combined stats and a Spine model dressed in that gear. Awake resolves every child widget by
 * name and wires the weapon-list and shop popups back to this instance. Open snapshots the stat
 * total, and Close compares it with the current total to decide whether to post the gear to the
 * ranking server. The static Change methods build attachment names from a set and grade and apply
 * them to a skeleton, either from the hero's focused gear or from explicit values. The Spine model
 * is hidden whenever a popup covers the page, and Close runs its save check only while the model
 * is visible.
 */
using UnityEngine;
using System.Text;
using System;

public class pop_hero_soulweapon : MonoBehaviour {
    /// <summary>
    /// Unlock threshold compared against DEF.gBestSword in OnClick_Open; below it the button does
    /// nothing.
    /// </summary>
    public const int OPEN_LEVEL_SOULWEAPON = 34;

    private UISprite m_PageInfo;

    private pop m_POP;
    private pop_soul_list m_POPWeaponList;
    private pop_soul_shop m_POPShop;
    private UILabel m_BoxCount;

    private UISprite m_UILock;
    private UISprite m_UILockEffect;
    private UISprite m_UIEffect;

    private pop_temp_change_new_weapon m_POPTemp_Change_New_Weapon;
    private Spine.Unity.SkeletonAnimation m_HeroSpine;

    private icon_set_soulweapon m_UIIconSword;
    private icon_set_soulweapon m_UIIconHelmet;
    private icon_set_soulweapon m_UIIconArmor;
    private icon_set_soulweapon m_UIIconShield;
    private icon_set_soulweapon m_UIIconWing;

    private UILabel m_InfoATT;
    private UILabel m_InfoCRT;
    private UILabel m_InfoDEF;
    private UILabel m_InfoHP;

    public pop_select_dungeon_pvp m_POPPVP;

    private UISprite m_UIClose;

    private Vector3 m_TempVec = new Vector3();

    /// <summary>
    /// Scratch buffer shared by all the static Change methods; each one clears it before building a
    /// name, so one call never sees another call's leftovers.
    /// </summary>
    public static StringBuilder gTempStr = new StringBuilder();
    /// <summary>
    /// Per-instance buffer used only by getWeaponPacket, kept apart from the static gTempStr.
    /// </summary>
    private StringBuilder m_TempStr = new StringBuilder();

    /// <summary>
    /// Sum of ATT, CRT, DEF and HP taken when the page opens; -1 until the first Open, so a Close
    /// before any Open never saves.
    /// </summary>
    private long m_StartState = -1;

    /// <summary>
    /// Resets the page to its first view: both popups closed, icons, labels and costume refreshed
    /// from the focused gear, then the stat baseline recorded.
    /// </summary>
    public void Open() {
        gameObject.SetActive(true);
        m_PageInfo.gameObject.SetActive(true);
        m_POPWeaponList.OnClick_Close();
        m_POPShop.Close();
        
        m_HeroSpine.gameObject.SetActive(true);
        Refresh();
        RefreshCostume();

        m_HeroSpine.gameObject.SetActive(true);

        // Baseline for Close, for example 10 + 5 + 8 + 100 = 123; only the total is kept, so
        // changes that cancel out give the same sum.
        m_StartState = 0;
        m_StartState += DEF_Balancing_SoulMode.nowATT;
        m_StartState += DEF_Balancing_SoulMode.nowCRT;
        m_StartState += DEF_Balancing_SoulMode.nowDEF;
        m_StartState += DEF_Balancing_SoulMode.nowHP;

        // A negative gDungeonSoulFocus means the feature has not been unlocked yet, so the lock
        // overlay covers the page and the model is hidden.
        if (DEF.gDungeonSoulFocus < 0) {
            m_UILock.gameObject.SetActive(true);
            m_HeroSpine.gameObject.SetActive(false);
        }

        // The close button is shown only when the page was reached with the PVP dungeon popup
        // active.
        if (m_POPPVP.gameObject.activeSelf) {
            m_UIClose.gameObject.SetActive(true);
        } else {
            m_UIClose.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Saving depends on the model being visible when Close runs; if the shop or list popup hid it,
    /// or the lock is up, no save is attempted.
    /// </summary>
    public void Close() {
        gameObject.SetActive(false);

        if (m_HeroSpine != null && m_HeroSpine.gameObject.activeSelf) {
            m_HeroSpine.gameObject.SetActive(false);

            // A baseline of 0 (all stats zero) or -1 (never opened) skips the comparison entirely.
            if (m_StartState > 0) {
                long _nowSum = 0;
                _nowSum += DEF_Balancing_SoulMode.nowATT;
                _nowSum += DEF_Balancing_SoulMode.nowCRT;
                _nowSum += DEF_Balancing_SoulMode.nowDEF;
                _nowSum += DEF_Balancing_SoulMode.nowHP;

                // Posts only on a change of the total, for example 123 at Open and 130 now; equal
                // totals send nothing.
                if (m_StartState != _nowSum) {
                    SaveSoulWeaponInfo();
                }
            }
        }
    }

    /// <summary>
    /// Each icon receives the focused piece for its slot, which can be null when nothing is
    /// equipped there; the labels show the raw current stat values.
    /// </summary>
    public void Refresh() {
        m_UIIconSword.Refresh(DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD));
        m_UIIconHelmet.Refresh(DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET));
        m_UIIconArmor.Refresh(DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR));
        m_UIIconShield.Refresh(DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD));
        m_UIIconWing.Refresh(DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING));
        m_InfoATT.text = DEF_Balancing_SoulMode.nowATT.ToString();
        m_InfoCRT.text = DEF_Balancing_SoulMode.nowCRT.ToString();
        m_InfoDEF.text = DEF_Balancing_SoulMode.nowDEF.ToString();
        m_InfoHP.text = DEF_Balancing_SoulMode.nowHP.ToString();
    }

    /// <summary>
    /// The model is hidden while the shop is up and shown again by OnClick_Shop_Close.
    /// </summary>
    public void OnClick_Shop() {
        m_POPShop.Open();
        m_HeroSpine.gameObject.SetActive(false);
    }

    public void OnClick_Shop_Close() {
        m_POPShop.Close();
        m_HeroSpine.gameObject.SetActive(true);
    }

    public void OnClick_Wait() {
        m_POP.Open("alert_wait_upgrade");
    }

    /// <summary>
    /// Opens the list filtered to one slot type and hides the model until Close_pop_soul_list runs.
    /// </summary>
    public void Open_pop_soul_list(DEF.SoulWeapon nSort) {
        m_POPWeaponList.Open(nSort);
        m_HeroSpine.gameObject.SetActive(false);
    }

    /// <summary>
    /// Re-dresses the model before showing it so a newly focused piece appears at once.
    /// </summary>
    public void Close_pop_soul_list() {
        m_POPWeaponList.OnClick_Close();
        RefreshCostume();
        m_HeroSpine.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unlocks the feature once the best sword reaches the threshold: grants an all-zero sword,
    /// focuses the first sword in the list and saves locally before redrawing.
    /// </summary>
    public void OnClick_Open() {
        if (DEF.gBestSword >= OPEN_LEVEL_SOULWEAPON) {
            m_UILock.gameObject.SetActive(false);
            m_HeroSpine.gameObject.SetActive(true);
            DEF.SoulWeaponListAdd(DEF.SoulWeapon.SWORD, new struct_soulmode_weapon(0, 0, 0, 0, 0));
            DEF.SoulWeaponList(DEF.SoulWeapon.SWORD)[0].FocusOn();
            // Setting this to 0 is what stops Open from showing the lock overlay on later visits.
            DEF.gDungeonSoulFocus = 0;
            DEF.SAVE();
            // Opening and immediately closing the list redraws the costume with the new sword and
            // leaves the model visible.
            Open_pop_soul_list(DEF.SoulWeapon.SWORD);
            Close_pop_soul_list();
        } else {
        }
    }

    /// <summary>
    /// Passes nHero true, so the -1 set and grade are ignored and each piece comes from the hero's
    /// focused gear.
    /// </summary>
    public void RefreshCostume() {
        ChangeSword(m_HeroSpine, true, -1, -1, false);
        ChangeArmor(m_HeroSpine, true, -1, -1, false);
        ChangeHelmet(m_HeroSpine, true, -1, -1, false);
        ChangeShield(m_HeroSpine, true, -1, -1, false);
        ChangeWing(m_HeroSpine, true, -1, -1, false);
    }

    /// <summary>
    /// Every lookup is by child name, so renaming a node in the hierarchy makes the matching Find
    /// return null and GetComponent throw here.
    /// </summary>
    private void Awake() {
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        m_PageInfo = transform.Find("page1").GetComponent<UISprite>();
        m_POPWeaponList = transform.Find("pop_soul_list").GetComponent<pop_soul_list>();
        // Each child popup and icon gets this instance through Init before any of them is opened.
        m_POPWeaponList.Init(this);
        m_POPShop = transform.Find("pop_soul_shop").GetComponent<pop_soul_shop>();
        m_POPShop.Init(this);

        m_HeroSpine = m_PageInfo.transform.Find("hero_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
        // Kept hidden until Open decides whether the lock applies.
        m_HeroSpine.gameObject.SetActive(false);

        m_UIIconSword = transform.Find("page1").Find("icon_back_sword").GetComponent<icon_set_soulweapon>();
        m_UIIconSword.Init(DEF.SoulWeapon.SWORD, this);
        m_UIIconHelmet = transform.Find("page1").Find("icon_back_helmet").GetComponent<icon_set_soulweapon>();
        m_UIIconHelmet.Init(DEF.SoulWeapon.HELMET, this);
        m_UIIconArmor = transform.Find("page1").Find("icon_back_armor").GetComponent<icon_set_soulweapon>();
        m_UIIconArmor.Init(DEF.SoulWeapon.ARMOR, this);
        m_UIIconShield = transform.Find("page1").Find("icon_back_shield").GetComponent<icon_set_soulweapon>();
        m_UIIconShield.Init(DEF.SoulWeapon.SHIELD, this);
        m_UIIconWing = transform.Find("page1").Find("icon_back_wing").GetComponent<icon_set_soulweapon>();
        m_UIIconWing.Init(DEF.SoulWeapon.WING, this);

        m_UILock = transform.Find("page1").Find("lock").GetComponent<UISprite>();
        m_UILockEffect = m_UILock.transform.Find("effect").GetComponent<UISprite>();
        m_UIEffect = transform.Find("page1").Find("charactor_back").Find("effect").GetComponent<UISprite>();

        m_InfoATT = m_PageInfo.transform.Find("info").Find("title1").Find("value").GetComponent<UILabel>();
        m_InfoCRT = m_PageInfo.transform.Find("info").Find("title2").Find("value").GetComponent<UILabel>();
        m_InfoDEF = m_PageInfo.transform.Find("info").Find("title3").Find("value").GetComponent<UILabel>();
        m_InfoHP = m_PageInfo.transform.Find("info").Find("title4").Find("value").GetComponent<UILabel>();

        m_UIClose = transform.Find("page1").Find("button_close").GetComponent<UISprite>();
    }

    /// <summary>
    /// With nHero true the sword comes from the hero's focused gear; with nHero false the caller's
    /// zero-based set and grade are drawn instead, for example to preview another piece.
    /// nEmrnyNoHave forces the empty look in either mode.
    /// </summary>
    public static void ChangeSword(Spine.Unity.SkeletonAnimation nSoulHeroSpine, bool nHero, int nSet, int nGrade, bool nEmrnyNoHave = false) {
        // A skeleton without this slot is left untouched.
        if (nSoulHeroSpine.skeleton.FindSlot("Sword") == null) {
            return;
        }

        // No focused sword for the hero, or a forced empty, removes the attachment so no sword is
        // drawn.
        if ((DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD) == null && nHero) || nEmrnyNoHave) {
            nSoulHeroSpine.skeleton.FindSlot("Sword").Attachment = null;

            return;
        }

        int _Set, _Grade;

        // Set and grade are stored zero-based while attachment names start at 1: set 0, grade 2
        // gives sword_1_3.
        if (nHero) {
            _Set = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD).Set + 1;
            _Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SWORD).Grade + 1;
        } else {
            _Set = nSet + 1;
            _Grade = nGrade + 1;
        }

        gTempStr.Remove(0, gTempStr.Length);
        gTempStr.Append("sword_");
        gTempStr.Append(_Set.ToString());
        gTempStr.Append("_");
        gTempStr.Append(_Grade.ToString());

        // A name missing from the skeleton's skin makes SetAttachment throw; the catch only logs,
        // so the slot keeps its previous sword.
        try {
            nSoulHeroSpine.skeleton.SetAttachment("Sword", gTempStr.ToString());
            DEF.DEBUG("ChangeSword : " + gTempStr.ToString());
        } catch (Exception e) {
            DEF.DEBUG("Fail ChangeSword : " + gTempStr.ToString());
        }
    }

    /// <summary>
    /// Armor covers twelve slots; if any one is missing from the skeleton, none of them are
    /// changed.
    /// </summary>
    public static void ChangeArmor(Spine.Unity.SkeletonAnimation nSoulHeroSpine, bool nHero, int nSet, int nGrade, bool nEmrnyNoHave = false) {
        if (
            nSoulHeroSpine.skeleton.FindSlot("Arm_L_Lower_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Arm_R_Lower_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Arm_L_Upper_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Arm_R_Upper_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Shoulder_L_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Shoulder_R_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Body_Upper_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Body_Lower_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Leg_R_Upper_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Leg_R_Lower_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Leg_L_Upper_1") == null ||
            nSoulHeroSpine.skeleton.FindSlot("Leg_L_Lower_1") == null
        ) {
            return;
        }

        // The empty look is the _0 base body parts rather than cleared slots, so the figure still
        // has a body.
        if ((DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR) == null && nHero) || nEmrnyNoHave) {
            nSoulHeroSpine.skeleton.SetAttachment("Arm_L_Lower_1", "arm_left_down_0");
            nSoulHeroSpine.skeleton.SetAttachment("Arm_R_Lower_1", "arm_right_down_0");
            nSoulHeroSpine.skeleton.SetAttachment("Arm_L_Upper_1", "arm_left_up_0");
            nSoulHeroSpine.skeleton.SetAttachment("Arm_R_Upper_1", "arm_right_up_0");
            nSoulHeroSpine.skeleton.SetAttachment("Shoulder_L_1", "shoulder_left_0");
            nSoulHeroSpine.skeleton.SetAttachment("Shoulder_R_1", "shoulder_right_0");
            nSoulHeroSpine.skeleton.SetAttachment("Body_Upper_1", "body_up_0");
            nSoulHeroSpine.skeleton.SetAttachment("Body_Lower_1", "body_down_0");
            nSoulHeroSpine.skeleton.SetAttachment("Leg_R_Upper_1", "leg_right_up_0");
            nSoulHeroSpine.skeleton.SetAttachment("Leg_R_Lower_1", "leg_right_down_0");
            nSoulHeroSpine.skeleton.SetAttachment("Leg_L_Upper_1", "leg_left_up_0");
            nSoulHeroSpine.skeleton.SetAttachment("Leg_L_Lower_1", "leg_left_down_0");
            return;
        }

        int _Set, _Grade;

        // Same one-based naming as the sword: set 1, grade 0 gives names such as
        // arm_left_down_2_1.
        if (nHero) {
            _Set = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Set + 1;
            _Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.ARMOR).Grade + 1;
        } else {
            _Set = nSet + 1;
            _Grade = nGrade + 1;
        }

        // The parts are set one at a time, so if a later name is missing from the skin, the
        // earlier parts stay on the new set while the rest keep their previous attachments.
        try {
            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("arm_left_down_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Arm_L_Lower_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("arm_right_down_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Arm_R_Lower_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("arm_left_up_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Arm_L_Upper_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("arm_right_up_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Arm_R_Upper_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("shoulder_left_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Shoulder_L_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("shoulder_right_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Shoulder_R_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("body_up_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Body_Upper_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("body_down_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Body_Lower_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("leg_right_up_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Leg_R_Upper_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("leg_right_down_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Leg_R_Lower_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("leg_left_up_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Leg_L_Upper_1", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("leg_left_down_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Leg_L_Lower_1", gTempStr.ToString());

            DEF.DEBUG("ChangeArmor");
        } catch (Exception e) {
            DEF.DEBUG("Fail ChangeArmor");
        }
    }

    /// <summary>
    /// Same flow as ChangeSword for the single Helmet_1 slot.
    /// </summary>
    public static void ChangeHelmet(Spine.Unity.SkeletonAnimation nSoulHeroSpine, bool nHero, int nSet, int nGrade, bool nEmrnyNoHave = false) {
        if (nSoulHeroSpine.skeleton.FindSlot("Helmet_1") == null) {
            return;
        }

        // The empty look falls back to the head_0 attachment instead of clearing the slot.
        if ((DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET) == null && nHero) || nEmrnyNoHave) {
            nSoulHeroSpine.skeleton.SetAttachment("Helmet_1", "head_0");
            return;
        }

        int _Set, _Grade;

        if (nHero) {
            _Set = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET).Set + 1;
            _Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.HELMET).Grade + 1;
        } else {
            _Set = nSet + 1;
            _Grade = nGrade + 1;
        }

        try {
            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("head_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("Helmet_1", gTempStr.ToString());
            DEF.DEBUG("ChangeHelmet");
        } catch (Exception e) {
            DEF.DEBUG("Fail ChangeHelmet");
        }
    }

    /// <summary>
    /// Same flow as ChangeSword, but the shield lives in the defense_1 slot and its names start
    /// with shield_.
    /// </summary>
    public static void ChangeShield(Spine.Unity.SkeletonAnimation nSoulHeroSpine, bool nHero, int nSet, int nGrade, bool nEmrnyNoHave = false) {
        if (nSoulHeroSpine.skeleton.FindSlot("defense_1") == null) {
            return;
        }

        // No shield clears the slot, so nothing is drawn in the off hand.
        if ((DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD) == null && nHero) || nEmrnyNoHave) {
            nSoulHeroSpine.skeleton.FindSlot("defense_1").Attachment = null;

            return;
        }

        int _Set, _Grade;

        if (nHero) {
            _Set = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD).Set + 1;
            _Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.SHIELD).Grade + 1;
        } else {
            _Set = nSet + 1;
            _Grade = nGrade + 1;
        }

        try {
            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("shield_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("defense_1", gTempStr.ToString());
            DEF.DEBUG("ChangeShield");
        } catch (Exception e) {
            DEF.DEBUG("Fail ChangeShield");
        }
    }

    /// <summary>
    /// Both wing slots must exist; if either is missing, neither is touched.
    /// </summary>
    public static void ChangeWing(Spine.Unity.SkeletonAnimation nSoulHeroSpine, bool nHero, int nSet, int nGrade, bool nEmrnyNoHave = false) {
        if (nSoulHeroSpine.skeleton.FindSlot("wing_left") == null || nSoulHeroSpine.skeleton.FindSlot("wing_right") == null) {
            return;
        }

        // No wing clears both sides together.
        if ((DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING) == null && nHero) || nEmrnyNoHave) {
            nSoulHeroSpine.skeleton.FindSlot("wing_left").Attachment = null;
            nSoulHeroSpine.skeleton.FindSlot("wing_right").Attachment = null;

            return;
        }

        int _Set, _Grade;

        if (nHero) {
            _Set = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Set + 1;
            _Grade = DEF.GetFocusSoulWeapon(DEF.SoulWeapon.WING).Grade + 1;
        } else {
            _Set = nSet + 1;
            _Grade = nGrade + 1;
        }

        // Left is set before right; a missing right-side name leaves the left already changed.
        try {
            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("wing_left_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("wing_left", gTempStr.ToString());

            gTempStr.Remove(0, gTempStr.Length);
            gTempStr.Append("wing_right_");
            gTempStr.Append(_Set.ToString());
            gTempStr.Append("_");
            gTempStr.Append(_Grade.ToString());
            nSoulHeroSpine.skeleton.SetAttachment("wing_right", gTempStr.ToString());

            DEF.DEBUG("ChangeWing");
        } catch (Exception e) {
            DEF.DEBUG("Fail ChangeWing");
        }
    }

    /// <summary>
    /// Sends the five focused pieces, the current stats including crit rate, and the three gacha
    /// counters as one form post, keyed by DEF.gRankingID.
    /// </summary>
    public void SaveSoulWeaponInfo() {
        WWWForm _MyForm = new WWWForm();
        _MyForm.AddField("page", "sc_soulweaponInfo_ver3");
        _MyForm.AddField("rankid", DEF.gRankingID);
        // Field order here is sword, shield, helmet, armor, wing, unlike the slot order used
        // elsewhere in this class; each value is a getWeaponPacket string, or "-" for an empty
        // slot.
        _MyForm.AddField("no1_sword", getWeaponPacket(DEF.SoulWeapon.SWORD));
        _MyForm.AddField("no2_shield", getWeaponPacket(DEF.SoulWeapon.SHIELD));
        _MyForm.AddField("no3_helmet", getWeaponPacket(DEF.SoulWeapon.HELMET));
        _MyForm.AddField("no4_armor", getWeaponPacket(DEF.SoulWeapon.ARMOR));
        _MyForm.AddField("no5_wing", getWeaponPacket(DEF.SoulWeapon.WING));
        // Unused sixth slot and item fields are still sent as "-".
        _MyForm.AddField("no6_", "-");
        _MyForm.AddField("item", "-");
        _MyForm.AddField("data_ATT", DEF_Balancing_SoulMode.nowATT.ToString());
        _MyForm.AddField("data_CRT", DEF_Balancing_SoulMode.nowCRT.ToString());
        _MyForm.AddField("data_DEF", DEF_Balancing_SoulMode.nowDEF.ToString());
        _MyForm.AddField("data_HP", DEF_Balancing_SoulMode.nowHP.ToString());
        _MyForm.AddField("data_CRTRate", DEF_Balancing_SoulMode.nowCRTRate.ToString());
        _MyForm.AddField("gatcha_cash", DEF.gSoulCashGatcha.ToString());
        _MyForm.AddField("gatcha_soul", DEF.gSoulSoulGatcha.ToString());
        _MyForm.AddField("gatcha_stone", DEF.gSoulStoneGatcha.ToString());

        // The loop below waits in place until the request finishes, so SaveSoulWeaponInfo, and
        // Close through it, returns only after the server has answered or failed.
        WWW _MyData = new WWW("http://rankingserver.example/sc_gate_ver2", _MyForm);
        while (!_MyData.isDone) ;
        // Only the debug log records the outcome; a failed post is neither retried nor reported to
        // the player, and no data is read from the reply.
        if (_MyData.error == null) {
            DEF.DEBUG("Update Soulweapon Data Success");
        } else {
            DEF.DEBUG("Update Soulweapon Data Fail");
        }
    }

    /// <summary>
    /// Encodes a slot as Weapon#Grade#Plus#Level with the raw stored values, not the one-based
    /// values used for attachment names; weapon 3, grade 2, plus 5, level 10 gives "3#2#5#10".
    /// </summary>
    private string getWeaponPacket(DEF.SoulWeapon nSort) {
        // Cleared before the null check so an empty slot leaves no old text behind for the next
        // call.
        m_TempStr.Remove(0, m_TempStr.Length);
        if (DEF.GetFocusSoulWeapon(nSort) == null) {
            return "-";
        }

        int _Weapon = DEF.GetFocusSoulWeapon(nSort).Weapon;
        int _Grade = DEF.GetFocusSoulWeapon(nSort).Grade;
        int _Plus = DEF.GetFocusSoulWeapon(nSort).Plus;
        int _Level = DEF.GetFocusSoulWeapon(nSort).Level;

        m_TempStr.Append(_Weapon.ToString());
        m_TempStr.Append("#");
        m_TempStr.Append(_Grade.ToString());
        m_TempStr.Append("#");
        m_TempStr.Append(_Plus.ToString());
        m_TempStr.Append("#");
        m_TempStr.Append(_Level.ToString());

        return m_TempStr.ToString();
    }

    /// <summary>
    /// Spins the background effect while the page is unlocked and the lock effect while it is
    /// locked, adding 0.1 degrees about z each fixed step; at Unity's default 0.02 s fixed step
    /// that is 5 degrees a second.
    /// </summary>
    private void FixedUpdate() {
        if (!m_UILock.gameObject.activeSelf) {
            m_TempVec = m_UIEffect.transform.eulerAngles;
            m_TempVec.z += 0.1f;
            m_UIEffect.transform.eulerAngles = m_TempVec;
        } else {
            m_TempVec = m_UILockEffect.transform.eulerAngles;
            m_TempVec.z += 0.1f;
            m_UILockEffect.transform.eulerAngles = m_TempVec;
        }
    }
}

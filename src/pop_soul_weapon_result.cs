/*
 * Shows the result of raising a soul weapon's plus, level or grade. Open reads the chosen entry of
 * DEF.SoulWeaponList, draws the earlier values and starts one tick counter, which FixedUpdate then
 * advances. At fixed counts the matching Update method plays a particle effect, swaps in the new
 * text or icon, and pulses a label or the icon in scale. RefreshInfo fills the stat rows and
 * refreshes the option list. It shows before and next values for PLUS and LEVEL, and current
 * values only for GRADE. Close does nothing until every counter is back at 0.
 */
using UnityEngine;

public class pop_soul_weapon_result : MonoBehaviour
{
    /// <summary>
    /// Picks the branch Open takes and the counter that animates, and decides whether Close
    /// refreshes m_POPPlus.
    /// </summary>
    public enum RESULT { PLUS = 0, LEVEL, GRADE };

    //==========================
    // 리소스 로드
    //==========================
    public pop_soul_plus m_POPPlus;
    public pop_soul_gradeup m_POPGrade;
    public pop_soul_levelup m_POPLevel;

    /// <summary>
    /// Open switches all four effects off, and the Update methods switch on and play one or two of
    /// them at fixed tick counts.
    /// </summary>
    private ParticleSystem m_FxPlusEffect;
    private ParticleSystem m_FxLevelEffect;
    private ParticleSystem m_FxGradeEffect;
    private ParticleSystem m_FxEffectSuccess;
    private UISprite m_UIIcon;
    private UILabel m_UIPlus;
    private UILabel m_UILevel;
    private UILabel m_UIName;
    private UISprite m_UILevelGage;
    private UILabel m_UILevelChange;

    /// <summary>
    /// Single stat row, used when exactly one of the weapon's first four WEAPON_INFO columns is
    /// positive; before, next and now are its child labels.
    /// </summary>
    private UILabel m_UIMain;
    private UILabel m_UIMain_Before;
    private UILabel m_UIMain_After;
    private UILabel m_UIMain_Now;

    /// <summary>
    /// First of the two rows used when two WEAPON_INFO columns are positive; the 2_2 set below
    /// holds the second stat.
    /// </summary>
    private UILabel m_UIMain2_1;
    private UILabel m_UIMain_Before2_1;
    private UILabel m_UIMain_After2_1;
    private UILabel m_UIMain_Now2_1;

    private UILabel m_UIMain2_2;
    private UILabel m_UIMain_Before2_2;
    private UILabel m_UIMain_After2_2;
    private UILabel m_UIMain_Now2_2;

    //옵션 변경시
    private UISprite m_UIOptionChange;

    /// <summary>
    /// Kept after Open so that RefreshInfo can choose its layout and Close knows whether to refresh
    /// m_POPPlus.
    /// </summary>
    private RESULT m_ResultSort;
    /// <summary>
    /// With m_ListIndex this selects DEF.SoulWeaponList(m_Sort)[m_ListIndex], which is looked up
    /// again on every use, so the entry must stay at that index while the popup is open.
    /// </summary>
    private DEF.SoulWeapon m_Sort;
    private int m_ListIndex;

    //==========================
    // 리스트
    //==========================
    private info_soul_option m_Option;

    //==========================
    // 데이터
    //==========================
    private int m_WeaponIndex;
    /// <summary>
    /// Snapshot of the entry; for PLUS and LEVEL the entry already holds the raised value and the
    /// earlier one is found by subtracting nUpAmount, while for GRADE these are re-read after
    /// GradeUP.
    /// </summary>
    private int m_Plus;
    private int m_Level;
    private int m_Grade;
    private int m_Set;

    //==========================
    // 계산용
    //==========================
    private Vector3 m_TempVec = new Vector3();
    private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    /// <summary>
    /// 0 means idle; any positive value is a tick count that FixedUpdate raises by one per call
    /// until the animation ends and resets it to 0.
    /// </summary>
    int m_PlusEffect = 0;
    int m_LevelEffect = 0;
    int m_GradeEffect = 0;

    //*************************************************
    // 오픈 레벨업
    //*************************************************

    public void Open(DEF.SoulWeapon nSort, int nListIndex, RESULT nResult, int nUpAmount)
    {
        // If the object has never been active, activating it here makes Unity run Awake, so the
        // cached references exist before the lines below use them.
        gameObject.SetActive(true);

        m_Sort = nSort;
        m_ListIndex = nListIndex;
        m_ResultSort = nResult;

        // Hiding the effects first means each effect starts fresh when its Update method switches
        // it on again.
        m_FxPlusEffect.gameObject.SetActive(false);
        m_FxLevelEffect.gameObject.SetActive(false);
        m_FxGradeEffect.gameObject.SetActive(false);
        m_FxEffectSuccess.gameObject.SetActive(false);

        if (m_ResultSort == RESULT.PLUS)
        {
            m_UILevelGage.gameObject.SetActive(false);
            // Moves the icon to x = 0 in its parent's space and keeps its y and z.
            m_TempVec = m_UIIcon.transform.localPosition;
            m_TempVec.x = 0.0f;
            m_UIIcon.transform.localPosition = m_TempVec;

            m_WeaponIndex = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon;
            m_Plus = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Plus;
            m_Level = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Level;
            m_Grade = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Grade;
            m_Set = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set;

            // The label starts at the earlier plus, m_Plus minus nUpAmount; UpdatePlusResult
            // switches it to m_Plus at tick 50.
            m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(m_Plus - nUpAmount);

            m_UILevel.text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);

            // Starting at 1 makes FixedUpdate begin counting; the plus animation runs until the
            // counter reaches 90.
            m_PlusEffect = 1;

            m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);
            m_UIName.text = DEF_Balancing_SoulMode.WeaponName(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);

            // Passing nUpAmount lets the stat rows show the earlier value next to the current one.
            RefreshInfo(nUpAmount);
        }
        else if (m_ResultSort == RESULT.LEVEL)
        {
            m_UILevelGage.gameObject.SetActive(false);
            m_TempVec = m_UIIcon.transform.localPosition;
            m_TempVec.x = 0.0f;
            m_UIIcon.transform.localPosition = m_TempVec;

            m_WeaponIndex = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon;
            m_Plus = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Plus;
            m_Level = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Level;
            m_Grade = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Grade;
            m_Set = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set;

            m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(m_Plus);

            // Shows the earlier level; with m_Level 12 and nUpAmount 3 the label reads level 9
            // until tick 70.
            m_UILevel.text = DEF_Balancing_SoulMode.LevelStringText(m_Level - nUpAmount);

            // Starts the level animation, which runs until the counter reaches 110.
            m_LevelEffect = 1;

            m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);
            m_UIName.text = DEF_Balancing_SoulMode.WeaponName(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);

            RefreshInfo(nUpAmount);
        }
        else if (m_ResultSort == RESULT.GRADE)
        {
            // The GRADE branch leaves the gauge and the icon position unchanged and draws the
            // entry as it stands before the grade change.
            m_WeaponIndex = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon;
            m_Grade = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Grade;
            m_Plus = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Plus;
            m_Level = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Level;

            m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(m_Plus);

            m_UILevel.text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);

            m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);
            m_UIName.text = DEF_Balancing_SoulMode.WeaponName(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);

            // Zero here only fills the now labels from the values before GradeUP; the reveal later
            // calls RefreshInfo(1) with the new ones.
            RefreshInfo(0);

            // 임시로 변경 먼저 하자
            DEF.SoulWeaponList(m_Sort)[m_ListIndex].GradeUP();
            // Re-read after GradeUP so that the reveal at tick 70 and RefreshInfo(1) use the
            // upgraded plus, level and grade.
            m_Plus = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Plus;
            m_Level = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Level;
            m_Grade = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Grade;
            m_Set = DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set;

            // 그레이드 업
            m_GradeEffect = 1;
        }
    }

    /// <summary>
    /// Needs two calls when the option-change sprite is showing: the first hides it and refreshes
    /// the options, and the second hides the popup.
    /// </summary>
    public void Close()
    {
        // While any animation is running the call is ignored, so the popup is only hidden by this
        // method once all three counters are 0.
        if (m_PlusEffect == 0 && m_LevelEffect == 0 && m_GradeEffect == 0)
        {
            if (m_UIOptionChange.gameObject.activeSelf)
            {
                m_UIOptionChange.gameObject.SetActive(false);
                m_Option.Refresh(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);
            }
            else
            {
                gameObject.SetActive(false);
                // Only the PLUS result refreshes its calling popup on close.
                if (m_ResultSort == RESULT.PLUS)
                    m_POPPlus.Refresh();
            }
        }
    }

    //*************************************************
    // 초기화
    //*************************************************

    public void Awake()
    {
        // Every child path is fixed, so a missing child in the prefab makes the Find or
        // GetComponent call below fail.
        m_UIIcon = transform.Find("pop").Find("icon").GetComponent<UISprite>();
        m_UIName = m_UIIcon.transform.Find("name").GetComponent<UILabel>();
        m_UIPlus = m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
        m_UILevel = m_UIIcon.transform.Find("level").GetComponent<UILabel>();

        m_UILevelGage = transform.Find("pop").Find("gage").GetComponent<UISprite>();
        m_UILevelChange = m_UILevelGage.transform.Find("level").GetComponent<UILabel>();

        m_FxEffectSuccess = m_UIIcon.transform.Find("fx_success").GetComponent<ParticleSystem>();
        m_FxPlusEffect = m_UIIcon.transform.Find("explode").GetComponent<ParticleSystem>();
        m_FxLevelEffect = m_UIIcon.transform.Find("explode_level").GetComponent<ParticleSystem>();
        m_FxGradeEffect = m_UIIcon.transform.Find("explode_grade").GetComponent<ParticleSystem>();

        //옵션 변경시
        m_UIOptionChange = transform.Find("pop").Find("option_change").GetComponent<UISprite>();

        // 정보
        m_UIMain = transform.Find("pop").Find("result").Find("main").GetComponent<UILabel>();
        m_UIMain_Before = m_UIMain.transform.Find("before").GetComponent<UILabel>();
        m_UIMain_After = m_UIMain.transform.Find("next").GetComponent<UILabel>();
        m_UIMain_Now = m_UIMain.transform.Find("now").GetComponent<UILabel>();

        m_UIMain2_1 = transform.Find("pop").Find("result").Find("main2_1").GetComponent<UILabel>();
        m_UIMain_Before2_1 = m_UIMain2_1.transform.Find("before").GetComponent<UILabel>();
        m_UIMain_After2_1 = m_UIMain2_1.transform.Find("next").GetComponent<UILabel>();
        m_UIMain_Now2_1 = m_UIMain2_1.transform.Find("now").GetComponent<UILabel>();

        m_UIMain2_2 = transform.Find("pop").Find("result").Find("main2_2").GetComponent<UILabel>();
        m_UIMain_Before2_2 = m_UIMain2_2.transform.Find("before").GetComponent<UILabel>();
        m_UIMain_After2_2 = m_UIMain2_2.transform.Find("next").GetComponent<UILabel>();
        m_UIMain_Now2_2 = m_UIMain2_2.transform.Find("now").GetComponent<UILabel>();

        m_Option = transform.Find("pop").Find("result").Find("option").GetComponent<info_soul_option>();
    }
    /// <summary>
    /// Each Update method returns at once unless its own counter is positive, so only the animation
    /// started by Open advances.
    /// </summary>
    void FixedUpdate()
    {
        UpdatePlusResult();
        UpdateLevelResult();
        UpdateGradeResult();
    }

    

    /// <summary>
    /// Timeline in counter values, with the first call turning 1 into 2: at 20 the explode effect
    /// plays, at 50 the new plus text appears and fx_success plays, from 51 to 89 the label pulses,
    /// and at 90 the counter returns to 0.
    /// </summary>
    void UpdatePlusResult()
    {
        if (m_PlusEffect > 0)
        {
            m_PlusEffect++;
            int nCOUNT = 50;
            if (m_PlusEffect > nCOUNT)
            {
                if (m_PlusEffect < nCOUNT+20)
                {
                    // Grows the label by 0.01 per tick, so counter 60 gives a scale of 1.10 and
                    // counter 69 gives 1.19.
                    m_TempVec.Set(1.0f + 0.01f * (m_PlusEffect - nCOUNT), 1.0f + 0.01f * (m_PlusEffect - nCOUNT), 1.0f);
                }
                else if (m_PlusEffect < nCOUNT + 20 + 20)
                {
                    // Shrinks back from 1.2, so counter 70 gives 1.2 and counter 80 gives 1.10.
                    m_TempVec.Set(1.2f - 0.01f * (m_PlusEffect - nCOUNT - 20), 1.2f - 0.01f * (m_PlusEffect - nCOUNT - 20), 1.0f);
                }
                else
                {
                    // Resetting to 0 stops the animation and lets Close act; the scale goes back
                    // to exactly 1.
                    m_PlusEffect = 0;
                    m_TempVec.Set(1.0f, 1.0f, 1.0f);
                }
                m_UIPlus.transform.localScale = m_TempVec;
            }
            else if (m_PlusEffect == nCOUNT)
            {
                // Reveals the plus value read in Open, replacing the earlier value shown since
                // Open.
                m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(m_Plus);
                m_UIPlus.color = UG.COLOR(255.0f, 255.0f, 0.0f);

                m_FxEffectSuccess.gameObject.SetActive(true);
                m_FxEffectSuccess.Play();
            }
            else if (m_PlusEffect == nCOUNT - 30)
            {
                // Counter 20 (nCOUNT - 30) comes before the reveal, so the burst plays about 30
                // ticks ahead of the new text.
                m_FxPlusEffect.gameObject.SetActive(true);
                m_FxPlusEffect.Play();
            }
        }
    }
    /// <summary>
    /// Same pulse as the plus animation but shifted to nCOUNT 70: the effect plays at 20, the text
    /// appears at 70, the label pulses from 71 to 109, and the counter resets at 110.
    /// </summary>
    void UpdateLevelResult()
    {
        if (m_LevelEffect > 0)
        {
            m_LevelEffect++;
            int nCOUNT = 70;
            if (m_LevelEffect > nCOUNT)
            {
                if (m_LevelEffect < nCOUNT + 20)
                {
                    m_TempVec.Set(1.0f + 0.01f * (m_LevelEffect - nCOUNT), 1.0f + 0.01f * (m_LevelEffect - nCOUNT), 1.0f);
                }
                else if (m_LevelEffect < nCOUNT + 20 + 20)
                {
                    m_TempVec.Set(1.2f - 0.01f * (m_LevelEffect - nCOUNT - 20), 1.2f - 0.01f * (m_LevelEffect - nCOUNT - 20), 1.0f);
                }
                else
                {
                    m_LevelEffect = 0;
                    m_TempVec.Set(1.0f, 1.0f, 1.0f);
                }
                m_UILevel.transform.localScale = m_TempVec;
            }
            else if (m_LevelEffect == nCOUNT)
            {
                // Builds the text from the list entry rather than m_Level, giving the current
                // level in place of the earlier value drawn by Open.
                m_UILevel.text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);
                m_UILevel.color = UG.COLOR(255.0f, 255.0f, 0.0f);
            }
            else if (m_LevelEffect == nCOUNT - 50)
            {
                m_FxLevelEffect.gameObject.SetActive(true);
                m_FxLevelEffect.Play();
            }
        }
    }

    /// <summary>
    /// Uses the level timings, but scales the whole icon and at 70 redraws the icon, name, plus and
    /// level from the entry after GradeUP.
    /// </summary>
    void UpdateGradeResult()
    {
        if (m_GradeEffect > 0)
        {
            m_GradeEffect++;
            int nCOUNT = 70;
            if (m_GradeEffect > nCOUNT)
            {
                if (m_GradeEffect < nCOUNT + 20)
                {
                    m_TempVec.Set(1.0f + 0.01f * (m_GradeEffect - nCOUNT), 1.0f + 0.01f * (m_GradeEffect - nCOUNT), 1.0f);
                }
                else if (m_GradeEffect < nCOUNT + 20 + 20)
                {
                    m_TempVec.Set(1.2f - 0.01f * (m_GradeEffect - nCOUNT - 20), 1.2f - 0.01f * (m_GradeEffect - nCOUNT - 20), 1.0f);
                }
                else
                {
                    m_GradeEffect = 0;
                    m_TempVec.Set(1.0f, 1.0f, 1.0f);
                }
                m_UIIcon.transform.localScale = m_TempVec;
            }
            else if (m_GradeEffect == nCOUNT)
            {
                // m_Grade already holds the raised grade, so the sprite and name change here at
                // the moment of the reveal.
                m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);
                m_UIName.text = DEF_Balancing_SoulMode.WeaponName(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Weapon, m_Grade);
                m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(DEF.SoulWeaponList(m_Sort)[m_ListIndex].Plus);
                m_UILevel.text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);

                // A nonzero argument marks the second refresh, which fills the now labels from the
                // upgraded values.
                RefreshInfo(1);
            }
            else if (m_GradeEffect == nCOUNT - 50)
            {
                m_FxGradeEffect.gameObject.SetActive(true);
                m_FxGradeEffect.Play();
            }
        }
    }

    /// <summary>
    /// Rebuilds the stat area from scratch: it hides every row and child label, then shows only
    /// those the weapon's stat count and m_ResultSort call for, and finally refreshes the option
    /// list.
    /// </summary>
    void RefreshInfo(int nUpAmount)
    {
        // Hiding this here also sets up Close, which hides the popup on its first call unless the
        // sprite is shown again elsewhere.
        m_UIOptionChange.gameObject.SetActive(false);

        m_UIMain.gameObject.SetActive(false);
        m_UIMain2_1.gameObject.SetActive(false);
        m_UIMain2_2.gameObject.SetActive(false);

        // Resets both labels to UG.COLOR(255, 255, 255), undoing the colour applied at a reveal
        // tick, so a reopened popup starts from that colour.
        m_UIPlus.color = UG.COLOR(255.0f, 255.0f, 255.0f);
        m_UILevel.color = UG.COLOR(255.0f, 255.0f, 255.0f);

        int nGRADE = m_Grade;
        int nSET = DEF_Balancing_SoulMode.GetSetValue(m_Sort, DEF.SoulWeaponList(m_Sort)[m_ListIndex].Set, nGRADE);
        nSET = 0;

        int nCOUNT = 0;
        // Counts the positive columns among the first four of the weapon's WEAPON_INFO row; if
        // columns 0 and 2 are positive and 1 and 3 are not, nCOUNT is 2 and the two-row layout is
        // used. Counts of 0, 3 or 4 match no layout below, so no stat row is shown.
        for (int i = 0; i < 4; i++)
        {
            if(DEF_Balancing_SoulMode.WEAPON_INFO[m_WeaponIndex, i] > 0)
                nCOUNT++;
        }

        // Each refresh starts with every child label hidden, so labels from an earlier layout or
        // result type do not stay visible.
        m_UIMain_Before.gameObject.SetActive(false);
        m_UIMain_Before2_1.gameObject.SetActive(false);
        m_UIMain_Before2_2.gameObject.SetActive(false);

        m_UIMain_After.gameObject.SetActive(false);
        m_UIMain_After2_1.gameObject.SetActive(false);
        m_UIMain_After2_2.gameObject.SetActive(false);

        m_UIMain_Now.gameObject.SetActive(false);
        m_UIMain_Now2_1.gameObject.SetActive(false);
        m_UIMain_Now2_2.gameObject.SetActive(false);

        // GRADE shows only current values, in the now labels, and does not set the row titles.
        if (m_ResultSort == RESULT.GRADE)
        {
            if (nCOUNT == 1)
            {
                m_UIMain.gameObject.SetActive(true);
                m_UIMain_Now.gameObject.SetActive(true);

                m_UIMain_Now.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE, m_Plus, m_Level, nSET).ToString();
            }
            else if (nCOUNT == 2)
            {
                m_UIMain2_1.gameObject.SetActive(true);
                m_UIMain2_2.gameObject.SetActive(true);

                m_UIMain_Now2_1.gameObject.SetActive(true);
                m_UIMain_Now2_2.gameObject.SetActive(true);

                m_UIMain_Now2_1.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE, m_Plus, m_Level, nSET).ToString();
                m_UIMain_Now2_2.text = DEF_Balancing_SoulMode.MainValue_Get(2, m_WeaponIndex, nGRADE, m_Plus, m_Level, nSET).ToString();
            }

            if (nUpAmount == 0)
                m_Option.Refresh(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);
            else
                m_Option.Refresh(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);
        }
        else
        {

            // For PLUS and LEVEL each shown row gets a title, a before value and a next value.
            if (nCOUNT == 1)
            {
                m_UIMain.gameObject.SetActive(true);

                DEF_Balancing_SoulMode.MainValue_Title(m_UIMain, 1, m_WeaponIndex);

                m_UIMain_Before.gameObject.SetActive(true);
                m_UIMain_After.gameObject.SetActive(true);

                // PLUS subtracts nUpAmount from the plus and LEVEL from the level; with m_Plus 7
                // and nUpAmount 2 the before value is computed at plus 5 and the next value at
                // plus 7.
                if (m_ResultSort == RESULT.PLUS)
                    m_UIMain_Before.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE,
                        (m_Plus - nUpAmount), m_Level, nSET).ToString();
                else
                    m_UIMain_Before.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE,
                        m_Plus, (m_Level - nUpAmount), nSET).ToString();
                // The next value always uses the current snapshot values.
                m_UIMain_After.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE, m_Plus, m_Level, nSET).ToString();
            }
            else if (nCOUNT == 2)
            {
                m_UIMain2_1.gameObject.SetActive(true);
                m_UIMain2_2.gameObject.SetActive(true);

                DEF_Balancing_SoulMode.MainValue_Title(m_UIMain2_1, 1, m_WeaponIndex);

                m_UIMain_Before2_1.gameObject.SetActive(true);
                m_UIMain_After2_1.gameObject.SetActive(true);

                if (m_ResultSort == RESULT.PLUS)
                    m_UIMain_Before2_1.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE,
                        (m_Plus - nUpAmount), m_Level, nSET).ToString();
                else
                    m_UIMain_Before2_1.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE,
                        m_Plus, (m_Level - nUpAmount), nSET).ToString();
                m_UIMain_After2_1.text = DEF_Balancing_SoulMode.MainValue_Get(1, m_WeaponIndex, nGRADE, m_Plus, m_Level, nSET).ToString();

                // The second row repeats the first with stat index 2 in place of 1.
                DEF_Balancing_SoulMode.MainValue_Title(m_UIMain2_2, 2, m_WeaponIndex);

                m_UIMain_Before2_2.gameObject.SetActive(true);
                m_UIMain_After2_2.gameObject.SetActive(true);

                if (m_ResultSort == RESULT.PLUS)
                    m_UIMain_Before2_2.text = DEF_Balancing_SoulMode.MainValue_Get(2, m_WeaponIndex, nGRADE,
                        (m_Plus - nUpAmount), m_Level, nSET).ToString();
                else
                    m_UIMain_Before2_2.text = DEF_Balancing_SoulMode.MainValue_Get(2, m_WeaponIndex, nGRADE,
                        m_Plus, (m_Level - nUpAmount), nSET).ToString();
                m_UIMain_After2_2.text = DEF_Balancing_SoulMode.MainValue_Get(2, m_WeaponIndex, nGRADE, m_Plus, m_Level, nSET).ToString();
            }
            // The option list is rebuilt on every refresh, after the rows, from the entry as it
            // currently stands.
            m_Option.Refresh(DEF.SoulWeaponList(m_Sort)[m_ListIndex]);
        }
    }
}

/*
 * Displays one category of soul equipment (sword, helmet, armor, shield or wing) as a scrollable
 * list next to a detail card for the selected entry, and routes the card's buttons to three
 * sub-popups and to focus on/off actions. Init must run first: it resolves every UI node, builds
 * the list slots and wires the sub-popups. Open, the sort toggle and the left/right arrows then
 * sort the category's shared list in place and call Refresh. Refresh fills the card or an empty
 * state and redraws the slots. Refresh also records the selected index and two grade-up alert
 * flags that the button handlers read later.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using GameDataEditor;

public class pop_soul_list : MonoBehaviour
{
    // Main
    private UILabel m_UIEmpty;
    private UISprite m_UIEmptySort;
    private UISprite m_UIInfo;
    private UISprite m_UIIcon;
    private UILabel m_UIName;
    private UILabel m_UIPlus;
    private UILabel m_UILevel;
    private UILabel m_UISet;
    private UILabel m_UISetText;
    private UISprite m_UIButtonPlus;
    private UISprite m_UIButtonLevel;
    private UISprite m_UIButtonGrade;
    private UISprite m_UIButtonSet;
    private UISprite m_UIButtonOff;
    private info_soul_option m_Option;
    private UILabel m_UIMain;
    private UILabel m_UIMain_Value;
    private UILabel m_UIMain_2_1;
    private UILabel m_UIMain_Value_2_1;
    private UILabel m_UIMain_2_2;
    private UILabel m_UIMain_Value_2_2;

    // Weapon List
    private UIScrollView m_UIScroll;
    private UIGrid m_UIGrid;
    /// <summary>
    /// Fixed pool of 100 slots created in Init; RefreshItem maps slot i to list index i, so only
    /// the first 100 entries of a category can appear.
    /// </summary>
    private scroll_item_soulweapon[] m_UIScrollIcon = new scroll_item_soulweapon[100];
    private string m_TempTitle;
    StringBuilder m_TempStr = new StringBuilder();

    // POP
    private pop m_POP;
    private pop_hero_soulweapon m_POPHero;

    // POP - Sub
    private pop_soul_plus m_POPWeaponPlus;
    private pop_soul_levelup m_POPWeaponLevelUP;
    private pop_soul_gradeup m_POPWeaponGradeUP;

    public enum Arrange
    {
        GradeUP,
        GradeDOWN,
    }
    /// <summary>
    /// Static, so the chosen order is shared by every instance and survives closing the popup; Init
    /// resets it to GradeUP.
    /// </summary>
    public static Arrange gArrange = Arrange.GradeUP;
    DEF.SoulWeapon m_Weapon = DEF.SoulWeapon.SWORD;
    /// <summary>
    /// Index into DEF.SoulWeaponList(m_Weapon) after sorting; any negative value makes Refresh show
    /// the empty state instead of the card.
    /// </summary>
    int m_ListIndex = -1;
    private UILabel m_UIWeaponSort;
    private UILabel m_UISortName;

    /// <summary>
    /// Both flags are rewritten on every non-empty Refresh and read by OnClick_OpenGradeUP to pick
    /// an alert before it checks the grade button.
    /// </summary>
    private bool m_AlertGradeLessPlus = false;
    private bool m_AlertGradeLessLevel = false;

    Vector3 m_TempVec = new Vector3();

    /// <summary>
    /// The category is set before SetArrange because sorting and the refresh it triggers both work
    /// on m_Weapon's list.
    /// </summary>
    public void Open(DEF.SoulWeapon nSort)
    {
        gameObject.SetActive(true);
        m_Weapon = nSort;
        SetArrange();
        m_UIScroll.ResetPosition();
    }

    public void RefreshSelf()
    {
        Refresh(m_ListIndex);
    }
    /// <summary>
    /// Both branches end in RefreshItem, so the list is redrawn even when nothing is selected.
    /// </summary>
    public void Refresh(int nListIndex)
    {
        if (m_Weapon == DEF.SoulWeapon.SWORD) m_UIWeaponSort.text = GLOBAL.WORD_SOUL_SWORD;
        else if (m_Weapon == DEF.SoulWeapon.HELMET) m_UIWeaponSort.text = GLOBAL.WORD_SOUL_HELMET;
        else if (m_Weapon == DEF.SoulWeapon.ARMOR) m_UIWeaponSort.text = GLOBAL.WORD_SOUL_ARMOR;
        else if (m_Weapon == DEF.SoulWeapon.SHIELD) m_UIWeaponSort.text = GLOBAL.WORD_SOUL_SHIELD;
        else if (m_Weapon == DEF.SoulWeapon.WING) m_UIWeaponSort.text = GLOBAL.WORD_SOUL_WING;

        m_ListIndex = nListIndex;
        if (m_ListIndex < 0)
        {
            m_UIEmpty.gameObject.SetActive(true);
            m_UIInfo.gameObject.SetActive(false);
            if (m_Weapon == DEF.SoulWeapon.SWORD) m_UIEmptySort.spriteName = "sword_empty";
            else if (m_Weapon == DEF.SoulWeapon.HELMET) m_UIEmptySort.spriteName = "helmet_empty";
            else if (m_Weapon == DEF.SoulWeapon.ARMOR) m_UIEmptySort.spriteName = "armor_empty";
            else if (m_Weapon == DEF.SoulWeapon.SHIELD) m_UIEmptySort.spriteName = "shield_empty";
            else if (m_Weapon == DEF.SoulWeapon.WING) m_UIEmptySort.spriteName = "wing_empty";
        }
        else
        {
            m_UIEmpty.gameObject.SetActive(false);
            m_UIInfo.gameObject.SetActive(true);

            // nListIndex must be a valid index into the current, already sorted list; it is not
            // range-checked here.
            int _Weapon = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Weapon;
            int _Grade = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Grade;
            int _Plus = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Plus;
            int _Level = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Level;
            int _SetCount = DEF_Balancing_SoulMode.GetSetCount(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Set);
            bool _IsSetting = DEF.SoulWeaponList(m_Weapon)[m_ListIndex].IsFocus;

            // Card
            m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameWeapon(_Weapon, _Grade);
            m_UIName.text = DEF_Balancing_SoulMode.WeaponName(_Weapon, _Grade);
            m_UIPlus.text = DEF_Balancing_SoulMode.PlusString(_Plus);
            m_UILevel.text = DEF_Balancing_SoulMode.LevelString(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
            m_UISet.text = DEF_Balancing_SoulMode.SetCountString(_SetCount, DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Set, _Grade);
            m_UISetText.text = DEF_Balancing_SoulMode.SetTextString(DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Set, _Grade);

            // Set
            if (_IsSetting)
            {
                m_UIButtonSet.gameObject.SetActive(false);
                m_UIButtonOff.gameObject.SetActive(true);
            }
            else
            {
                m_UIButtonSet.gameObject.SetActive(true);
                m_UIButtonOff.gameObject.SetActive(false);
            }

            // Growth Button Render
            m_AlertGradeLessPlus = false;
            m_AlertGradeLessLevel = false;
            int _CardLevelMax = DEF_Balancing_SoulMode.CardLevelMax(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
            // Plus stays enabled below 10. The grade button lights only when plus is 10 or more,
            // level has reached CardLevelMax and grade is below 5. For example, plus 10, level at
            // max and grade 4 gives on; grade 5 gives off.
            if (_Plus < 10)
            {
                m_UIButtonPlus.spriteName = "button_shop_on";
                m_AlertGradeLessPlus = true;
            }
            else
            {
                m_UIButtonPlus.spriteName = "button_shop_off";
            }
            if (_Level < _CardLevelMax)
            {
                m_UIButtonLevel.spriteName = "button_shop_on";
                m_AlertGradeLessLevel = true;
            }
            else
            {
                m_UIButtonLevel.spriteName = "button_shop_off";
            }
            if (m_AlertGradeLessPlus == false && m_AlertGradeLessLevel == false && _Grade < 5)
            {
                m_UIButtonGrade.spriteName = "button_shop_on";
            }
            else
            {
                m_UIButtonGrade.spriteName = "button_shop_off";
            }

            // All main-value labels are hidden first. The count below then shows one label for a
            // single stat or the pair for two, and any other count leaves all three hidden.
            m_UIMain.gameObject.SetActive(false);
            m_UIMain_2_1.gameObject.SetActive(false);
            m_UIMain_2_2.gameObject.SetActive(false);
            int _MainValueCount = 0;
            // Counts the positive values among the first four columns of this weapon's WEAPON_INFO
            // row; that count picks the label layout.
            for (int i = 0; i < 4; i++)
            {
                if (DEF_Balancing_SoulMode.WEAPON_INFO[_Weapon, i] > 0)
                {
                    _MainValueCount++;
                }
            }

            int _SetValue = DEF_Balancing_SoulMode.GetSetValue(m_Weapon, DEF.SoulWeaponList(m_Weapon)[m_ListIndex].Set, _Grade);
            _SetValue = 0;      // 세트옵션 적용안함. 아직 패시브가 작동되지 않기 때문.
            if (_MainValueCount == 1)
            {
                m_UIMain.gameObject.SetActive(true);
                DEF_Balancing_SoulMode.MainValue_Title(m_UIMain, 1, _Weapon);
                m_UIMain_Value.text = DEF_Balancing_SoulMode.MainValue_Get(1, _Weapon, _Grade, _Plus, _Level, _SetValue).ToString();
            }
            else if (_MainValueCount == 2)
            {
                m_UIMain_2_1.gameObject.SetActive(true);
                m_UIMain_2_2.gameObject.SetActive(true);
                DEF_Balancing_SoulMode.MainValue_Title(m_UIMain_2_1, 1, _Weapon);
                m_UIMain_Value_2_1.text = DEF_Balancing_SoulMode.MainValue_Get(1, _Weapon, _Grade, _Plus, _Level, _SetValue).ToString();
                DEF_Balancing_SoulMode.MainValue_Title(m_UIMain_2_2, 2, _Weapon);
                m_UIMain_Value_2_2.text = DEF_Balancing_SoulMode.MainValue_Get(2, _Weapon, _Grade, _Plus, _Level, _SetValue).ToString();
            }

            // Option
            m_Option.Refresh(DEF.SoulWeaponList(m_Weapon)[m_ListIndex]);
        }
        RefreshItem();
    }

    /// <summary>
    /// A slot gets an entry only if its index is inside the list and the entry is not marked
    /// deleted; every other slot is blanked. Each filled slot also receives the selected index. The
    /// grid is repositioned last so the layout matches the new contents.
    /// </summary>
    private void RefreshItem()
    {
        // 리스트 아이템 갱신
        for (int i = 0; i < m_UIScrollIcon.Length; i++)
        {
            if (i < DEF.SoulWeaponList(m_Weapon).Count && !DEF.SoulWeaponList(m_Weapon)[i].IsDelete)
            {
                m_UIScrollIcon[i].Refresh(DEF.SoulWeaponList(m_Weapon)[i], m_ListIndex);
            }
            else
            {
                m_UIScrollIcon[i].RefreshEmpty();
            }
        }
        m_UIGrid.Reposition();
    }

    /// <summary>
    /// After hiding, the soul lists are refreshed through DEF.SoulWeaponListRefreshAll and the hero
    /// popup is redrawn.
    /// </summary>
    public void OnClick_Close()
    {
        gameObject.SetActive(false);

        DEF.SoulWeaponListRefreshAll();
        m_POPHero.Refresh();
    }
    /// <summary>
    /// Clears focus on the first focused entry of this category, then focuses the selected one. The
    /// card is refreshed at the index returned by DEF.SetFocusSoulWeapon, and the data is saved
    /// after that.
    /// </summary>
    public void OnClick_Set()
    {
        for( int i = 0; i < DEF.SoulWeaponList(m_Weapon).Count; i++ )
        {
            if( DEF.SoulWeaponList(m_Weapon)[i].IsFocus == true )
            {
                DEF.SoulWeaponList(m_Weapon)[i].FocusOff();
                break;
            }
        }

        DEF.SoulWeaponList(m_Weapon)[m_ListIndex].FocusOn();
        Refresh(DEF.SetFocusSoulWeapon(m_Weapon));
        DEF.SAVE();


        // Re-applies the button pair that matches the new focus state after Refresh.
        m_UIButtonOff.gameObject.SetActive(true);
        m_UIButtonSet.gameObject.SetActive(false);
    }
    /// <summary>
    /// Removes focus from the selected entry, re-selects via DEF.SetFocusSoulWeapon and saves.
    /// </summary>
    public void OnClick_Off()
    {
        DEF.SoulWeaponList(m_Weapon)[m_ListIndex].FocusOff();
        Refresh(DEF.SetFocusSoulWeapon(m_Weapon));
        DEF.SAVE();

        m_UIButtonOff.gameObject.SetActive(false);
        m_UIButtonSet.gameObject.SetActive(true);
    }
    /// <summary>
    /// The button's sprite name doubles as its enabled flag, as set by Refresh. Opening one
    /// sub-popup closes the other two, so at most one is open at a time.
    /// </summary>
    public void OnClick_OpenPlusUP()
    {
        if (m_UIButtonPlus.spriteName.Equals("button_shop_off")) return;

        m_POPWeaponPlus.Open(m_Weapon, m_ListIndex);
        m_POPWeaponLevelUP.Close();
        m_POPWeaponGradeUP.Close();
    }
    public void OnClick_OpenLevelUP()
    {
        if (m_UIButtonLevel.spriteName.Equals("button_shop_off")) return;

        m_POPWeaponPlus.Close();
        m_POPWeaponLevelUP.Open(m_Weapon, m_ListIndex);
        m_POPWeaponGradeUP.Close();
    }
    /// <summary>
    /// The alerts are checked before the sprite, so a grade-up attempt with plus or level not yet
    /// maxed shows a message rather than returning silently. At grade 5 with both maxed, neither
    /// alert applies and the off sprite makes it return quietly.
    /// </summary>
    public void OnClick_OpenGradeUP()
    {
        if (m_AlertGradeLessPlus)
        {
            m_POP.Open("alert_gradeup_lessplus");
            return;
        }
        if (m_AlertGradeLessLevel)
        {
            m_POP.Open("alert_gradeup_lesslevel");
            return;
        }

        if (m_UIButtonGrade.spriteName.Equals("button_shop_off")) return;

        m_POPWeaponPlus.Close();
        m_POPWeaponLevelUP.Close();
        m_POPWeaponGradeUP.Open(m_Weapon, m_ListIndex);
    }
    /// <summary>
    /// Flips the static order and re-sorts, which also re-selects and refreshes.
    /// </summary>
    public void OnClick_ChangeSorting()
    {
        if (gArrange == Arrange.GradeUP)
        {
            gArrange = Arrange.GradeDOWN;
        }
        else if (gArrange == Arrange.GradeDOWN)
        {
            gArrange = Arrange.GradeUP;
        }
        SetArrange();
    }
    /// <summary>
    /// Sorts the shared list in place, so any index held before this call may now point at another
    /// entry; the selection is re-taken from DEF.SetFocusSoulWeapon afterwards. GradeUP puts higher
    /// grades first, so grades 3, 5, 4 become 5, 4, 3; GradeDOWN gives 3, 4, 5. In both orders,
    /// equal grades are ordered by Weapon, highest first.
    /// </summary>
    void SetArrange()
    {
        if (gArrange == Arrange.GradeUP)
        {
            m_UISortName.text = GLOBAL.WORD_SORT_GRADEUP;
            DEF.SoulWeaponList(m_Weapon).Sort(delegate(struct_soulmode_weapon nA, struct_soulmode_weapon nB)
            {
                if (nA.Grade > nB.Grade) return -1;
                else if (nA.Grade < nB.Grade) return 1;
                if (nA.Weapon < nB.Weapon) return 1;
                else if (nA.Weapon > nB.Weapon) return -1;
                return 0;
            });
        }
        else if (gArrange == Arrange.GradeDOWN)
        {
            m_UISortName.text = GLOBAL.WORD_SORT_GRADEDOWN;
            DEF.SoulWeaponList(m_Weapon).Sort(delegate(struct_soulmode_weapon nA, struct_soulmode_weapon nB)
            {
                if (nA.Grade > nB.Grade) return 1;
                else if (nA.Grade < nB.Grade) return -1;
                if (nA.Weapon < nB.Weapon) return 1;
                else if (nA.Weapon > nB.Weapon) return -1;
                return 0;
            });
        }
        Refresh(DEF.SetFocusSoulWeapon(m_Weapon));
    }
    /// <summary>
    /// Does nothing while any sub-popup is open. Otherwise it steps
    /// SWORD→HELMET→WING→ARMOR→SHIELD→SWORD, refreshes the lists, re-sorts the new category and
    /// scrolls the list back to its start.
    /// </summary>
    public void OnClick_Left()
    {
        if (m_POPWeaponLevelUP.gameObject.activeSelf == true || m_POPWeaponGradeUP.gameObject.activeSelf == true || m_POPWeaponPlus.gameObject.activeSelf == true) return;
        if (m_Weapon == DEF.SoulWeapon.SWORD) m_Weapon = DEF.SoulWeapon.HELMET;
        else if (m_Weapon == DEF.SoulWeapon.HELMET) m_Weapon = DEF.SoulWeapon.WING;
        else if (m_Weapon == DEF.SoulWeapon.WING) m_Weapon = DEF.SoulWeapon.ARMOR;
        else if (m_Weapon == DEF.SoulWeapon.ARMOR) m_Weapon = DEF.SoulWeapon.SHIELD;
        else if (m_Weapon == DEF.SoulWeapon.SHIELD) m_Weapon = DEF.SoulWeapon.SWORD;
        DEF.SoulWeaponListRefreshAll();
        SetArrange();
        m_UIScroll.ResetPosition();
    }
    /// <summary>
    /// Same guard and follow-up as OnClick_Left, stepping the cycle in reverse:
    /// SWORD→SHIELD→ARMOR→WING→HELMET→SWORD.
    /// </summary>
    public void OnClick_Right()
    {
        if (m_POPWeaponLevelUP.gameObject.activeSelf == true || m_POPWeaponGradeUP.gameObject.activeSelf == true || m_POPWeaponPlus.gameObject.activeSelf == true) return;
        if (m_Weapon == DEF.SoulWeapon.SWORD) m_Weapon = DEF.SoulWeapon.SHIELD;
        else if (m_Weapon == DEF.SoulWeapon.SHIELD) m_Weapon = DEF.SoulWeapon.ARMOR;
        else if (m_Weapon == DEF.SoulWeapon.ARMOR) m_Weapon = DEF.SoulWeapon.WING;
        else if (m_Weapon == DEF.SoulWeapon.WING) m_Weapon = DEF.SoulWeapon.HELMET;
        else if (m_Weapon == DEF.SoulWeapon.HELMET) m_Weapon = DEF.SoulWeapon.SWORD;
        DEF.SoulWeaponListRefreshAll();
        SetArrange();
        m_UIScroll.ResetPosition();
    }

    // Init
    public void Init(pop_hero_soulweapon nPOP)
    {
        m_POPHero = nPOP;
        // The shared alert popup lives outside this object, under the scene's UI Root camera.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        // Main
        m_UIEmpty = transform.Find("pop").Find("empty").GetComponent<UILabel>();
        m_UIEmptySort = m_UIEmpty.transform.Find("sort").GetComponent<UISprite>();
        m_UIInfo = transform.Find("pop").Find("info").GetComponent<UISprite>();
        m_UIIcon = m_UIInfo.transform.Find("icon").GetComponent<UISprite>();
        m_UIName = m_UIIcon.transform.Find("name").GetComponent<UILabel>();
        m_UIPlus = m_UIIcon.transform.Find("plus").GetComponent<UILabel>();
        m_UILevel = m_UIIcon.transform.Find("level").GetComponent<UILabel>();
        m_UISet = m_UIIcon.transform.Find("set_count").GetComponent<UILabel>();
        m_UISetText = m_UIIcon.transform.Find("set_text").GetComponent<UILabel>();
        m_UIButtonPlus = transform.Find("pop").Find("info").Find("button_plus").GetComponent<UISprite>();
        m_UIButtonLevel = transform.Find("pop").Find("info").Find("button_levelup").GetComponent<UISprite>();
        m_UIButtonGrade = transform.Find("pop").Find("info").Find("button_grade").GetComponent<UISprite>();
        m_UIButtonSet = transform.Find("pop").Find("info").Find("set").GetComponent<UISprite>();
        m_UIButtonOff = transform.Find("pop").Find("info").Find("off").GetComponent<UISprite>();
        m_Option = m_UIIcon.transform.Find("option").GetComponent<info_soul_option>();
        m_UIMain = m_UIIcon.transform.Find("main_1").GetComponent<UILabel>();
        m_UIMain_Value = m_UIMain.transform.Find("value").GetComponent<UILabel>();
        m_UIMain_2_1 = m_UIIcon.transform.Find("main_2_1").GetComponent<UILabel>();
        m_UIMain_Value_2_1 = m_UIMain_2_1.transform.Find("value").GetComponent<UILabel>();
        m_UIMain_2_2 = m_UIIcon.transform.Find("main_2_2").GetComponent<UILabel>();
        m_UIMain_Value_2_2 = m_UIMain_2_2.transform.Find("value").GetComponent<UILabel>();

        // Weapon List
        m_UIWeaponSort = transform.Find("pop").Find("list").Find("sorting").Find("weapon").Find("name").GetComponent<UILabel>();
        m_UISortName = transform.Find("pop").Find("list").Find("sorting").Find("name").GetComponent<UILabel>();

        // POP - Sub
        m_POPWeaponPlus = transform.Find("pop_soul_plus").GetComponent<pop_soul_plus>();
        m_POPWeaponPlus.Init(this);
        m_POPWeaponLevelUP = transform.Find("pop_soul_levelup").GetComponent<pop_soul_levelup>();
        m_POPWeaponLevelUP.Init(this);
        m_POPWeaponGradeUP = transform.Find("pop_soul_gradeup").GetComponent<pop_soul_gradeup>();
        m_POPWeaponGradeUP.Init(this);

        // Weapon List
        m_UIScroll = transform.Find("pop").Find("list").Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();
        // The template "icon" is cloned once per pool slot under the same grid parent. Each clone
        // gets its slot index, and the template is then hidden so only the clones are shown.
        scroll_item_soulweapon _ScrollIcon = m_UIGrid.transform.Find("icon").GetComponent<scroll_item_soulweapon>();
        for (int i = 0; i < m_UIScrollIcon.Length; i++)
        {
            m_UIScrollIcon[i] = (scroll_item_soulweapon)GameObject.Instantiate(_ScrollIcon, _ScrollIcon.transform.position, Quaternion.identity);
            m_UIScrollIcon[i].transform.parent = _ScrollIcon.transform.parent;
            // Assigning transform.parent keeps the clone's world scale, which can change its local
            // scale, so local scale is forced back to 1.
            m_TempVec.Set(1, 1, 1);
            m_UIScrollIcon[i].transform.localScale = m_TempVec;
            m_UIScrollIcon[i].gameObject.SetActive(true);
            m_UIScrollIcon[i].Init(i, this);
        }
        _ScrollIcon.gameObject.SetActive(false);

        gArrange = Arrange.GradeUP;
    }
}

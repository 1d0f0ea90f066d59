/*
 * Drives one row of the accessory list. Init binds an index and the row's UI children. Refresh or
 * RefreshMakeMode then hide the row or fill it from DEF data, and the two click handlers edit
 * either the equipped settings or the static page_accesory.gMakeList before asking the page to
 * redraw. SetName renames the row's GameObject into a sort key, and the name "z" it writes is what
 * both refresh methods later read to hide a row. State is shared through statics on DEF and
 * page_accesory, and one StringBuilder is reused for row names and label text.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using GameData;

public class scroll_item_accesory : MonoBehaviour
{
    /// <summary>
    /// Position in DEF.AccesoryList; it is also the value stored in setting slots and in gMakeList
    /// to mark this row as equipped or chosen.
    /// </summary>
    private int m_Index;

    private icon_accesory m_UIIcon;
    private UILabel m_UIName;
    private UILabel m_UIText;
    private motion_button m_UIButtonSet;
    private UISprite m_UIButtonOff;
    private UILabel m_UITextSet;
    private UILabel m_UITextSelect;
    private UISprite m_UINew;

    private page_accesory m_PageAccesory;
    private pop m_POP;

    /* <SUMMARY>
--------- MAKE MODE ---------
MAKE MODE는 무조건 Empty가 0부터 시작한다. ( DefAccessory는 다름. )
층이 올라갈수록 index는 증가함.
    */
    private int[] m_TempSetting = new int[30];
    /// <summary>
    /// Shared by SetName and both refresh methods, and each clears it before use, so a refresh must
    /// clear it again after calling SetName.
    /// </summary>
    private StringBuilder m_TempStr = new StringBuilder();

    public void Refresh()
    {
        // A negative kind id means nothing is at this index, and the else branch hides the row.
        int fKindID = DEF.AccesoryList(m_Index);

        // Written on every refresh, so after a page redraw this static holds the kind id of
        // whichever row refreshed last.
        page_accesory.gInfoAccesory = fKindID;

        if (fKindID >= 0)
        {
            // Must run before the name check below, because SetName is what may set the name to
            // "z".
            SetName(page_accesory.gAlign);
            gameObject.SetActive(true);
            m_UITextSet.gameObject.SetActive(true);
            m_UITextSelect.gameObject.SetActive(false);
            m_UIButtonSet.gameObject.SetActive(true);
            m_UIButtonOff.gameObject.SetActive(false);

            // Each setting slot holds three entries; if any refers to this index, the accessory is
            // already equipped and its row is hidden.
            for (int i = 0; i < DEF.gSetAccesory.Length; i++)
            {
                if (DEF.getAccesorySetting(i, 0) == m_Index ||
                    DEF.getAccesorySetting(i, 1) == m_Index ||
                        DEF.getAccesorySetting(i, 2) == m_Index)
                {
                    gameObject.SetActive(false);
                    return;
                }
            }

            //object name으로 active판단함.
            if (gameObject.name.Equals("z")) { gameObject.SetActive(false); return; }

            // The badge is toggled only when its current state differs from the wanted one.
            if (page_accesory.FindNew(m_Index))
            {
                if (m_UINew.gameObject.activeSelf == false)
                {
                    m_UINew.gameObject.SetActive(true);
                }
            }
            else
            {
                if (m_UINew.gameObject.activeSelf == true)
                {
                    m_UINew.gameObject.SetActive(false); 
                }
            }

            m_UIIcon.Refresh(fKindID);

            m_TempStr.Remove(0, m_TempStr.Length);
            // Grades run 1 to 6 and index the grade label table from 0, so grade 1 reads entry 0.
            // Clearing first also discards the sort key SetName left in the builder.
            m_TempStr.Append(GLOBAL.ACCESSORY_GRADE[DEF.getAccesoryGrade(fKindID) - 1]);

            // The skill code picks the name suffix; a code outside these eight appends nothing,
            // leaving only the grade label.
            if (DEF_Accesory.AccessorySkill(fKindID) == 14) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.SWORD]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 16) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.MACE]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 21) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.BAG]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 23) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.STAFF]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 31) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.HEART]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 32) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.PORTION]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 35) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.SKULL]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 36) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.COIN]); }

            m_UIName.text = m_TempStr.ToString();
            m_UIText.text = page_accesory.AccesoryInfoTextMake(DEF_Accesory.getSkillText(fKindID));
        }
        else
        {
            gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// Make-mode counterpart of Refresh: it hides equipped and already chosen rows, and shows the
    /// select button only on rows whose grade matches the first chosen entry.
    /// </summary>
    public void RefreshMakeMode()
    {
        int fKindID = DEF.AccesoryList(m_Index);

        page_accesory.gInfoAccesory = fKindID;

        if (fKindID >= 0)
        {
            SetName(page_accesory.gAlign);
            gameObject.SetActive(true);

            for (int i = 0; i < DEF.gSetAccesory.Length; i++)
            {
                if (DEF.getAccesorySetting(i, 0) == m_Index ||
                    DEF.getAccesorySetting(i, 1) == m_Index ||
                        DEF.getAccesorySetting(i, 2) == m_Index)
                {
                    // Renames the row to the slot index it occupies, replacing the sort key
                    // SetName just wrote.
                    name = i.ToString();
                    gameObject.SetActive(false);
                    return;
                }
            }

            //object name으로 active판단함.
            if (gameObject.name.Equals("z")) { gameObject.SetActive(false); return; }

            /* <SUMMARY> 먼저 표기를 한다. */
            m_UITextSet.gameObject.SetActive(false);
            m_UITextSelect.gameObject.SetActive(true);
            m_UIButtonSet.gameObject.SetActive(true);
            m_UIButtonOff.gameObject.SetActive(false);

            // Rows already in gMakeList are hidden, so the same accessory cannot be chosen twice.
            for (int i = 0; i < page_accesory.gMakeList.Length; i++)
            {
                if (page_accesory.gMakeList[i] == m_Index)
                {
                    gameObject.SetActive(false);
                    return;
                }
            }

            // Grade of the first chosen entry, or -1 when gMakeList has no entry of 0 or more, in
            // which case no row's buttons are hidden by grade.
            int temp_grade = -1;
            for (int i = 0; i < page_accesory.gMakeList.Length; i++)
            {
                if (page_accesory.gMakeList[i] >= 0)
                {
                    int m_List = page_accesory.gMakeList[i];
                    int m_Grade = DEF.getAccesoryGrade(DEF.AccesoryList(m_List));
                    temp_grade = m_Grade;
                    break;
                }
            }

            /* <SUMMARY> grade를 기준으로 select버튼 표기. */
            if (temp_grade >= 0)
            {
                int temp_grade_this = DEF.getAccesoryGrade(fKindID);

                // Example: the first chosen entry is grade 3 and this row is grade 4, so both
                // buttons hide and the method returns before the icon and labels refresh, leaving
                // their previous contents.
                if (temp_grade_this != temp_grade)
                {
                    m_UIButtonSet.gameObject.SetActive(false);
                    m_UIButtonOff.gameObject.SetActive(false);
                    return;
                }
            }

            m_UIIcon.Refresh(fKindID);
            
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(GLOBAL.ACCESSORY_GRADE[DEF.getAccesoryGrade(fKindID) - 1]);

            if (DEF_Accesory.AccessorySkill(fKindID) == 14) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.SWORD]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 16) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.MACE]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 21) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.BAG]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 23) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.STAFF]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 31) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.HEART]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 32) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.PORTION]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 35) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.SKULL]); }
            else if (DEF_Accesory.AccessorySkill(fKindID) == 36) { m_TempStr.Append(GLOBAL.ACCESSORY_NAME[(int)NAME_ACCESSORY.COIN]); }

            m_UIName.text = m_TempStr.ToString();
            m_UIText.text = page_accesory.AccesoryInfoTextMake(DEF_Accesory.getSkillText(fKindID));
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    /* <SUMMARY> name의 첫번째 글자 f, e, d 같은 알파벳은 정렬에 필요하다. + 별도로 name으로 값을 가져오지 않는다. */
    public void SetName(page_accesory.ALIGN nALIGN)
    {
        // m_List is the kind id, and kindID is its skill code, which is what the filter values are
        // compared against.
        int m_List = DEF.AccesoryList(m_Index);
        int mGrade = DEF.getAccesoryGrade(m_List);
        
        /* <SUMMARY> Active 상태는 name = "z" 로 치환. */
        int kindID = DEF_Accesory.AccessorySkill(m_List);
        int m_filter = 0;
        if (nALIGN == page_accesory.ALIGN.ALL) { }
        else if (nALIGN == page_accesory.ALIGN.PETTATT) { m_filter = 14; }
        else if (nALIGN == page_accesory.ALIGN.PETTCRT) { m_filter = 16; }
        else if (nALIGN == page_accesory.ALIGN.HEROATT) { m_filter = 21; }
        else if (nALIGN == page_accesory.ALIGN.HEROCRT) { m_filter = 23; }
        else if (nALIGN == page_accesory.ALIGN.EMBLE) { m_filter = 31; }
        else if (nALIGN == page_accesory.ALIGN.SELLGOLD) { m_filter = 32; }
        else if (nALIGN == page_accesory.ALIGN.MONJEWEL) { m_filter = 35; }
        else if (nALIGN == page_accesory.ALIGN.MONGOLD) { m_filter = 36; }

        // Compares the enum with zero directly. In this branch letters a to f follow grades 1 to 6
        // and the skill code is appended, so grade 2 with skill 21 gives "item_b21". A grade
        // outside 1 to 6 adds no letter.
        if (nALIGN == 0)
        {
            if (m_List >= 0)
            {
                m_TempStr.Remove(0, m_TempStr.Length);

                m_TempStr.Append("item_");

                if (mGrade == 6) { m_TempStr.Append("f"); } // 낮은 등급 높음 등급 
                else if (mGrade == 5) { m_TempStr.Append("e"); }
                else if (mGrade == 4) { m_TempStr.Append("d"); }
                else if (mGrade == 3) { m_TempStr.Append("c"); }
                else if (mGrade == 2) { m_TempStr.Append("b"); }
                else if (mGrade == 1) { m_TempStr.Append("a"); }

                m_TempStr.Append(kindID.ToString());

                gameObject.name = m_TempStr.ToString();
            }
            else
            {
                /* <SUMMARY> 렌더 제한 */
                gameObject.name = "z";
            }
        }
        else
        {
            // Only rows whose skill code equals m_filter keep a sort key. The letters are reversed
            // here, so grade 6 gives "item_a", and no skill code is appended.
            if (m_List >= 0)
            {
                /* <SUMMARY> 종족 제한 */
                if (kindID == m_filter)
                {
                    /* <SUMMARY> 일단 분류를 한다. */
                    m_TempStr.Remove(0, m_TempStr.Length);

                    m_TempStr.Append("item_");

                    if (mGrade == 6) { m_TempStr.Append("a"); } // 낮은 등급 높음 등급 
                    else if (mGrade == 5) { m_TempStr.Append("b"); }
                    else if (mGrade == 4) { m_TempStr.Append("c"); }
                    else if (mGrade == 3) { m_TempStr.Append("d"); }
                    else if (mGrade == 2) { m_TempStr.Append("e"); }
                    else if (mGrade == 1) { m_TempStr.Append("f"); }

                    gameObject.name = m_TempStr.ToString();
                }
                else
                {
                    /* <SUMMARY> 종족 제한에 걸린 항목들은 z로 분류된다. */
                    gameObject.name = "z";
                }
            }
            else
            {
                /* <SUMMARY> 렌더 제한 */
                gameObject.name = "z";
            }
        }
    }

    /// <SUMMARY> BUTTON EVENT </SUMMARY>
    public void OnClick_Setting()
    {
        // In make mode the click chooses this accessory as material; otherwise it equips it.
        if (page_accesory.gMakeMode)
        {
            int grade = DEF.getAccesoryGrade(DEF.AccesoryList(m_Index));
            // Grade 6 rows are refused with an alert, and nothing changes or redraws.
            if (grade == 6)
            {
                m_POP.Open("alert_accesory_max_level");
                return;
            }
            // Takes the first empty (-1) entry; when every entry is used, the click adds nothing
            // but the page still redraws.
            for (int i = 0; i < page_accesory.gMakeList.Length; i++)
            {
                if (page_accesory.gMakeList[i] < 0)
                {
                    page_accesory.gMakeList[i] = m_Index;
                    break;
                }
            }
        }
        else
        {
            // Leaves without any change or redraw when the page reports its list locked.
            if (m_PageAccesory.Is2nd3rdListLock())
            {
                return;
            }

            // Equipping clears this row's new flag, so the next refresh hides its badge.
            page_accesory.gNew[m_Index] = false;

            int fSetting = 0;
            // Counts occupied setting slots to compare against the allowed maximum.
            for (int i = 0; i < DEF.gSetAccesory.Length; i++)
            {
                if (DEF.getAccesorySetting(i, -1) >= 0)
                {
                    fSetting++;
                }
            }
            if (fSetting < DEF.getAccesorySetMax)
            {
                // Scans a fixed 14 slots for the first empty one and writes this index into list
                // slot DEF.gAccesoryListSlot.
                for (int i = 0; i < 14; i++)
                {
                    if (DEF.getAccesorySetting(i, -1) < 0)
                    {
                        DEF.setAccesorySetting(i, DEF.gAccesoryListSlot, m_Index);
                        break;
                    }
                }

                // Persists the new setting before the page redraw below.
                DEF.SAVE();
                DEF.SAVE_DEVICE();
            }
			else
            {
				// With every slot full, plays the button motion, shows an alert and returns
				// without redrawing.
				m_UIButtonSet.Play();
                m_POP.Open("alert_less_petslot");
                return;
            }
        }
		m_PageAccesory.Refresh();
    }
    /// <summary>
    /// Removes this index from gMakeList or from the equipped settings, then packs the remaining
    /// entries to the front so no -1 gaps sit between them.
    /// </summary>
    public void OnClick_Off()
    {
        if (page_accesory.gMakeMode)
        {
            // 어디에 위치해 있는지 검사
            for (int i = 0; i < page_accesory.gMakeList.Length; i++)
            {
                if (page_accesory.gMakeList[i] == m_Index)
                {
                    page_accesory.gMakeList[i] = -1;
                    break;
                }
            }
            // Example: removing 8 from [5, 8, 2, -1] leaves [5, -1, 2, -1], and packing gives [5,
            // 2, -1, -1]. The scratch array holds 30 entries, which caps the list length this copy
            // supports.
            for (int i = 0; i < page_accesory.gMakeList.Length; i++)
            {
                m_TempSetting[i] = page_accesory.gMakeList[i];
                page_accesory.gMakeList[i] = -1;
            }

            int m_Count = 0;
            for (int i = 0; i < page_accesory.gMakeList.Length; i++)
            {
                if (m_TempSetting[i] >= 0)
                {
                    page_accesory.gMakeList[m_Count] = m_TempSetting[i];
                    m_Count++;
                }
            }
        }
        else
        {
            // 어디에 위치해 있는지 검사
            for (int i = 0; i < DEF.gSetAccesory.Length; i++)
            {
                if (DEF.getAccesorySetting(i, -1) == m_Index)
                {
                    DEF.setAccesorySetting(i, DEF.gAccesoryListSlot, -1);
                    break;
                }
            }

            // Same packing as in make mode, applied to the entry in DEF.gAccesoryListSlot of each
            // setting slot.
            for (int i = 0; i < DEF.gSetAccesory.Length; i++)
            {
                m_TempSetting[i] = DEF.getAccesorySetting(i, -1);
                DEF.setAccesorySetting(i, DEF.gAccesoryListSlot, -1);
            }

            int m_Count = 0;
            for (int i = 0; i < DEF.gSetAccesory.Length; i++)
            {
                if (m_TempSetting[i] >= 0)
                {
                    DEF.setAccesorySetting(m_Count, DEF.gAccesoryListSlot, m_TempSetting[i]);
                    m_Count++;
                }
            }
        }

        // Saves in both modes, including after a make-mode change.
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        m_PageAccesory.Refresh();
    }

    /// <summary>
    /// Must run before any other method, since every UI field and the pop and page references stay
    /// null until here. The lookups depend on the exact child names and the UI Root hierarchy.
    /// </summary>
    public void Init(int nIndex)
    {
        m_Index = nIndex;

        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();

        m_UIIcon = transform.Find("accessory").GetComponent<icon_accesory>();
        // Starts the icon with 0; Refresh later passes the real kind id.
        m_UIIcon.Init(0);
        m_UIName = transform.Find("name").GetComponent<UILabel>();
        m_UIText = transform.Find("text").GetComponent<UILabel>();
        m_UIButtonSet = transform.Find("button_set").GetComponent<motion_button>();
        m_UIButtonOff = transform.Find("button_off").GetComponent<UISprite>();
        m_UINew = transform.Find("new").GetComponent<UISprite>();
        m_UITextSet = m_UIButtonSet.transform.Find("text_set").GetComponent<UILabel>();
        m_UITextSelect = m_UIButtonSet.transform.Find("text_select").GetComponent<UILabel>();


    }
}

/*
 * Shows a scrollable catalogue of pet stones, with one icon for each entry in DEF.gPetStoneList,
 * plus a detail panel for the selected stone. Init clones the template icon once for each entry
 * and then hides the template. Open refreshes every icon, lays out the grid again and selects
 * entry 0.
 */
using UnityEngine;
using System.Text;

public class pop_pet_stone_list : MonoBehaviour 
{
    private UIScrollView m_UIScroll;
    private UIGrid m_UIGrid;
    private icon_pet_stone_list[] m_UIIcon;
    private UISprite m_FocusIcon;
    private UILabel m_FocusText;

    private StringBuilder m_TempStr = new StringBuilder();

    public void Open()
    {
        gameObject.SetActive(true);
        for (int i = 0; i < m_UIIcon.Length; i++)
            m_UIIcon[i].Refresh();
        m_UIGrid.Reposition();
        m_UIScroll.ResetPosition();

        OnClickFocus(0);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnClickFocus(int nIndex)
    {
        // A flat index is split into a sort and a stone, five stones per sort. For example, 7
        // gives sort 1 and stone 2, which is looked up with key (1 + 1) * 10 = 20.
        int nSort = nIndex / 5;
        int nStone = nIndex % 5;
        m_FocusIcon.spriteName = DEF_Balancing_Pet.getStoneSprite(nSort, nStone);

        // The builder is reused across calls, so it is emptied before each new text is built.
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.getSkillSortTextColorString((nSort + 1) * 10));
        m_TempStr.Append(GLOBAL.get_PET_STONE_NAME((nSort + 1) * 10, nStone));
        // The newline puts the description under the name, and the NGUI "[-]" tag ends the colour
        // applied to the name.
        m_TempStr.Append("\n[-]");
        m_TempStr.Append(GLOBAL.get_PET_STONE_TEXT((nSort + 1) * 10, nStone));

        m_FocusText.text = m_TempStr.ToString();
    }

    public void Init()
    {
        m_FocusIcon = transform.Find("focus_info").Find("icon").GetComponent<UISprite>();
        m_FocusText = transform.Find("focus_info").Find("text").GetComponent<UILabel>();

        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        m_UIIcon = new icon_pet_stone_list[DEF.gPetStoneList.Length];
        icon_pet_stone_list pPet = m_UIGrid.transform.Find("icon_stone_list").GetComponent<icon_pet_stone_list>();
        for (int i = 0; i < m_UIIcon.Length; i++)
        {
            // Each clone is placed under the template's parent, and its scale is reset to 1 so the
            // grid lays it out at normal size.
            m_UIIcon[i] = GameObject.Instantiate(pPet, pPet.transform.position, Quaternion.identity) as icon_pet_stone_list;
            m_UIIcon[i].transform.parent = pPet.transform.parent;
            m_UIIcon[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIIcon[i].gameObject.SetActive(true);
            m_UIIcon[i].Init(i, this);
        }

        pPet.gameObject.SetActive(false);
    }
}

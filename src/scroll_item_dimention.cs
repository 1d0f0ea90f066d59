/*
 * Shows one slot of the dimension item grid. Refresh maps the row position to an item index and
 * hides rows below 12. RefreshInfo draws the icon, star count, level and gauge from
 * DEF.gDimention, dimmed and locked while the value is zero. SetFocus highlights the selected
 * slot, and OnClick passes unlocked slots to pop_dimention. Awake caches the child widgets, so
 * every method assumes it has run.
 */
using UnityEngine;
using System.Text;

public class scroll_item_dimention : MonoBehaviour {

    /// <summary>
    /// Not assigned in this class; it has to be set from outside before OnClick runs.
    /// </summary>
    public pop_dimention m_POPDimention;

    private int m_Index;

    private UISprite m_UIIcon;
    private ug_arrow m_UIStar;
    private UISprite m_UIFocus;
    private UISprite m_UINew;
    private UILabel m_UILevel;
    private UISprite m_UIGage;
    private UISprite m_UILock;

    private StringBuilder m_TempStr = new StringBuilder();

    public void Refresh(int nIndex)
    {
        if(nIndex < 12)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        // Positions are reversed: position 12 maps to index 17 and position 29 to index 0, so the
        // 18 visible slots cover indices 0 to 17.
        m_Index = 30 - nIndex - 1;

        RefreshInfo();
    }

    public void RefreshInfo()
    {
        m_UIFocus.gameObject.SetActive(false);
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("dimention_");
        m_TempStr.Append(m_Index+1);
        m_UIIcon.spriteName = "" + m_TempStr;
        
        // Star count is index/6 + 1, e.g. index 13 gives 3 stars.
        m_UIStar.Show( (m_Index / 6)+1 , true, 12 ); // 6 마리 단위로 아이템 네임 달라짐

        if (DEF.gDimention[m_Index] == 0)
        {
            m_UILevel.gameObject.SetActive(false);
            m_UIIcon.alpha = 0.3f;
            m_UIStar.GetComponent<UISprite>().alpha = 0.3f;
            m_UIGage.fillAmount = 0f;
            m_UIGage.alpha = 0.3f;
            m_UILock.gameObject.SetActive(true);
        
        }
        else
        {
            m_UILevel.gameObject.SetActive(true);
            m_UIIcon.alpha = 1f;
            m_UIStar.GetComponent<UISprite>().alpha = 1f;
            
            m_TempStr.Remove(0, m_TempStr.Length);
            m_TempStr.Append(pop_dimention.GetItemLevel(DEF.gDimention[m_Index]));
            m_UILevel.text = "" + m_TempStr;

            m_UIGage.fillAmount = pop_dimention.GetItemGage(DEF.gDimention[m_Index]);
            m_UIGage.alpha = 1f;
            m_UILock.gameObject.SetActive(false);
        }
    }

    public void SetFocus(int nIndex, int nNew)
    {
        m_UINew.gameObject.SetActive(false);
        if (nIndex == m_Index)
        {
            m_UIFocus.gameObject.SetActive(true);
        
            // The NEW badge appears only on the focused slot, and only when nNew is not negative
            // and the item's level is below 10.
            if (nNew >= 0 && pop_dimention.GetItemLevel(DEF.gDimention[m_Index]) < 10)
            { // NEW 보여주기 
                m_UINew.gameObject.SetActive(true);
            }
        }
        else
        {
            m_UIFocus.gameObject.SetActive(false);
        }
    }

    public void OnClick()
    {
        // Locked slots (value 0) ignore clicks.
        if (DEF.gDimention[m_Index] > 0)
        {
            m_POPDimention.ChangeText(m_Index, -1);
        }
        
    }

    void Awake()
    {

        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UIStar = transform.Find("star").GetComponent<ug_arrow>();
        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
        m_UINew = transform.Find("new").GetComponent<UISprite>();
        m_UILevel = m_UIIcon.transform.Find("level").GetComponent<UILabel>();

        m_UIGage = transform.Find("gage").GetComponent<UISprite>();
        m_UILock = transform.Find("lock").GetComponent<UISprite>();
        

    }
}

/*
 * Drives the upgrade page: Init finds the scroll view, clones one upgrade row per DEF.gHeroUpgrade
 * entry and fourteen gauge sprites from hidden templates, and caches the step label. Every other
 * method uses those fields, so Init must run first. The level-step buttons scale the shared
 * DEF.gEmbleUPStep by powers of ten and redraw its label.
 */
using UnityEngine;

public class in_page_upgrade : MonoBehaviour {

    public const int SETTING_OPEN_LEVEL = 100000;

    UIScrollView m_UIScroll;

    UIGrid m_UIGrid;

    scroll_item_upgrade[] m_UIItem;

   Vector3 m_TempVec;

    UISprite[] m_UIGage;

    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

    UILabel m_UISettingLevelStep;
    /// <summary>
    /// Hides all fourteen gauge sprites, then shows the first nCount, so nCount must lie in 0..14;
    /// with 0 every segment stays hidden.
    /// </summary>
    public void RefreshAccesory(int nCount)
    {
        for (int i = 0; i < m_UIGage.Length; i++) m_UIGage[i].gameObject.SetActive(false);
        for (int i = 0; i < nCount; i++) m_UIGage[i].gameObject.SetActive(true);
    }

    public void RefreshScroll()
    {
        // Only rows 0 to 3 are refreshed; later rows keep what their last Init or Refresh set.
        for(int i=0;i<m_UIItem.Length;i++) {if(i<4) m_UIItem[i].Refresh();}
    }
    public void Load()
    {
        for(int i=0;i<m_UIItem.Length;i++)
        {
            m_UIItem[i].Init(i);
        }
    }

    /// <summary>
    /// ResetPosition runs first so the offset is measured from the scroll's start rather than from
    /// wherever it was left.
    /// </summary>
    public void Tutorial_SetScroll(int nPosy)
    {
        m_TempVec.Set(0, nPosy, 0);
        m_UIScroll.ResetPosition();
        m_UIScroll.MoveRelative(m_TempVec);
    }

    public void OnClick_OnClick_LevelStepUP()
    {
        // Starting from 1, each press gives 10, 100 and so on, and the guard stops growth once the
        // step reaches 100000000000.
        if (DEF.gEmbleUPStep < 100000000000)
        {
            DEF.gEmbleUPStep *= 10;
            RefreshLevelStep();
        }
    }
    public void OnClick_OnClick_LevelStepDown()
    {
        // The guard stops at values below 10, so a step of 1 is the floor when the step is a power
        // of ten.
        if (DEF.gEmbleUPStep >= 10)
        {
            DEF.gEmbleUPStep /= 10;
            RefreshLevelStep();
        }
    }
    public void RefreshLevelStep()
    {
        
        // Clears and reuses the builder, giving text such as "+ LV.100" for a step of 100.
        m_TempStr.Remove(0, m_TempStr.Length);    m_TempStr.Append("+ LV.");    m_TempStr.Append(DEF.gEmbleUPStep.ToString());
        m_UISettingLevelStep.text= m_TempStr.ToString();
    }
  
    public void Init()
    {
        gameObject.SetActive(true);

        m_UIScroll = transform.Find("Scroll View").GetComponent<UIScrollView>();
        
        m_UIGrid = m_UIScroll.transform.Find("Grid").GetComponent<UIGrid>();

        m_UIItem= new scroll_item_upgrade[DEF.gHeroUpgrade.Length];
        scroll_item_upgrade Source = m_UIGrid.transform.Find("item").GetComponent<scroll_item_upgrade>();
        for (int i = 0; i < m_UIItem.Length; i++)
        {
            // Each clone goes under the template's parent with scale set to 1 explicitly, because
            // assigning transform.parent keeps world scale and can leave a non-unit local scale.
            m_UIItem[i] = (scroll_item_upgrade)Instantiate(Source, Source.transform.position, Quaternion.identity);
            m_UIItem[i].transform.parent = Source.transform.parent;
            m_UIItem[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIItem[i].gameObject.SetActive(true);
            m_UIItem[i].Init(i);
        }
        // The template is hidden after cloning so only the real rows show in the grid.
        Source.gameObject.SetActive(false);

        m_UIGage = new UISprite[14];
        UISprite g = m_UIScroll.transform.Find("accesory").Find("gage").Find("gage").GetComponent<UISprite>();
        for (int i = 0; i < m_UIGage.Length; i++)
        {
            m_UIGage[i] = (UISprite)Instantiate(g, g.transform.position, Quaternion.identity);
            m_UIGage[i].transform.parent = g.transform.parent;
            m_UIGage[i].transform.localScale = new Vector3(1, 1, 1);
            m_UIGage[i].gameObject.SetActive(true);
            // Segments sit 8.1 units apart from x = -52, so segment 13 lands at -52 + 13 * 8.1 =
            // 53.3.
            m_TempVec.Set(-52+i*8.1f, 0, 0);  m_UIGage[i].transform.localPosition= m_TempVec;
        }
        g.gameObject.SetActive(false);

        m_UISettingLevelStep = m_UIScroll.transform.Find("setting").Find("title").GetComponent<UILabel>();
    }

   

}

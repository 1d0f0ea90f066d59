/*
 * Runs a bonus box popup whose level comes from DEF.gIAPPointBoxOpen. Init has to run first, since
 * it stores the owning page_shop and finds every child widget. Open shows the box with its level
 * label and fills in the reward count ahead of time. OnClick_BoxOpen swaps the box for the result
 * panel. OnClick_GetBonus then passes the reward to DEF.UseRuby, takes gauge points off, advances
 * the level, saves and asks page_shop to refresh. BonusCount and BonusMaxGage are static tables
 * keyed by level.
 */
using UnityEngine;
using System.Text;

public class pop_shop_bonus : MonoBehaviour 
{
    private motion_pop 	m_Box;
    private UILabel 	m_UIBoxLevel;
    
    private motion_pop  m_Result;
    private UISprite    m_UIEffect;
    private UILabel     m_UICount;
    
    private page_shop   m_PageShop;

    private StringBuilder 	m_TempStr = new StringBuilder();
    private Vector3 		m_TempVec = new Vector3();
    public void Open()
    {
        gameObject.SetActive(true);
        
        m_Box.gameObject.SetActive(true);
        m_Box.Play();
        
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        // Levels 0 to 4 show as LV.1 to LV.5, and level 5 or higher shows LV.MAX. For example, a
        // level of 2 produces "LV.3".
        if (DEF.gIAPPointBoxOpen < 5)
        {
            m_TempStr.Append((DEF.gIAPPointBoxOpen + 1).ToString());
        }
        else
        {
            m_TempStr.Append("MAX");
        }
        m_UIBoxLevel.text = m_TempStr.ToString();
        
        m_Result.gameObject.SetActive(false);
        m_UICount.text = BonusCount(DEF.gIAPPointBoxOpen).ToString();

    }
    public void OnClick_BoxOpen()
    {
        m_Box.gameObject.SetActive(false);
        
        m_Result.gameObject.SetActive(true);
        m_Result.Play();
    }
    public void OnClick_GetBonus()
    {
        int count = BonusCount(DEF.gIAPPointBoxOpen);
        DEF.UseRuby(count);
        
        // The gauge cost is read for the current level before the level is incremented. At level 1
        // this takes 30 off gIAPPoint and moves to level 2, whereas incrementing first would
        // charge 50.
        DEF.gIAPPoint -= BonusMaxGage(DEF.gIAPPointBoxOpen);
        DEF.gIAPPointBoxOpen++;
        DEF.SAVE();

        m_PageShop.RefreshIAPGage();
        // BonusLevelUP runs only while the new level is at most 5, so a claim that moves from 5 to
        // 6 only refreshes the gauge.
        if (DEF.gIAPPointBoxOpen <= 5)
            m_PageShop.BonusLevelUP();

        gameObject.SetActive(false);
    }


	//------------------------------------------
    public void Init(page_shop nShop)
    {
        m_PageShop = nShop;
        
        m_Box = transform.Find("box").GetComponent<motion_pop>();
        m_UIBoxLevel = m_Box.transform.Find("level").GetComponent<UILabel>();
        
        m_Result = transform.Find("result").GetComponent<motion_pop>();
        m_UIEffect = m_Result.transform.Find("effect").GetComponent<UISprite>();
        m_UICount = m_Result.transform.Find("count").GetComponent<UILabel>();
    }
	//------------------------------------------
    // Rotate the effect sprite continuously.
    void FixedUpdate ()
    {
        // Adds one degree of z rotation to the effect sprite on every fixed step while the object
        // is active.
        m_TempVec = m_UIEffect.transform.eulerAngles;
        m_TempVec.z += 1.0f;
        m_UIEffect.transform.eulerAngles = m_TempVec;
    }
    
    public static int BonusCount(long nLevel)
    {
        // Levels 0 to 5 map to 10, 50, 100, 200, 300 and 500. Any other value, whether negative or
        // past 5, falls through to 500.
        if (nLevel == 0)
            return 10;
        else if (nLevel == 1)
            return 50;
        else if (nLevel == 2)
            return 100;
        else if (nLevel == 3)
            return 200;
        else if (nLevel == 4)
            return 300;
        else if (nLevel == 5)
            return 500;
        
        
        return 500;
    }
    
    public static int BonusMaxGage(long nLevel)
    {
        
        // Levels 0 to 5 map to 10, 30, 50, 80, 100 and 150. Any other value returns 150.
        if (nLevel == 0)
            return 10;
        else if (nLevel == 1)
            return 30;
        else if (nLevel == 2)
            return 50;
        else if (nLevel == 3)
            return 80;
        else if (nLevel == 4)
            return 100;
        else if (nLevel == 5)
            return 150;
        
        
        return 150;

    }
}

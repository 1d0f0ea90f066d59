/*
 * Shows a popup listing three relics, lets the player raise each relic's level with soul, and
 * keeps the rows in step with saved progress. Awake caches the row widgets and both sub-popups
 * once. Open shows the popup, and Refresh redraws every row from DEF.gRelic and DEF.gNewBestStage.
 * A row button stores the chosen relic and its price in m_Relic and m_Soul and shows the
 * confirmation popup. OnClick_Buy then reads those two fields, so a row must be picked before
 * buying. The back key closes the confirmation first, then the whole popup.
 */
using UnityEngine;
using System.Text;
using System;

public class pop_relics : MonoBehaviour
{
    /// <summary>
    /// Index of the relic picked by the last row button, 0 to 2, and read by OnClick_Buy.
    /// </summary>
    int m_Relic;
    /// <summary>
    /// Price shown in the confirmation popup for the picked relic, and compared with DEF.Soul when
    /// buying.
    /// </summary>
    int m_Soul;

	/// <summary>
	/// Reused buffer for building child names and level labels, and each use clears it first.
	/// </summary>
	StringBuilder m_TempStr = new StringBuilder();
    motion_pop m_POP;
    GameObject m_POPConfirm;             //구매확인팝업

    const int   LIST_COUNT  = 3;
	UILabel[]   m_UIText    = new UILabel[LIST_COUNT];
	UISprite[]  m_UILock    = new UISprite[LIST_COUNT];
	UILabel[]   m_UILevel   = new UILabel[LIST_COUNT];
	UISprite[]  m_UIBuy     = new UISprite[LIST_COUNT];
    UILabel[]   m_UIBuySoul = new UILabel[LIST_COUNT];

    UISprite    [] m_UIMax  = new UISprite[LIST_COUNT]; 

    pop         m_POPAlert; 

    /// <summary>
    /// Price of the next level is 5000 soul while the relic is at level 0 and 4000 at any other
    /// level.
    /// </summary>
    int getSoulCount(int nLevel)
    {
        if (nLevel == 0)
            return 5000;

        return 4000;
    }

    public void Open()
    {
        this.gameObject.SetActive(true);

        m_POP.Play();

        Refresh();
    }


    public void OnClick_Close()
    {
        this.gameObject.SetActive(false); 
    }


    public void OnClick_Relics2000()
    {
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();


        m_Relic = 0;
        // The price follows the current level, so relic 0 costs 5000 at level 0 and 4000 at level
        // 3.
        m_Soul  = getSoulCount(DEF.gRelic[m_Relic]);

        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();

    }


    public void OnClick_Relics3000()
    {
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();

        m_Relic = 1;
        m_Soul = getSoulCount(DEF.gRelic[m_Relic]);

        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }


    public void OnClick_Relics4000()
    {
        m_POPConfirm.gameObject.SetActive(true);
        m_POPConfirm.transform.Find("pop").GetComponent<motion_pop>().Play();

        m_Relic = 2;
        m_Soul = getSoulCount(DEF.gRelic[m_Relic]);

        m_POPConfirm.transform.Find("pop").Find("cash").GetComponent<UILabel>().text = m_Soul.ToString();
    }


    public void OnClick_Buy()
    {
        // With too little soul, the alert opens and the confirmation closes, and the level stays
        // unchanged.
        if (DEF.Soul < m_Soul)
        {
            m_POPAlert.Open("alert_less_soul");
            m_POPConfirm.gameObject.SetActive(false); 
        }
        else
        {
            //유물 레벨업
            DEF.UseSoul(-m_Soul);
            DEF.gRelic[m_Relic]++;

            // Both stores are saved right after the level changes, and then the confirmation
            // closes and the rows redraw to show the new level and price.
            DEF.SAVE();
            DEF.SAVE_DEVICE();

            OnClick_No();
            Refresh();
        }
    }


    public void OnClick_No()
    {
        m_POPConfirm.gameObject.SetActive(false);
    }


    void Awake()
    {
        m_POPAlert = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").gameObject.GetComponent<pop>();
        m_POP = this.transform.Find("pop").GetComponent<motion_pop>(); 
        m_POPConfirm = m_POP.transform.Find("pop_confirm").gameObject;


        for (int i = 0; i < LIST_COUNT; i++)
        {
            // Builds the names item_relic_1 to item_relic_3, which are the children under Grid for
            // the three rows.
            m_TempStr.Remove(0, m_TempStr.Length); 
            m_TempStr.Append("item_relic_"); 
            m_TempStr.Append((i + 1).ToString());

            m_UIText[i]     = m_POP.transform.Find("Grid").Find(m_TempStr.ToString()).Find("text").GetComponent<UILabel>();
            m_UILevel[i]    = m_POP.transform.Find("Grid").Find(m_TempStr.ToString()).Find("level").GetComponent<UILabel>();
            m_UILock[i]     = m_POP.transform.Find("Grid").Find(m_TempStr.ToString()).Find("lock").GetComponent<UISprite>();
            m_UIBuy[i]      = m_POP.transform.Find("Grid").Find(m_TempStr.ToString()).Find("button").GetComponent<UISprite>();
            m_UIBuySoul[i]  = m_UIBuy[i].transform.Find("text").GetComponent<UILabel>(); 
            m_UIMax[i]      = m_POP.transform.Find("Grid").Find(m_TempStr.ToString()).Find("button_max").GetComponent<UISprite>(); 
        }
  }

	
    void Refresh()
    {
        for (int i = 0; i < LIST_COUNT; i++)
        {
            int nLevel = DEF.gRelic[i];
            // Level 0 shows the same figure as level 1 in the description.
            nLevel = nLevel < 1 ? 1 : nLevel;

            // Fills [P1] with ten times the level and [P2] with 100 times the row number, so relic
            // 2 at level 4 gives 40 and 300.
            string strTemp = GLOBAL.RELIC_TEXT_INFO.Replace("[P1]", (nLevel * 10).ToString()); 
            m_UIText[i].text  = strTemp.Replace("[P2]", (100*(i+1)).ToString());


            // All four widgets are hidden first, so only the branch below decides what shows.
            m_UILevel[i].gameObject.SetActive(false); 
            m_UILock[i].gameObject.SetActive(false);
            m_UIMax[i].gameObject.SetActive(false);
            m_UIBuy[i].gameObject.SetActive(false);

            // Rows 0, 1 and 2 unlock once the best stage reaches 2000, 3000 and 4000.
            if (DEF.gNewBestStage < (2000 + i*1000))
            {
                m_UILock[i].gameObject.SetActive(true);
            }
            else
            {
                // At level 10 or more, the buy button stays hidden and the label reads LV.MAX.
                if (DEF.gRelic[i] >= 10)
                {
                    m_UIMax[i].gameObject.SetActive(true); 
                    m_UILevel[i].gameObject.SetActive(true);
                    m_UILevel[i].text = "LV.MAX"; 
                }
                else
                {
                    m_UIBuy[i].gameObject.SetActive(true);

                    if (DEF.gRelic[i] > 0)
                    {
                        m_UILevel[i].gameObject.SetActive(true);
                        m_TempStr.Remove(0, m_TempStr.Length);
                        m_TempStr.Append("LV."); 
                        m_TempStr.Append(DEF.gRelic[i].ToString());
                        m_UILevel[i].text = m_TempStr.ToString(); 
                    }
                    else
                    {
                        //레벨 0 일 때는 LV.1 이 아니라 READY 라고 한다 
                        m_UILevel[i].gameObject.SetActive(true);
                        m_UILevel[i].text = GLOBAL.RELICE_READY; 
                    }

                    // Price label for the next level, taken from the current level.
                    m_UIBuySoul[i].text = getSoulCount(DEF.gRelic[i]).ToString();
                }
            }
        }
    }
	
    void FixedUpdate () {

        #region BACK KEY
        if (DEF.gBACKKEY)
        {
            // Clearing the flag makes one press act only once, and an open confirmation closes
            // before the popup itself.
            DEF.gBACKKEY = false;

            if (m_POPConfirm.gameObject.activeSelf)
            {
                OnClick_No(); 
            }
            else
            {
                OnClick_Close();
            }
        }
        #endregion 
    }
}

/*
 * Drives one costume row (shirt, pants or socks) in the guard page. Init caches shared popups and
 * the row's child widgets, builds the icon and name text, reads the price and calls ButtonRefresh.
 * An unowned item (level below zero) shows its price, and buying it goes through pop_confirm.
 * OnClick_Buy only opens the dialog and sets m_WaitConfirm; Confirm, polled from Update every
 * frame, completes or drops the purchase once the dialog answers. An owned item's button equips it
 * instead, and Update also keeps the level/max count label current. Init must run before the first
 * Update, because UpdateCountInfo uses m_UICount, which only Init assigns.
 */
using UnityEngine;
using System.Text;

public class scroll_item_armor_else : MonoBehaviour {

    /// <summary>
    /// Costume category of this row; together with m_Index it is the key passed to every
    /// DEF_COSTUME call.
    /// </summary>
    private DEF_COSTUME.SORT m_Sort;
    private int m_Index;
    /// <summary>
    /// Price from DEF_COSTUME.getOpenCash. Values under 100000 are soul; values of 100000 and above
    /// are rubies with 100000 added, so 100250 means 250 rubies.
    /// </summary>
    private int m_Soul;
    /// <summary>
    /// Set when the confirm dialog is opened for a purchase and cleared when it returns OK or
    /// Cancel; while it is set, Confirm polls the dialog each frame.
    /// </summary>
    private bool m_WaitConfirm;
    
    private pop m_POP;
    private page_field m_PageField;
    private page_guard m_PageGuard;
    private pop_guard_info m_PopGuard;
    private pop_confirm m_POPConfirm;

    private UISprite m_UIIcon;
    private UILabel m_UINameLabel;
    private UILabel m_UITextLabel;
    private UILabel m_UICount;
    private UISprite m_UIButton;
    private UILabel m_UIButtonText;
    private UILabel m_UIButtonSoul;
    private UILabel m_UIButtonRuby;

    private pop_event_santa m_POPSanta;

    private StringBuilder m_TempStr = new StringBuilder();
    /// <summary>
    /// Frame counter for the nudge animation: 0 means idle, MoveEffect sets it to 1 and
    /// UpdateMoveEffect advances it.
    /// </summary>
    private int m_MoveEffect;
    private Vector3 m_TempVec;
    /// <summary>
    /// Level last written into the count label, so UpdateCountInfo rebuilds the text only when the
    /// level changes.
    /// </summary>
    private int m_ShowCount = -2;

    public void ButtonRefresh()
    {
        // A negative level means the item is not owned yet, so the button shows the price instead
        // of an equip state.
        int nLevel = DEF_COSTUME.LevelElse(m_Sort , m_Index);

        if (nLevel < 0)
        {
            m_UIButton.spriteName = "button2_on";
            
            m_UIIcon.color = UG.COLOR(150,150,150);
            m_UIButton.alpha = 1f;
            m_UIButtonText.gameObject.SetActive(false);
            // Same price split as m_Soul: below 100000 the soul label shows the raw value,
            // otherwise the ruby label shows the value minus 100000.
            if (m_Soul < 100000)
            {
                m_UIButtonSoul.gameObject.SetActive(true);
                m_UIButtonRuby.gameObject.SetActive(false);
                m_UIButtonSoul.text = "" + m_Soul;
            }
            else
            {
                m_UIButtonSoul.gameObject.SetActive(false);
                m_UIButtonRuby.gameObject.SetActive(true);
                m_UIButtonRuby.text = "" + (m_Soul - 100000);
            }
        }
        else
        {
            m_UIButton.spriteName = "button1_off";
            m_UIIcon.color = UG.COLOR(255, 255, 255);
            m_UIButtonText.gameObject.SetActive(true);
            m_UIButtonSoul.gameObject.SetActive(false);
            m_UIButtonRuby.gameObject.SetActive(false);

            // An owned item that is the current focus of its category gets a dimmed button reading
            // COSTUME_SET; any other owned item shows COSTUME_OFF at full alpha.
            if(DEF_COSTUME.getFocus(m_Sort) == m_Index)
            {
                m_UIButton.color = UG.COLOR(255, 255, 255);
                m_UIButton.alpha = 0.2f;
                m_UIButtonText.text = GLOBAL.COSTUME_SET;
            }
            else
            {
                m_UIButton.color = UG.COLOR(200, 200, 200);
                m_UIButton.alpha = 1f;
                m_UIButtonText.text = GLOBAL.COSTUME_OFF;
            }
                
        }
    }

    public void OnClick_Buy()
    {
        int nLevel = DEF_COSTUME.LevelElse(m_Sort, m_Index);

        // Unowned: nothing is bought here; the purchase completes in Confirm once the player
        // accepts the dialog.
        if (nLevel < 0)
        {
            if (m_Soul < 100000)
            {
                m_POPConfirm.Open(m_Soul, pop_confirm.ICON.SOUL);
            }
            else
            {
                m_POPConfirm.Open(m_Soul - 100000, pop_confirm.ICON.RUBY);
            }
            
            m_POPConfirm.setTitle(GLOBAL.CONFIRM_TITLE_1);

            m_WaitConfirm = true;
        }
        else
        {
            // Owned: equip it, then refresh the category's buttons so the previous focus loses its
            // highlight, and recompute balancing values.
            DEF_COSTUME.setFocus(m_Sort, m_Index);
            m_PageGuard.ButtonRefresh(m_Sort);
            DEF_Balancing.AllDataRefresh();
        }

    }

	// Use this for initialization
	public void Init (DEF_COSTUME.SORT nSort , int nIndex) 
    {
        m_Sort = nSort;
        m_Index = nIndex;
        
        // Shared objects are looked up by hierarchy path on every Init; a missing node makes this
        // line throw.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
        m_PopGuard = m_PageGuard.transform.Find("pop_guard_info").GetComponent<pop_guard_info>();
        m_POPConfirm = m_PageGuard.transform.Find("pop_confirm").GetComponent<pop_confirm>();
        m_POPSanta = m_PageGuard.transform.Find("pop_event_santa").GetComponent<pop_event_santa>();

        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_UINameLabel = transform.Find("name_show").GetComponent<UILabel>();
        m_UITextLabel = transform.Find("text_show").GetComponent<UILabel>();
        m_UICount = transform.Find("count").GetComponent<UILabel>();
        
        m_UIButton = transform.Find("button").GetComponent<UISprite>();
        m_UIButtonText = m_UIButton.transform.Find("text").GetComponent<UILabel>();
        m_UIButtonSoul = m_UIButton.transform.Find("cash").GetComponent<UILabel>();
        m_UIButtonRuby = m_UIButton.transform.Find("ruby").GetComponent<UILabel>();
        
        // Icon sprite is a category prefix plus the one-based index, e.g. PANTS at index 2 gives
        // icon_pants_3.
        m_TempStr.Remove(0,m_TempStr.Length);
        
        if(nSort == DEF_COSTUME.SORT.SHIRT)
        {
            m_TempStr.Append("icon_shirt_");
        }
        else if (nSort == DEF_COSTUME.SORT.PANTS)
        {
            m_TempStr.Append("icon_pants_");
        }
        else if (nSort == DEF_COSTUME.SORT.SOCK)
        {
            m_TempStr.Append("icon_socks_");
        }

        m_TempStr.Append((m_Index + 1));
        m_UIIcon.spriteName = "" + m_TempStr;

        m_Soul = DEF_COSTUME.getOpenCash(m_Sort, m_Index);
        
        m_TempStr.Remove(0, m_TempStr.Length);
        // Name in yellow, then a newline and the description in a second colour, using NGUI colour
        // tags.
        m_TempStr.Append("[ffdd00]");
        if( m_Sort == DEF_COSTUME.SORT.SHIRT)
        {
            m_TempStr.Append(GLOBAL.GetShirtsName(m_Index));
            m_TempStr.Append("[F3D39DFF]\n");
            m_TempStr.Append(GLOBAL.SHIRT_TEXT[m_Index]);
        }
        else if (m_Sort == DEF_COSTUME.SORT.PANTS)
        {
            m_TempStr.Append(GLOBAL.GetPantsName(m_Index));
            m_TempStr.Append("[F3D39DFF]\n");
            m_TempStr.Append(GLOBAL.PANT_TEXT[m_Index]);
        }
        else if (m_Sort == DEF_COSTUME.SORT.SOCK)
        {
            m_TempStr.Append(GLOBAL.GetSocksName(m_Index));
            m_TempStr.Append("[F3D39DFF]\n");
            m_TempStr.Append(GLOBAL.SOCK_TEXT[m_Index]);
        }
        m_UINameLabel.text = "" +m_TempStr;

        // Button state depends on m_Soul, so this call has to come after the price is read.
        ButtonRefresh();
	}
	
	// Update is called once per frame
	void Update () 
    {
        Confirm();
        UpdateCountInfo();
	}

    public void MoveEffect()
    {
        // Starts the nudge; UpdateMoveEffect plays it over its next six calls.
        m_MoveEffect = 1;
    }

    void UpdateMoveEffect()
    {
        if (m_MoveEffect > 0)
        {
            m_MoveEffect ++;

            int nMove = 0;
            // Each call sets the row's local x (an absolute value, not an offset) to 5, 4, 3, 2, 1
            // and finally 0, at which point the counter returns to idle.
            if( m_MoveEffect == 2)
            {
                nMove = 5;
            }
            else if( m_MoveEffect == 3)
            {
                nMove = 4;
            }
            else if( m_MoveEffect == 4)
            {
                nMove = 3;
            }
            else if( m_MoveEffect == 5)
            {
                nMove = 2;
            }
            else if( m_MoveEffect == 6)
            {
                nMove = 1;
            }
            else if (m_MoveEffect == 7)
            {
                nMove = 0;
                m_MoveEffect = 0;
            }
            m_TempVec = transform.localPosition;
            m_TempVec.x = nMove;
            transform.localPosition = m_TempVec;
        }
    }

    public void OpenSantaEvent()
    {
        m_POPSanta.Open(m_Sort);
    }

    void Confirm()
    {
        if (m_WaitConfirm)
        {
            // On OK the item is paid for through UseItem, then bought, equipped and saved before
            // the page buttons refresh.
            if(m_POPConfirm.IsOK())
            {
                m_WaitConfirm = false;
                m_POPConfirm.UseItem();

                 DEF.DEBUG(" m_Sort : " + m_Sort + " m_Index : " + m_Index);

                DEF_COSTUME.BuyElse(m_Sort, m_Index);
                

                 DEF_COSTUME.setFocus(m_Sort, m_Index);
                  DEF.DEBUG(" DEF.gCostumeShirt[4] : " + DEF.gCostumeShirt[m_Index]);
                  DEF.SAVE();
                    
                m_PageGuard.ButtonRefresh(m_Sort);
                DEF.DEBUG(" DEF.gCostumeShirt[4] : " + DEF.gCostumeShirt[m_Index]);

                // 산타 이벤트
                if (m_Index == 20)
                {
                    DEF.DEBUG("Bonus 100 Ruby");
                    OpenSantaEvent();
                }
                

                // Analytics key is a prefix plus the zero-based index, e.g. pants at index 3 logs
                // cash_costume_pants_3; any sort other than shirt or pants takes the sock prefix.
                m_TempStr.Remove(0, m_TempStr.Length);
                if (m_Sort == DEF_COSTUME.SORT.SHIRT)
                {
                    m_TempStr.Append("cash_costume_shirt_");
                }
                else if (m_Sort == DEF_COSTUME.SORT.PANTS)
                {
                    m_TempStr.Append("cash_costume_pants_");
                }
                else
                {
                    m_TempStr.Append("cash_costume_sock_");
                }
                
                m_TempStr.Append(m_Index);
                
                MyIgaw.Log_Retention(m_TempStr.ToString());
            }
            else if (m_POPConfirm.IsCancel())
            {
                // Cancel only stops polling; nothing is bought or saved.
                m_WaitConfirm = false;
            }
        }
    }

    void UpdateCountInfo()
    {   // 만렙 카운트 
        // With no positive max count the label is hidden; otherwise it reads level/max, with an
        // unowned (negative) level shown as 0, e.g. level -1 and max 5 gives 0/5.
        int nCheckCount = DEF_COSTUME.getMaxCheckCount(m_Sort, m_Index);
        if (nCheckCount > 0)
        {
            if (!m_UICount.gameObject.activeSelf)
            {
                m_UICount.gameObject.SetActive(true);
            }
            if (m_ShowCount != DEF_COSTUME.LevelElse(m_Sort, m_Index))
            {
                m_ShowCount = DEF_COSTUME.LevelElse(m_Sort, m_Index);
                m_TempStr.Remove(0, m_TempStr.Length);
                if (m_ShowCount < 0)
                {
                    m_TempStr.Append("0");
                }
                else
                {
                    m_TempStr.Append("" + m_ShowCount);
                }
                
                m_TempStr.Append("/");
                m_TempStr.Append(nCheckCount);
                m_UICount.text = "" + m_TempStr;
            }
        }
        else if (m_UICount.gameObject.activeSelf)
        {
            m_UICount.gameObject.SetActive(false);
        }
    }
}

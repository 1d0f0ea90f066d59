/*
 * Drives one manager-weapon row in the guard page. Init caches shared popups and child widgets and
 * sets the icon. Load then writes the name text and calls Refresh, which reads this weapon's costs
 * and lays out the cost row before calling ButtonRefresh. OnClick_Button either starts a purchase
 * through pop_confirm_manager_weapon, using the costs Refresh stored, or makes an owned weapon the
 * focused manager. Ownership is read from DEF.gManagerWeapon and focus from DEF.gFocusManager, so
 * the row shows changes only after Refresh or ButtonRefresh runs again.
 */
using UnityEngine;
using System.Text;

public class scroll_item_armor_manager : MonoBehaviour {

    private pop m_POP;
    private page_field m_PageField;
    private page_guard m_PageGuard;
    private pop_confirm_manager_weapon m_POPConfirm;

    private UISprite m_UIIcon;
    private UILabel m_UIName;
    private UILabel m_UINeed;
    private UILabel m_UINeedSoul;
    private UILabel m_UINeedRuby;
    private UILabel m_UINeedKnightSoul;
    private UISprite m_UIButton;
    private UILabel m_UIButtonSetIng;
    private UILabel m_UIButtonSetWait;
    private UILabel m_UIButtonMake;

    private StringBuilder m_TempStr = new StringBuilder();
    private int m_Index;
    private Vector3 m_TempVec;

    /// <summary>
    /// Costs cached by Refresh for OnClick_Button, so a purchase click relies on Refresh having run
    /// first.
    /// </summary>
    private int m_NeedSoul;
    private int m_NeedRuby;
    private int m_NeedKnight;

    public void OnClick_Button()
    {
        // Zero in gManagerWeapon means not owned. Costs are checked in the order soul, ruby,
        // knight soul; the first shortage shows its alert and stops, and the confirm dialog opens
        // only when all three suffice.
        if (DEF.gManagerWeapon[m_Index] == 0)
        {
            if (DEF.Soul < m_NeedSoul)
            {
                m_POP.Open("alert_less_soul");
                return;
            }

            if (DEF.Ruby < m_NeedRuby)
            {
                m_POP.Open("alert_less_ruby");
                return;
            }

            if (DEF.KnightSoul < m_NeedKnight)
            {
                m_POP.Open("alert_less_knightsoul");
                return;
            }

            m_POPConfirm.Open(m_NeedSoul, m_NeedRuby, m_NeedKnight, m_Index);
        }
        else
        {
            // Owned and not already focused: switch the focus, then refresh the manager buttons,
            // the field's manager and the balancing values. Clicking the weapon that is already
            // focused does nothing.
            if(DEF.gFocusManager != m_Index)
            {
                DEF.gFocusManager = m_Index;
                m_PageGuard.ButtonRefresh(DEF_COSTUME.SORT.MANAGER);
                m_PageField.RefreshManager();
                DEF_Balancing.AllDataRefresh();
            }
        }
    }

    public void Refresh()
    {
        if (DEF.gManagerWeapon[m_Index] == 0)
        {   // 아직 먹지 않은 상대 

            m_UINeed.gameObject.SetActive(true);
            
            // The name label sits higher (y 16) while the cost row is shown and at y 0 when it is
            // hidden.
            m_TempVec.Set(-44f, 16f, 0f);
            m_UIName.transform.localPosition = m_TempVec;
            
            m_NeedSoul = DEF_COSTUME.getManagerWeaponSoul(m_Index);
            m_NeedRuby = DEF_COSTUME.getManagerWeaponRuby(m_Index);
            
            m_UINeedSoul.text = "" + m_NeedSoul;

            // A ruby value over 100000 stands for a knight soul cost instead: 100030 becomes 30
            // knight souls and no rubies, and only the knight label is shown.
            if (m_NeedRuby > 100000)
            {
                m_NeedKnight = m_NeedRuby - 100000;
                m_NeedRuby = 0;
                
                m_UINeedRuby.gameObject.SetActive(false);
                m_UINeedKnightSoul.gameObject.SetActive(true);
                m_UINeedKnightSoul.text = "" + m_NeedKnight;
            }
            else
            {
                m_UINeedRuby.gameObject.SetActive(true);
                m_UINeedKnightSoul.gameObject.SetActive(false);                
                m_UINeedRuby.text = "" + m_NeedRuby;
            }

        }
        else
        {
            m_UINeed.gameObject.SetActive(false);
            m_TempVec.Set(-44f, 0f, 0f);
            m_UIName.transform.localPosition = m_TempVec;
        }

        ButtonRefresh();

    }

    /// <summary>
    /// Requires Init. Writes the yellow name and the description in a second colour, then refreshes
    /// the costs and the button.
    /// </summary>
    public void Load()
    {
        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("[ffdd00]");
        m_TempStr.Append(GLOBAL.MANAGER_WEAPON_NAME[m_Index]);
        m_TempStr.Append("[F3D39DFF]\n");
        m_TempStr.Append(GLOBAL.MANAGER_WEAPON_TEXT[m_Index]);
        m_UIName.text = "" + m_TempStr;

        Refresh();
    }

    public void ButtonRefresh()
    {
        // All three labels are hidden first so exactly one is shown: set_ing with a dimmed button
        // for the focused weapon, make with the button2_on sprite for an unowned one, and set_wait
        // otherwise.
        m_UIButtonSetIng.gameObject.SetActive(false);
        m_UIButtonSetWait.gameObject.SetActive(false);
        m_UIButtonMake.gameObject.SetActive(false);
        m_UIButton.spriteName = "button1_off";
        if (DEF.gFocusManager == m_Index)
        {
            m_UIButton.alpha = 0.2f;
            m_UIButtonSetIng.gameObject.SetActive(true);
        }
        else
        {
            m_UIButton.alpha = 1f;

            if (DEF.gManagerWeapon[m_Index] == 0)
            {
                m_UIButtonMake.gameObject.SetActive(true);
                m_UIButton.spriteName = "button2_on";
            }
            else
            {
                m_UIButtonSetWait.gameObject.SetActive(true);
            }
        }
    }

	// Use this for initialization
	public void Init (int nIndex) {
		
        m_Index = nIndex;

        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
        m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_POPConfirm = m_PageGuard.transform.Find("pop_confirm_manager_weapon").GetComponent<pop_confirm_manager_weapon>();
        m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
        m_TempStr.Remove(0, m_TempStr.Length);
        // Icon sprite uses the one-based index, e.g. index 0 gives manager_wand_1.
        m_TempStr.Append("manager_wand_");
        m_TempStr.Append(m_Index + 1);
        m_UIIcon.spriteName = "" + m_TempStr;

        m_UIName = transform.Find("name").GetComponent<UILabel>();
        m_UINeed = transform.Find("need").GetComponent<UILabel>();
        m_UINeedSoul = m_UINeed.transform.Find("soul").GetComponent<UILabel>();
        m_UINeedRuby = m_UINeed.transform.Find("ruby").GetComponent<UILabel>();
        m_UINeedKnightSoul = m_UINeed.transform.Find("knight").GetComponent<UILabel>();
        m_UIButton = transform.Find("button").GetComponent<UISprite>();
        m_UIButtonSetIng = m_UIButton.transform.Find("set_ing").GetComponent<UILabel>();
        m_UIButtonSetWait = m_UIButton.transform.Find("set_wait").GetComponent<UILabel>();
        m_UIButtonMake = m_UIButton.transform.Find("make").GetComponent<UILabel>();
	}
}

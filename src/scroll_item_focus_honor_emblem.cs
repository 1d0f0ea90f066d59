/*
 * Shows one honor emblem slot in pop_nacklace. Init binds the slot index, which doubles as the
 * HONOR_EMBLE value. Refresh sets the icon, clicks report the index to the popup, and SetFocus
 * shows the focus marker only on the matching slot.
 */
using UnityEngine;


public class scroll_item_focus_honor_emblem : MonoBehaviour {


    private int m_Index;
    private DEF_Balancing_Emble.HONOR_EMBLE m_Nacklace;
    private pop_nacklace m_POPNacklace;

    private UISprite m_UIIcon;
    private UISprite m_UIFocus;

    public void Refresh()
    {
        // Icon uses the first entry EmbleNacklace returns for this emblem; Init must run first.
        m_UIIcon.spriteName = DEF_Balancing_Emble.getSpriteEmble(m_Nacklace, DEF_Balancing_Emble.EmbleNacklace(m_Nacklace)[0]);
    }

    public void OnClick()
    {
        m_POPNacklace.SetFocus(m_Index);
    }

    public void SetFocus(int nIndex)
    {
        if(nIndex == m_Index)
        {
            m_UIFocus.gameObject.SetActive(true);

        }
        else
        {
            m_UIFocus.gameObject.SetActive(false);
        }

    }

    public void Init(int nIndex, pop_nacklace nPOPNacklace)
    {
        m_Index = nIndex;
        m_Nacklace = (DEF_Balancing_Emble.HONOR_EMBLE)m_Index;
        m_POPNacklace = nPOPNacklace;

        m_UIIcon = transform.GetComponent<UISprite>();
        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();
		
	}

}

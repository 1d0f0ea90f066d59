/*
 * Fills a soul-weapon option panel. Awake caches the "empty" label and five option labels
 * ("option1" to "option5") with their "value" children. Refresh shows the empty label for grade 0,
 * or else one row for each positive option. Rows are packed from the top, so a row's position need
 * not match its option index.
 */
using UnityEngine;

public class info_soul_option : MonoBehaviour {

    struct_soulmode_weapon m_Weapon;

    UILabel m_UIOptionEmpty;

    UILabel[] m_UIOption;
    UILabel[] m_UIOptionValue;

    System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();
    public void Refresh(struct_soulmode_weapon nWeapon)
    {
        m_Weapon = nWeapon;
        // Everything is hidden first; the value labels are children of the option labels, so they
        // are hidden along with them.
        m_UIOptionEmpty.gameObject.SetActive(false);
        for (int i = 0; i < m_UIOption.Length; i++) m_UIOption[i].gameObject.SetActive(false);

        if(m_Weapon.Grade == 0)
        {
            m_UIOptionEmpty.gameObject.SetActive(true);
        }else
        {
            int o = 0;
            // Example: if only options 1 and 4 are positive, row 0 gets WORD_SOUL_TITLE_DEF and
            // row 1 gets WORD_SOUL_TITLE_CRT_RATE.
            for(int i=0;i< 6;i++) 
            {
                int v = m_Weapon.GetOption(i);
                if (v > 0)
                { 
                    m_UIOption[o].gameObject.SetActive(true);
                    m_UIOption[o].text = GetText(i);
                    m_TempStr.Remove(0, m_TempStr.Length);
                    m_TempStr.Append("+");
                    m_TempStr.Append(v.ToString());
                    m_TempStr.Append("%");
                    // A value of 12 is shown as "+12%".
                    m_UIOptionValue[o].text = m_TempStr.ToString();

                    o++;
                }
            }
            
        }

    }
    void Awake()
    {
        m_UIOptionEmpty = transform.Find("empty").GetComponent<UILabel>();
        m_UIOption = new UILabel[5];
        m_UIOptionValue = new UILabel[5];
        for (int i = 0; i < 5; i++)
        {
            m_TempStr.Remove(0, m_TempStr.Length); m_TempStr.Append("option"); m_TempStr.Append((i + 1).ToString());
            m_UIOption[i] = transform.Find(m_TempStr.ToString()).GetComponent<UILabel>();
            m_UIOptionValue[i] = m_UIOption[i].transform.Find("value").GetComponent<UILabel>();
        }
    }

    string GetText(int nOption)
    {
        if (nOption == 0) return GLOBAL.WORD_SOUL_TITLE_ATT;
        if (nOption == 1) return GLOBAL.WORD_SOUL_TITLE_DEF;
        if (nOption == 2) return GLOBAL.WORD_SOUL_TITLE_HP;
        if (nOption == 3) return GLOBAL.WORD_SOUL_TITLE_CRT;
        if (nOption == 4) return GLOBAL.WORD_SOUL_TITLE_CRT_RATE;
        // Index 5, and any index not matched above, including negatives, falls through to
        // WORD_SOUL_TITLE_SPD.
        return GLOBAL.WORD_SOUL_TITLE_SPD;
    }
}

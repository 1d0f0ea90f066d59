/*
 * Rerolls the accessory in one list slot for 2000 soul, assigning a new id from 30 to 37, then
 * saves and hides itself. It tells the accessory-off popup to refresh and play its change effect.
 * Init must run first, since it finds the popups Open and Change use.
 */
using UnityEngine;

public class pop_accesory_change : MonoBehaviour {

    private pop m_POP;
    private motion_pop m_UIPOP;
    private pop_accesory_off m_POPAccesoryOff;
    private int m_ListIndex;

    public pop_accesory_change()
    {
        
    }

    public void Open(int nListIndex)
    {
        m_ListIndex = nListIndex;
        this.gameObject.SetActive(true);
        m_UIPOP.Play();
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void Change()
    {
        if (DEF.Soul < 2000)
        {
            m_POP.Open("alert_less_soul");
            return;
        }

        DEF.UseSoul(-2000);

        // Random.Range(0, 1000) is 0 to 999, so % 8 gives 0 to 7 and ids 30 to 37.
        int nGet = 30 + (Random.Range(0, 1000) % 8);
        // A roll matching the current id steps forward with wraparound, e.g. 37 becomes 30, so the
        // slot always changes.
        if (nGet == DEF.AccesoryList(m_ListIndex))
        {
            nGet++;
            if (nGet > 37)
            {
                nGet = 30;
            }
        }

        DEF.AccesoryListChange(m_ListIndex, nGet);
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        this.gameObject.SetActive(false);

        m_POPAccesoryOff.Refresh();
        m_POPAccesoryOff.StartChangeEffect();
    }

    public void Init()
    {
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_POPAccesoryOff = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").Find("pop_accesory_off").GetComponent<pop_accesory_off>();
        m_UIPOP = this.transform.Find("pop").GetComponent<motion_pop>();
    }
}

/*
 * Sells dungeon tickets in packs of 10 or 100 for cash, shown as a popup. Each buy checks cash,
 * adds tickets, takes cash through UseCash, saves, refreshes the dungeon popup's ticket button,
 * logs an analytics event and closes. If cash is too low it opens the shared alert popup instead.
 */
using UnityEngine;

public class pop_buy_ticket : MonoBehaviour
{
    pop m_POP;
    motion_pop m_UIMotionPOP;
    public pop_select_dungeon m_POPDungeon;

    public pop_buy_ticket()
    {
    }

    // Use this for initialization
    void Awake()
    {
        // Finds the shared popup by a fixed scene path, and the low-cash alert needs this lookup
        // to have succeeded.
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        m_UIMotionPOP = transform.GetComponent<motion_pop>();
    }

    public void Open()
    {
        gameObject.SetActive(true);
        m_UIMotionPOP.Play();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnClick_Buy_10()
    {
        if (DEF.Cash >= 500)
        {
            DEF.gDungeonTicket += 10;
            DEF.UseCash(-500);
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            // Runs after saving, so the button shows the stored ticket count.
            m_POPDungeon.RefreshTicketButton();

            GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Dungeon", "TicketBuy", "", 0);

            Close();
        }
        else
        {
            m_POP.Open("alert_less_cash");
        }
    }

    public void OnClick_Buy_100()
    {
        if (DEF.Cash >= 5000)
        {
            DEF.gDungeonTicket += 100;
            DEF.UseCash(-5000);
            DEF.SAVE();
            DEF.SAVE_DEVICE();
            m_POPDungeon.RefreshTicketButton();

            GameObject.Find("MyGoogleAnalytics").GetComponent<MyGoogleAnalytics>().Event("Dungeon", "TicketBuy", "", 0);

            Close();
        }
        else
        {
            m_POP.Open("alert_less_cash");
        }
    }
}

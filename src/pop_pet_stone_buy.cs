/*
 * Runs the pet stone shop popup with two purchase slots, a paid or free reroll of their contents,
 * and a confirmation popup for buying. Init must run first, because it looks up every child widget
 * and binds the two slot items to this controller. RefreshCheck is meant to be polled: it shows
 * the countdown to the next free reroll, rerolls when none is pending, and lets the back key close
 * whichever sub-popup is open. Slot contents, currencies, owned stone counts and the reroll
 * deadline all live in shared DEF state, which the code saves after each change.
 */
using UnityEngine;

public class pop_pet_stone_buy : MonoBehaviour 
{
    private pop m_POP;
    private motion_pop m_POPRefresh;
    private motion_pop m_POPBuy;
    private UILabel m_POPBuyCash;
    private UILabel m_POPBuySoul;
    private UILabel m_POPBuyRuby;
    private UILabel m_UITime;
    private UIGrid m_UIGrid;
    private UISprite m_UISearchCash;
    private UISprite m_UISearch;

    private scroll_item_pet_stone[] m_UIPet;

    private int m_Cash;
    private int m_Soul;
    private int m_Ruby;
    private int m_BuyList;
    private string m_ResetTime;
    /// <summary>
    /// Counts rerolls since the last Open, including free ones. Once it passes 3, the cash reroll
    /// skips its confirmation popup.
    /// </summary>
    private int m_RefreshCount;
    /// <summary>
    /// Twelve hours in seconds: 60 * 60 * 12 = 43200.
    /// </summary>
    public const int PET_STONE_REFRESH_TIME = 60 * 60 * 12;

    public void Open()
    {
        m_RefreshCount = 0;
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void OnClick_Refresh_Button()
    {
        DEF.DEBUG("--------- OnClick_Refresh_Button ---------");

        Refresh();
    }

    public void OnClick_Refresh_Cash_Button()
    {
        // Counts 0 to 3 show the confirmation popup first. For example, after four rerolls in one
        // session, the next paid reroll charges at once.
        if (m_RefreshCount > 3)
            OnClick_Refresh_Cash_Button_FromPOP();
        else
            m_POPRefresh.Play();
    }

    public void OnClick_Refresh_Cash_Button_FromPOP()
    {
        // A reroll costs 300 cash, passed to UseCash as a negative amount. With too little cash,
        // no reroll happens and the alert opens instead.
        if (DEF.Cash >= 300)
        {
            m_UISearchCash.GetComponent<motion_button>().Play();
            DEF.UseCash(-300);
            Refresh();
        }
        else
            m_POP.Open("alert_less_cash");

        OnClick_CloseCashPOP();
    }

    public void OnClick_CloseCashPOP()
    {
        m_POPRefresh.OnClick_Close();
    }

    /// <summary>
    /// Stores the price and slot number for OnClick_Buy. Only the currencies with a price above
    /// zero are shown, so a cost of 0 means that currency is not charged.
    /// </summary>
    public void OpenBuyPOP(int nList, int nCash, int nSoul, int nRuby)
    {
        m_POPBuy.Play();
        m_Cash = nCash;
        m_Soul = nSoul;
        m_Ruby = nRuby;
        m_BuyList = nList;

        m_POPBuyCash.gameObject.SetActive(false);
        m_POPBuySoul.gameObject.SetActive(false);
        m_POPBuyRuby.gameObject.SetActive(false);
        if (m_Cash > 0)
        {
            m_POPBuyCash.gameObject.SetActive(true);
            m_POPBuyCash.text = m_Cash.ToString();
        }
        if (m_Soul > 0)
        {
            m_POPBuySoul.gameObject.SetActive(true);
            m_POPBuySoul.text = m_Soul.ToString();
        }
        if (m_Ruby > 0)
        {
            m_POPBuyRuby.gameObject.SetActive(true);
            m_POPBuyRuby.text = m_Ruby.ToString();
        }
    }

    public void OnClick_Buy()
    {
        m_POPBuy.OnClick_Close();

        // 구매 시도
        if (m_Cash > 0)
        {
            if (DEF.Cash < m_Cash)
            {
                m_POP.Open("alert_less_cash");
                return;
            }
        }

        if (m_Soul > 0)
        {
            if (DEF.Soul < m_Soul)
            {
                m_POP.Open("alert_less_soul");
                return;
            }
        }

        if (m_Ruby > 0)
        {
            if (DEF.Ruby < m_Ruby)
            {
                m_POP.Open("alert_less_ruby");
                return;
            }
        }

        if (m_Cash > 0)
            DEF.UseCash(-m_Cash);
        if (m_Soul > 0)
            DEF.UseSoul(-m_Soul);
        if (m_Ruby > 0)
            DEF.UseRuby(-m_Ruby);

        // 돌맹이 획득
        int nIndex = DEF_Balancing_Pet.getStoneListIndex(DEF.gPetBuyStoneSort[m_BuyList])* 5;
        nIndex += DEF.gPetBuyStoneIndex[m_BuyList];
        DEF.gPetStoneList[nIndex]++;
        // Setting both fields to -1 marks the slot as sold until the next reroll.
        DEF.gPetBuyStoneIndex[m_BuyList] = -1;
        DEF.gPetBuyStoneSort[m_BuyList] = -1;
        
        // 업데이트
        DEF.SAVE();
        DEF.SAVE_DEVICE();

        for (int i = 0; i < m_UIPet.Length; i++)
            m_UIPet[i].RefreshInfo();
    }

    public void OnClick_BuyCancel()
    {
        m_POPBuy.OnClick_Close();
    }

	public void Init()
    {
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
        // Exactly two slots exist, and each one is given its index so it can report back through
        // OpenBuyPOP.
        m_UIPet = new scroll_item_pet_stone[2];
        m_UIPet[0] = transform.Find("Grid").Find("stone_list_1").GetComponent<scroll_item_pet_stone>();
        m_UIPet[0].Init(0, this);
        m_UIPet[1] = transform.Find("Grid").Find("stone_list_2").GetComponent<scroll_item_pet_stone>();
        m_UIPet[1].Init(1, this);

        m_POPRefresh = transform.Find("pop_cash_reset").GetComponent<motion_pop>();
        m_POPBuy = transform.Find("pop_buy").GetComponent<motion_pop>();
        m_POPBuyCash = m_POPBuy.transform.Find("pop").Find("cash").GetComponent<UILabel>();
        m_POPBuySoul = m_POPBuy.transform.Find("pop").Find("soul").GetComponent<UILabel>();
        m_POPBuyRuby = m_POPBuy.transform.Find("pop").Find("ruby").GetComponent<UILabel>();
        m_UITime = transform.Find("time").GetComponent<UILabel>();
        m_UIGrid = transform.Find("Grid").GetComponent<UIGrid>();
        m_UISearchCash = transform.Find("button_cash").GetComponent<UISprite>();
        m_UISearch = transform.Find("button").GetComponent<UISprite>();
    }

    public void RefreshCheck()
    {
        if (DEF.gPetStoneRefreshTime > 0)
        {
            // The stored time counts ten million units per second, so the difference is scaled to
            // seconds. A null result from the formatter clears the deadline, which makes the next
            // call take the free reroll branch.
            m_ResetTime = DEF.GetIngTimeFormat((long)((DEF.gPetStoneRefreshTime - DEF.GetSystemTime()) * 0.0000001f));
            if (m_ResetTime == null)
                DEF.gPetStoneRefreshTime = 0;
            else
            {
                m_UITime.text = m_ResetTime;
                m_UISearchCash.gameObject.SetActive(true);
                m_UISearch.gameObject.SetActive(false);
            }
        }
        else
        {
            OnClick_Refresh_Button();
        }

        // The back key is consumed only while the main alert popup is closed, and it closes at
        // most one sub-popup per press.
        if (DEF.gBACKKEY && m_POP.gameObject.activeSelf == false)
        {
            if (m_POPRefresh.gameObject.activeSelf)
            {
                m_POPRefresh.OnClick_Close();
                DEF.gBACKKEY = false;
            }
            else if (m_POPBuy.gameObject.activeSelf)
            {
                m_POPBuy.OnClick_Close();
                DEF.gBACKKEY = false;
            }
        }
    }

    void Refresh()
    {
        m_RefreshCount++;
        long nSec = 1;
        nSec = PET_STONE_REFRESH_TIME;
        // Sets the next free reroll to now plus 43200 seconds in the same ten-million-per-second
        // units, then has each slot reroll and saves.
        DEF.gPetStoneRefreshTime = DEF.GetSystemTime() + nSec * 10000000;


        for (int i = 0; i < m_UIPet.Length; i++)
            m_UIPet[i].Refesh();
        DEF.SAVE();
        DEF.SAVE_DEVICE();
    }
}

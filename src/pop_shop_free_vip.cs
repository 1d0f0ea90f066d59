/*
 * Starts a daily-package purchase as soon as the popup opens, showing a network overlay until a
 * purchase result arrives. The chosen package lives in static `gSort`, so static `BuySuccess` can
 * grant the matching VIP flag without an instance. It sets static `m_Close`, and the next `Update`
 * of an active popup then hides the overlay and closes.
 */
using UnityEngine;

public class pop_shop_free_vip : MonoBehaviour 
{
	motion_pop m_UIPOP;

	GameObject m_UINetwork;
		
    static public int gSort = 0;
    static public bool m_Close = false;
    
	void Awake()
	{
		m_UIPOP = transform.Find("pop").GetComponent<motion_pop>();
		m_UINetwork = m_UIPOP.transform.Find("network").gameObject;
		
	}

	// Update is called once per frame
	void Update () 
	{
        if(m_Close)
        {
            m_Close = false;
            Click_CloseNetword();
            gameObject.SetActive(false);
        }
	}
	
	public void Open(int nSort)
	{		
        gSort = nSort;
        
		gameObject.SetActive(true);
		m_UIPOP.Play();
        m_Close = false;
        OnClick_Market();
	}
	
	
	public void Close()
	{		
		gameObject.SetActive(false);
	}
	
	public void OnClick_Market()
	{
	    // 0 buys cash and 1 buys soul, and any other value buys ruby.
	    if(gSort == 0)
		    MyIAP.GetInstance().BuyItem("package_daily_cash","IOS_EVERYDAY_CASH");
        else if(gSort == 1)
		     MyIAP.GetInstance().BuyItem("package_daily_cash","IOS_EVERYDAY_SOUL");
        else
		    MyIAP.GetInstance().BuyItem("package_daily_cash","IOS_EVERYDAY_RUBY");
		   
		m_UINetwork.gameObject.SetActive(true);
	}
	
	public void Click_CloseNetword()
	{
		m_UINetwork.gameObject.SetActive(false);
		Close();
	}

	static public void BuySuccess()
	{
	 	// Only sorts 0, 1 and 2 grant a flag and reset the matching timer, so other sorts save
	 	// without change.
	 	if(gSort == 0)
            DEF.gVIP = 1;
        else if(gSort == 1)
          DEF.gVIPSoul = 1;
        else if(gSort == 2)
            DEF.gVIPRuby = 1;

        if(gSort == 0)
            DEF.gCashVIPTime = 0;
        else if(gSort == 1)
            DEF.gSoulVIPTime = 0;
        else if(gSort == 2)
            DEF.gRubyVIPTime = 0;

        DEF.SAVE();
        DEF.SAVE_DEVICE();
        
        m_Close = true;
	}
	
}

using UnityEngine;
using System.Collections;
using System;
using System.Text;

public class page_shop : MonoBehaviour
{
    public static int   gADMOB_PlayCount = 10000;
    public static int   gADMOB_TapCount = 10000;
    public static int   gADMOB_Show = 10000;

	private bool tTest = false;
	private long m_CheckPurchaseMoney = 0;
    private int     m_TapCount = 0;
    private bool    m_OnClick = false;
    private int     m_POPIndex;
    private int     m_MonthlyCash = 100000;
    private int     m_MonthlySoul = 50000;
    private int     m_MonthlyRuby = 10000;

    private Vector3 m_TempVec;
    private UIScrollView    m_UITap0;
    private UIScrollView    m_UITap1;
    private UIScrollView    m_UITap2;
    private UIScrollView    m_UITap3;
    private UIGrid          m_UIGrid;
    private UIGrid          m_UIGrid3;

    private UISprite        m_UIFocus;

    private UILabel         m_UIVideoCoin;
    private UILabel         m_UI30Coin;
    private UILabel         m_UI300Coin;

    private UILabel         m_UIVideoCash;
    private UILabel         m_UIVideoCashCount;

    private UILabel         m_UIVIP;
    private UILabel         m_UIVIPTime;
    private UISprite        m_UIVIPButton;                  // 젬 코인 VIP 버튼
    private UILabel         m_UIVIPButtonFree;              // 젬 코인 VIP 활성화 글씨
    private UILabel         m_UIVIPSoulTime;
    private UISprite        m_UIVIPSoulButton;              // 소울 코인 VIP 버튼
    private UILabel         m_UIVIPSoulButtonFree;          // 소울코인 VIP 활성화글씨
    private UILabel         m_UIVIPRubyTime;
    private UISprite        m_UIVIPRubyButton;              // 루비 코인 VIP 버튼
    private UILabel         m_UIVIPRubyButtonFree;          // 루비코인 VIP 활성화글씨


    private UILabel         m_UIFreeTime;
    private UISprite        m_UIFreeButton;
    private UILabel         m_UIFreeKeyTime;
    private UISprite        m_UIFreeKeyButton;
    private UILabel         m_UIFreeCoinTime;
    private UISprite        m_UIFreeCoinButton;
    private UILabel         m_UIFreeJewelTime;
    private UISprite        m_UIFreeJewelButton;
    private UILabel         m_UIFreeJewelCount;

    private UISprite        m_ListPackageCash;              // 캐쉬 캐릭터 인앱
    private UISprite        m_ListPackageCashBig;           // 캐쉬 번들 인앱
    private UISprite        m_ListPackageRuby;              // 루비 캐릭터 인앱

    private UISprite        m_UIIAPBonus;
    private UISprite        m_UIIAPGage;
    private UILabel         m_UIIAPGageText;
    private UILabel         m_UIIAPBoxLevel;
    private ParticleSystem  m_UIIAPBoxEffect;
    private UILabel         m_UIIAPBonusRuby;

    private int             m_VideoCash;
    private ScottGarland.BigInteger m_VideoCoin;
    private ScottGarland.BigInteger m_10Coin;
    private ScottGarland.BigInteger m_30Coin;
    private ScottGarland.BigInteger m_300Coin;

    private pop_shop_jewel  m_POPShop_Jewel;
    private pop_shop_coin   m_POPShop_Coin;
    private pop_shop_cash   m_POPShop_Cash;
    private pop_shop_cash_soul  m_POPShop_CashSoul;
    private pop_shop_ruby_soul  m_POPShop_RubyCash;
    private pop_shop_cash_soul_ruby  m_POPShop_SoulCashRuby;
    private pop_shop_key    m_POPShop_Key;
    private pop_shop_free_vip   m_POPShop_VIP_Free;
    private pop_shop_vip_video  m_POPShop_VIP_Video;

    private pop_event       m_POPEvent;
    private scroll_item_jewel_pop   m_UIScrollJewel;

    private pop             m_POP;

    private MyIgaw          m_Offerwall_IGAW = null;
    private MyTnk           m_Offerwall_TNK = null;
    private MyTapjoy        m_Offerwall_Tapjoy = null;
    private UIPanel         m_UILoading;
    private UIPanel         m_UILoadingOfferwall;
    private UIPanel         m_UILoadingBonus;

    private pop_confirm     m_POPConfirm;

    private StringBuilder   m_TempStr = new StringBuilder();

    private page_field      m_PageField;

    private pop_shop_bonus  m_POPBonus;

    private UISprite m_UIVideoVIPIcon;
    private UISprite m_UIVideoVIPYet;
    private UISprite m_UIVideoVIPFinish;

    public static int gJewelSort = 0;
    public static int gFocusJewel = 0;
    public static ScottGarland.BigInteger gVideoJewel;
    public static int gIgawRewardCash = 0;

    private string  m_VIPTime;
    private string  m_KeylTime;
    private string  m_CashTime;
    private string  m_JewelTime;
    private string  m_CoinTime;

    public static bool gFreeCoin;
    public static bool gFreeJewel;
    public static bool gFreeCash;
    public static bool gFreeKey;

    private bool m_WaitConfirm = false;
    
	private UISprite m_UISuperclayBanner = null;

    public void Open(int nTap, int nJewel)
    {
        gameObject.SetActive(true);
        m_OnClick = false;
        gFocusJewel = -1;
        if(nTap == 0)
        {
            OnClick_Tap_0();
        }
        else
        {
			gFocusJewel=nJewel;
            OnClick_Tap_2();
        }

        RefreshMonthly();
        m_UIIAPBoxEffect.gameObject.SetActive(false);
        RefreshIAPGage();
    }

    public void OnClick_Test()
    {
        if(Application.platform == RuntimePlatform.WindowsEditor)
        {
            DEF.gIAPPoint += 5;
            RefreshIAPGage();
            return;
        }
    }

    public void OnClick_Bonus()
    {
        if(m_UIIAPBonus.spriteName.Equals("button1_on"))
        {
            m_POPBonus.Open();
        }
    }

    public void SetScroll(int PosY, int nTap)
    {
        m_TempVec.Set(0, PosY, 0);

        if(nTap == 1)
            OnClick_Tap_1();
        else
        {
            m_UITap2.ResetPosition();
            m_UITap2.MoveRelative(m_TempVec);
        }
    }

    public void Close()
    {
        if(m_CheckPurchaseMoney != DEF.gPurchaseMoney)
        {
            m_CheckPurchaseMoney = DEF.gPurchaseMoney;
            MyCloud.BackUpData();
        }

        #if UNITY_IOS || UNITY_ANDROID
        gameObject.SetActive(false);
        #else
        gameObject.SetActive(false);
        #endif
    }

    public void OnClick_Tap_0()
    {
        m_UITap0.gameObject.SetActive(true);
        m_UITap1.gameObject.SetActive(false);
        m_UITap2.gameObject.SetActive(false);
        m_UITap3.gameObject.SetActive(false);

        m_UITap0.ResetPosition();

        m_TempVec.Set(-270.0f, -23, 0);
        m_UIFocus.transform.localPosition = m_TempVec;
    }

    public void OnClick_Tap_1()
    {
        m_CheckPurchaseMoney = DEF.gPurchaseMoney;
        if(DEF.gPackageCash > 0)
            m_ListPackageCash.gameObject.SetActive(false);
        if(DEF.gPackageCashBig > 0)
            m_ListPackageCashBig.gameObject.SetActive(false);
        if(DEF.gPackage3 > 0)
            m_ListPackageRuby.gameObject.SetActive(false);

        m_UITap0.gameObject.SetActive(false);
        m_UITap1.gameObject.SetActive(true);
        m_UITap2.gameObject.SetActive(false);
        m_UITap3.gameObject.SetActive(false);

        // 숨겨진 오브젝트 정렬
        m_UIGrid.Reposition();

        m_UITap1.ResetPosition();

        m_TempVec.Set(-90, -23, 0);
        m_UIFocus.transform.localPosition = m_TempVec;
    }

    public void OnClick_Tap_2()
    {
        m_UITap0.gameObject.SetActive(false);
        m_UITap1.gameObject.SetActive(false);
        m_UITap2.gameObject.SetActive(true);
        m_UITap3.gameObject.SetActive(false);

        m_UITap2.ResetPosition();

        m_VideoCoin = DEF_Balancing.getBuyCoinVideo;
        m_30Coin = DEF_Balancing.getBuyCoin100;
        m_300Coin = DEF_Balancing.getBuyCoin500;

        m_UIVideoCoin.text = DEF_String.ShowShort(m_VideoCoin.ToString());
        m_UI30Coin.text = DEF_String.ShowShort(m_30Coin.ToString());
        m_UI300Coin.text = DEF_String.ShowShort(m_300Coin.ToString());

        m_TempVec.Set(90, -23, 0);
        m_UIFocus.transform.localPosition = m_TempVec;
    }

    public void Close_FreePOPButton()
    {
    }

    public void OnClick_Tap_3()
    {
		// C Promotion 배너 닫혀 있을 때 숨기기
		m_UISuperclayBanner.gameObject.SetActive(true);
		if(RootInit.gSuperclayBanner == 0){
			m_UISuperclayBanner.gameObject.SetActive(false);
		}
        
        m_UITap0.gameObject.SetActive(false);
        m_UITap1.gameObject.SetActive(false);
        m_UITap2.gameObject.SetActive(false);
        m_UITap3.gameObject.SetActive(true);

        m_UITap3.ResetPosition();

        m_UIGrid3.Reposition();


        RefreshCashText();

        m_VideoCoin = DEF_Balancing.getBuyCoinVideo;
        m_30Coin = DEF_Balancing.getBuyCoin100;
        m_300Coin = DEF_Balancing.getBuyCoin500;
        gVideoJewel = DEF_Balancing_Jewel.getFromMonster(false) * 5;

        m_UIVideoCoin.text = DEF_String.ShowShort(m_VideoCoin.ToString());
        m_UI30Coin.text = DEF_String.ShowShort(m_30Coin.ToString());
        m_UI300Coin.text = DEF_String.ShowShort(m_300Coin.ToString());
        m_UIFreeJewelCount.text = DEF_String.ShowShort(gVideoJewel.ToString());

        m_TempVec.Set(270, -23, 0);
        m_UIFocus.transform.localPosition = m_TempVec;

        RefreshVideoVIP();

        m_TapCount++;
    }

    // 오퍼웰
    public void OnClick_Offerwall_1()
    {
        if (RootInit.LANGUAGE != "Korean") return;

        gIgawRewardCash = 0;
        StartCoroutine(OnClick_Offerwall(0));
    }

    public void OnClick_Offerwall_2()
    {
        if (RootInit.LANGUAGE != "Korean") return;
        StartCoroutine(OnClick_Offerwall(1));
    }

    public void OnClick_Offerwall_3()
    {
        if (RootInit.LANGUAGE != "Korean") return;
        StartCoroutine(OnClick_Offerwall(2));
    }

    public void OnClick_tapjoy_alpha()
    {
        MyTapjoy.GetInstance().VideoShow();
    }

    public void OnClick_Check_OfferwallReward()
    {
        MyIgaw.GetInstance().RefreshReward();
    }

    public void OnRewardLoading()
    {
        m_UILoadingOfferwall.gameObject.SetActive(true);
    }

    public void OffRewardLoading()
    {
        m_UILoadingOfferwall.gameObject.SetActive(false);
    }

    public void OnBonusLoading()
    {
        m_UILoadingBonus.gameObject.SetActive(true);
    }

    public void OffBonusLoading()
    {
        m_UILoadingBonus.gameObject.SetActive(false);
    }

    public void GetCash(int nCash)
    {
        m_POPShop_Cash.Open(nCash, true);
    }

    IEnumerator OnClick_Offerwall(int nOfferwall)
    {
        if(nOfferwall == 0)
        {
            yield return new WaitForSeconds(0.15f);
            m_Offerwall_IGAW.OnClick_Open_Offerwall();
        }
        else if(nOfferwall == 1)
        {
            yield return new WaitForSeconds(0.15f);
            m_Offerwall_TNK.OnClick_Open_Offerwall();
        }
        else if(nOfferwall == 2)
        {
            if(RootInit.MARKET == "TSTORE")
            {
                CrossAdsManager.Instance.ShowOfferwall();
            }
            m_UILoading.gameObject.SetActive(true);
            yield return new WaitForSeconds(3.0f);
            m_UILoading.gameObject.SetActive(false);
        }
        yield return null;
    }

    public void OnClick_FreeCash()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(0));
        }
    }
    
    public void OnClick_FreeJewelSmall()
    {
        if(m_OnClick == false)
        {
            m_OnClick = true;
            StartCoroutine(OnClick_Buy(1));
        }
    }
    public void OnClick_Video()
    {
        if(m_OnClick == false)
        {
            m_OnClick = true;
            StartCoroutine(OnClick_Buy(2));
        }
    }

    public void OnClick_FreeKey()
    {
        if(m_OnClick == false)
        {
            m_OnClick = true;
            StartCoroutine(OnClick_Buy(3));
        }
    }

    public void OnClick_VIP()
    {
        DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gVIP : "+DEF.gVIP);
        if(DEF.gVIP == 0)
        {
            // show VIP Popup
            m_POPShop_VIP_Free.Open(0);
        }
        else
        {
            if(CashVIPRefreshTime())
            {
                m_POPShop_Cash.Open(500, true);
            }
        }
    }

    public void OnClick_VIP_Soul()
    {
        DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gVIP : "+DEF.gVIPSoul);
        if(DEF.gVIPSoul == 0)
        {
            // show VIP Popup
            m_POPShop_VIP_Free.Open(1);
        }
        else
        {
            if(SoulVIPRefreshTime())
            {
                int nSoul = 200;
                m_POPShop_CashSoul.Open(0, nSoul);
                DEF.UseSoulIAP(nSoul);
            }
        }
    }

    public void OnClick_VIP_Ruby()
    {
        DEF.DEBUG("^^^^^^^^^^^^^^^^^ DEF.gVIP : "+DEF.gVIPRuby);
        if(DEF.gVIPRuby == 0)
        {
            // show VIP Popup
            m_POPShop_VIP_Free.Open(2);
        }
        else
        {
            if(RubyVIPRefreshTime())
            {
                int nRuby = 10;
                m_POPShop_RubyCash.Open(nRuby, 0);
                DEF.UseRubyIAP(nRuby);
            }
        }
    }

    public void GetFreeCash_Video()
    {
        CashFreeRefreshTime();
        m_POPShop_Cash.Open(m_VideoCash, true);
		DEF.gFreeViedoCashCount ++;

		RefreshCashText();
    }

    public void GetFreeKey_Video()
    {
        KeyFreeRefreshTime();
        m_POPShop_Key.Open(3);
    }

    public void GetFreeCoin_Video()
    {
        CoinFreeRefreshTime();
        m_POPShop_Coin.Open(m_VideoCoin);
    }

    public void GetFreeJewel_Video()
    {
        JewelFreeRefreshTime();
        gJewelSort = DEF_Balancing_Jewel.MakeJewel();
        m_POPShop_Jewel.Open();
    }

    public void OnClick_Gold_30()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(5));
        }
    }

    public void OnClick_Gold_300()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(6));
        }
    }

    public void OnClick_Key()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(7));
        }
    }

    public void OnClick_Key500()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(8));
        }
    }

    public void OnClick_Cash_1000()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(20));
        }
    }

    public void OnClick_Cash_5000()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(21));
        }
    }

    public void OnClick_Cash_10000()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(22));
        }
    }

    public void OnClick_Cash_30000()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(23));

        }
    }

    public void OnClick_Cash_90000()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(24));
        }
    }

    public void OnClick_Cash_Package_30000()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(25));
        }
    }

    public void OnClick_Cash_Package_90000()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(26));
        }
    }

    public void OnClick_Cash_Package_90000_2()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(27));
        }
    }

    public void OnClick_Cash_Package_ruby_1()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(28));
        }
    }

    public void OnClick_Cash_Package_ruby_2()
    {
        if(m_OnClick == false)
        {

            m_OnClick = true;
            StartCoroutine(OnClick_Buy(29));
        }
    }

	/* 캐쉬 무료 출력 텍스트 갱신 관련 */
    public void RefreshCashText()
    {
		m_VideoCash = 15 + DEF.gFreeViedoCashCount / 11;
		m_VideoCash = m_VideoCash > 30 ? 30 : m_VideoCash;
        m_UIVideoCash.text = m_VideoCash.ToString();
		
		if(DEF.gFreeViedoCashCount >= 165)
		{
			m_UIVideoCashCount.gameObject.SetActive(false);
		}
		else
		{
			m_UIVideoCashCount.gameObject.SetActive(true);
            m_UIVideoCashCount.text = string.Format("( {0} / 10 )", DEF.gFreeViedoCashCount % 11);
        }
    }

    IEnumerator OnClick_Buy(int nSort)
    {
        yield return new WaitForSeconds(0.15f);

        DEF.DEBUG("################ UNITY ADS ################ : " + nSort);

        m_POPIndex = nSort;
        if(m_POPIndex == 0)
        {
            if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_CASH) == false)
            {
                m_POP.Open("alert_not_ready_video");
            }
        }
        else if(m_POPIndex == 1)
        {
            if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_JEWEL) == false)
            {
                m_POP.Open("alert_not_ready_video");
            }
        }
        else if(m_POPIndex == 2)
        {
            if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_COIN) == false)
            {
                m_POP.Open("alert_not_ready_video");
            }
        }
        else if (m_POPIndex == 3)
        {
            if (MyUnityAds.ShowUnityAds(MyUnityAds.FROM.BUY_FREE_KEY) == false)
            {
                m_POP.Open("alert_not_ready_video");
            }
        }
        else if (m_POPIndex == 4)
        {
            m_POPConfirm.Open(10, pop_confirm.ICON.CASH);
            m_WaitConfirm = true;
        }
        else if (m_POPIndex == 5)
        {
            m_POPConfirm.Open(100, pop_confirm.ICON.CASH);
            m_WaitConfirm = true;
        }
        else if (m_POPIndex == 6)
        {
            m_POPConfirm.Open(500, pop_confirm.ICON.CASH);
            m_WaitConfirm = true;
        }
        else if (m_POPIndex == 7)
        {
            m_POPConfirm.Open(50, pop_confirm.ICON.CASH);
            m_WaitConfirm = true;
        }
        else if (m_POPIndex == 8)
        {
            m_POPConfirm.Open(500, pop_confirm.ICON.CASH);
            m_WaitConfirm = true;
        }
        else
        {
            ShowNaverIAP();
        }

        m_OnClick = false;
        yield return null;
    }

    public void OnClick_ShowStarterCashBig()
    {
        m_UILoading.gameObject.SetActive(true);
        MyIAP.GetInstance().BuyItem("ruby_100_dallor", "IOS_EVENT_BIG");
    }

    public void OnClick_ShowStarterCash()
    {
        m_UILoading.gameObject.SetActive(true);
        MyIAP.GetInstance().BuyItem("package_new_starter_cash1", "IOS_EVENT_SMALL");
    }

    public void OnClick_ShowStarterRuby()
    {
        m_UILoading.gameObject.SetActive(true);
        MyIAP.GetInstance().BuyItem("package3_ruby_set", "IOS_EVENT_BIG_RUBY");
    }

    public void BuyMonthCash()
    {
        DEF.UseCashIAP(m_MonthlyCash);
        m_POPShop_Cash.Open(m_MonthlyCash, false);
        int nDate = DateTime.Now.Year * 100;
        nDate += DateTime.Now.Month;
        DEF.gMonthPackageCashDay = nDate;
        DEF.gMonthPackageCash++;

        RefreshMonthly();
    }

    public void BuyMonthSoul()
    {
        DEF.UseSoulIAP(m_MonthlySoul);
        m_POPShop_CashSoul.Open(0, m_MonthlySoul);
        int nDate = DateTime.Now.Year * 100;
        nDate += DateTime.Now.Month;
        DEF.gMonthPackageSoulDay = nDate;
        DEF.gMonthPackageSoul++;

        RefreshMonthly();
    }

    public void BuyMonthRuby()
    {
        DEF.UseRubyIAP(m_MonthlyRuby);
        m_POPShop_RubyCash.Open(m_MonthlyRuby, 0);
        int nDate = DateTime.Now.Year * 100;
        nDate += DateTime.Now.Month;
        DEF.gMonthPackageRubyDay = nDate;
        DEF.gMonthPackageRuby++;

        RefreshMonthly();
    }

    /* 한달 상품 갱신 관련 */
    public void RefreshMonthly()
    {
        int nDate = DateTime.Now.Year * 100;
        nDate += DateTime.Now.Month;

        DEF.DEBUG("RefreshMonthly() : " + nDate);
        
        // Cash
        m_MonthlyCash = 100000 + 10000 * DEF.gMonthPackageCash;
        m_MonthlyCash = (m_MonthlyCash >= 200000) ? 200000 : m_MonthlyCash;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        if(DEF.gMonthPackageCash >= 10){
            m_TempStr.Append("MAX");
        }else{
            m_TempStr.Append((DEF.gMonthPackageCash + 1).ToString());
        }

        m_TempStr.Append(" [ffffff55]+");
        m_TempStr.Append((DEF.gMonthPackageCash * 10).ToString());
        m_TempStr.Append("%");

        m_UIGrid.transform.Find("item_vip1").Find("level").GetComponent<UILabel>().text = m_TempStr.ToString();

        if(nDate > DEF.gMonthPackageCashDay)
        {
            m_UIGrid.transform.Find("item_vip1").Find("bt_up").gameObject.SetActive(true);
            m_UIGrid.transform.Find("item_vip1").Find("bt_up_end").gameObject.SetActive(false);
        }
        else
        {
            m_UIGrid.transform.Find("item_vip1").Find("bt_up").gameObject.SetActive(false);
            m_UIGrid.transform.Find("item_vip1").Find("bt_up_end").gameObject.SetActive(true);
        }

        m_UIGrid.transform.Find("item_vip1").Find("cash").GetComponent<UILabel>().text = string.Format("{0:n0}", m_MonthlyCash);

        // Soul
        m_MonthlySoul = 50000 + 5000 * DEF.gMonthPackageSoul;
        m_MonthlySoul = (m_MonthlySoul >= 100000) ? 100000 : m_MonthlySoul;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        if(DEF.gMonthPackageSoul >= 10){
            m_TempStr.Append("MAX");
        }else{
            m_TempStr.Append((DEF.gMonthPackageSoul + 1).ToString());
        }

        m_TempStr.Append(" [ffffff55]+");
        m_TempStr.Append((DEF.gMonthPackageSoul * 10).ToString());
        m_TempStr.Append("%");

        m_UIGrid.transform.Find("item_vip2").Find("level").GetComponent<UILabel>().text = m_TempStr.ToString();

        if(nDate > DEF.gMonthPackageSoulDay)
        {
            m_UIGrid.transform.Find("item_vip2").Find("bt_up").gameObject.SetActive(true);
            m_UIGrid.transform.Find("item_vip2").Find("bt_up_end").gameObject.SetActive(false);
        }
        else
        {
            m_UIGrid.transform.Find("item_vip2").Find("bt_up").gameObject.SetActive(false);
            m_UIGrid.transform.Find("item_vip2").Find("bt_up_end").gameObject.SetActive(true);
        }

        m_UIGrid.transform.Find("item_vip2").Find("soul").GetComponent<UILabel>().text = string.Format("{0:n0}", m_MonthlySoul);

        // Ruby
        m_MonthlyRuby = 10000 + 1000 * DEF.gMonthPackageRuby;
        m_MonthlyRuby = (m_MonthlyRuby >= 20000) ? 20000 : m_MonthlyRuby;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        if(DEF.gMonthPackageRuby >= 10){
            m_TempStr.Append("MAX");
        }else{
            m_TempStr.Append((DEF.gMonthPackageRuby + 1).ToString());
        }

        m_TempStr.Append(" [ffffff55]+");
        m_TempStr.Append((DEF.gMonthPackageRuby * 10).ToString());
        m_TempStr.Append("%");

        m_UIGrid.transform.Find("item_vip3").Find("level").GetComponent<UILabel>().text = m_TempStr.ToString();
        
        if(nDate > DEF.gMonthPackageRubyDay)
        {
            m_UIGrid.transform.Find("item_vip3").Find("bt_up").gameObject.SetActive(true);
            m_UIGrid.transform.Find("item_vip3").Find("bt_up_end").gameObject.SetActive(false);
        }
        else
        {
            m_UIGrid.transform.Find("item_vip3").Find("bt_up").gameObject.SetActive(false);
            m_UIGrid.transform.Find("item_vip3").Find("bt_up_end").gameObject.SetActive(true);
        }
        
        m_UIGrid.transform.Find("item_vip3").Find("ruby").GetComponent<UILabel>().text = string.Format("{0:n0}", m_MonthlyRuby);
    }

    public void OnClick_Monthly_Package_Cash()
    {
        if(DEF.gIAPPointBoxOpen < 5)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_IAP_LEVEL));
            return;
        }
        MyIAP.GetInstance().BuyItem("monthly_vip_cash", "MONTH_PACKAGE_CASH");
        m_UILoading.gameObject.SetActive(true);
    }

    public void OnClick_Monthly_Package_Soul()
    {
        if(DEF.gIAPPointBoxOpen < 5)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_IAP_LEVEL));
            return;
        }
        MyIAP.GetInstance().BuyItem("monthly_vip_soul", "MONTH_PACKAGE_SOUL");
        m_UILoading.gameObject.SetActive(true);
    }
    
    public void OnClick_Monthly_Package_Ruby()
    {
        if(DEF.gIAPPointBoxOpen < 5)
        {
            m_POP.OpenByString(GLOBAL.GetStringGlobal(GLOBAL.TAG.ALERT_NEED_IAP_LEVEL));
            return;
        }
        MyIAP.GetInstance().BuyItem("monthly_vip_ruby", "MONTH_PACKAGE_RUBY");
        m_UILoading.gameObject.SetActive(true);
    }

    public static void BuyStarterCashSmallSuccess()
    {
        DEF.gPackageCash = 1;
    }

    public void BuyCash(int nCash, bool nGetSave)
    {
        m_POPShop_Cash.Open(nCash, nGetSave);
        m_UILoading.gameObject.SetActive(false);
        RefreshIAPGage();
    }

    public void BuyCashRuby(int nCash, int nRuby)
    {
        m_POPShop_Cash.OpenWithRuby(nCash, nRuby, false);
        m_UILoading.gameObject.SetActive(false);
        RefreshIAPGage();
    }

    public void BuyCashSoul(int nCash, int nSoul)
    {
        m_POPShop_CashSoul.Open(nCash, nSoul);
        m_UILoading.gameObject.SetActive(false);
        RefreshIAPGage();
    }

    public void BuyRubyCash(int nRuby, int nCash)
    {
        m_POPShop_RubyCash.Open(nRuby, nCash);
        m_UILoading.gameObject.SetActive(false);
        RefreshIAPGage();
    }

    public void BuySoulCashRuby(int nSoul, int nCash, int nRuby)
    {
        m_POPShop_SoulCashRuby.Open(nSoul, nCash, nRuby);
        m_UILoading.gameObject.SetActive(false);
        RefreshIAPGage();
    }

    public void OnCLick_CloseLoading()
    {
        if( !m_POPShop_Cash.gameObject.activeSelf 
            && !m_POPShop_CashSoul.gameObject.activeSelf
            && !m_POPShop_RubyCash.gameObject.activeSelf)
        {
            m_UILoading.gameObject.SetActive(false);
        }
    }

    void ShowNaverIAP()
    {
        if(m_POPIndex == 20)
        {
            MyIAP.GetInstance().BuyItem("1_dollar", "IOS_CASH_1000");
        }
        else if(m_POPIndex == 21)
        {
            MyIAP.GetInstance().BuyItem("5_dollar", "IOS_CASH_5000");
        }
        else if(m_POPIndex == 22)
        {
            MyIAP.GetInstance().BuyItem("10_dollar", "IOS_CASH_10000");
        }
        else if(m_POPIndex == 23)
        {
            MyIAP.GetInstance().BuyItem("30_dollar", "IOS_CASH_30000");
        }
        else if(m_POPIndex == 24)
        {
            MyIAP.GetInstance().BuyItem("100_dollar", "IOS_CASH_110000");
        }
        else if(m_POPIndex == 25)                  //아이폰 소울 30000
        {
            MyIAP.GetInstance().BuyItem("soul_30_dollar", "IOS_SOUL_PACKAGE_30000");
        }
        else if(m_POPIndex == 26)                  //아이폰 소울 110000 버전 1
        {
            MyIAP.GetInstance().BuyItem("soul_100_dollar", "IOS_SOUL_PACKAGE_110000_1");
        }
        else if(m_POPIndex == 27)           //아이폰 소울 110000 버전 2
        {
            MyIAP.GetInstance().BuyItem("package2_100_dollar", "IOS_SOUL_PACKAGE_110000_2");
        }
        else if (m_POPIndex == 28)          //아이폰 루비 30000
        {
            MyIAP.GetInstance().BuyItem("ruby_small", "IOS_RUBY_30000");
        }
        else if (m_POPIndex == 29)          //아이폰 루비 110000
        {
            MyIAP.GetInstance().BuyItem("ruby_big", "IOS_RUBY_110000");
        }

        m_UILoading.gameObject.SetActive(true);
    }

    public void OnClick_GoRobin()
    {
        Application.OpenURL("https://goo.gl/gtKVLx");
    }

    public void RefreshVideoVIP()
    {
        if(DEF.gVideoVIP == -1)
        {
            m_UIVideoVIPIcon.alpha = 1.0f;
            m_UIVideoVIPYet.gameObject.SetActive(false);
            m_UIVideoVIPFinish.gameObject.SetActive(true);
        }
        else
        {
            m_UIVideoVIPIcon.alpha = 0.2f;
            m_UIVideoVIPYet.gameObject.SetActive(true);
            m_UIVideoVIPFinish.gameObject.SetActive(false);
        }
    }

    public void BuyInVideoVIP()
    {
        m_UILoading.gameObject.SetActive(true);
        MyIAP.GetInstance().BuyItem("video_vip", "IOS_VIP_VIDEO");

    }

    public void Init()
    {
        m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();

        m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();

        m_POPEvent = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_event").GetComponent<pop_event>();

        m_UITap0 = transform.Find("Scroll_0").GetComponent<UIScrollView>();
        m_UITap1 = transform.Find("Scroll_1").GetComponent<UIScrollView>();
        m_UITap2 = transform.Find("Scroll_2").GetComponent<UIScrollView>();
        m_UITap3 = transform.Find("Scroll_3").GetComponent<UIScrollView>();

        m_UIGrid = m_UITap1.transform.Find("shop").GetComponent<UIGrid>();
        m_UIGrid3 = m_UITap3.transform.Find("shop").GetComponent<UIGrid>();

        m_UIFocus = transform.Find("focus").GetComponent<UISprite>();

		// C Promotion 
		m_UISuperclayBanner = m_UIGrid3.transform.Find("item_robin").GetComponent<UISprite>();
        m_UIVideoCash = m_UITap3.transform.Find("shop").Find("item_cash_free").Find("icon").Find("gold").GetComponent<UILabel>();
        m_UIVideoCashCount = m_UITap3.transform.Find("shop").Find("item_cash_free").Find("icon").Find("count").GetComponent<UILabel>();
        m_UIVideoCoin = m_UITap3.transform.Find("shop").Find("item_coin_free").Find("gold").GetComponent<UILabel>();
        m_UI30Coin = m_UITap2.transform.Find("shop").Find("item_gold_30").Find("gold").GetComponent<UILabel>();
        m_UI300Coin = m_UITap2.transform.Find("shop").Find("item_gold_300").Find("gold").GetComponent<UILabel>();



        m_POPShop_Jewel = transform.Find("pop_shop_jewel").GetComponent<pop_shop_jewel>();
        m_POPShop_Jewel.Init();

        m_POPShop_Coin = transform.Find("pop_shop_coin").GetComponent<pop_shop_coin>();
        m_POPShop_Coin.Init();

        m_POPShop_Cash = transform.Find("pop_shop_cash").GetComponent<pop_shop_cash>();
        m_POPShop_Cash.Init();

        m_POPShop_CashSoul = transform.Find("pop_shop_cash_soul").GetComponent<pop_shop_cash_soul>();
        m_POPShop_CashSoul.Init();

        m_POPShop_RubyCash = transform.Find("pop_shop_ruby_soul").GetComponent<pop_shop_ruby_soul>();
        m_POPShop_RubyCash.Init();

        m_POPShop_SoulCashRuby = transform.Find("pop_shop_cash_soul_ruby").GetComponent<pop_shop_cash_soul_ruby>();
        m_POPShop_SoulCashRuby.Init();

        m_POPShop_Key = transform.Find("pop_shop_key").GetComponent<pop_shop_key>();
        m_POPShop_Key.Init();

        m_POPShop_VIP_Free = transform.Find("pop_shop_free_vip").GetComponent<pop_shop_free_vip>();

        m_UIScrollJewel = m_UITap2.transform.Find("shop").Find("item_jewel_pop").GetComponent<scroll_item_jewel_pop>();
        m_UIScrollJewel.Init();

        m_UIVIP = m_UITap1.transform.Find("shop").Find("item_cash_day").Find("free").GetComponent<UILabel>();
        m_UIVIPTime = m_UITap1.transform.Find("shop").Find("item_cash_day").Find("time").GetComponent<UILabel>();
        m_UIVIPButton = m_UITap1.transform.Find("shop").Find("item_cash_day").Find("bt_up").GetComponent<UISprite>();
        m_UIVIPButtonFree = m_UITap1.transform.Find("shop").Find("item_cash_day").Find("free").GetComponent<UILabel>();
        
        m_UIVIPSoulTime = m_UITap1.transform.Find("shop").Find("item_soul_day").Find("time").GetComponent<UILabel>();
        m_UIVIPSoulButton = m_UITap1.transform.Find("shop").Find("item_soul_day").Find("bt_up").GetComponent<UISprite>();
        m_UIVIPSoulButtonFree = m_UITap1.transform.Find("shop").Find("item_soul_day").Find("free").GetComponent<UILabel>();

        m_UIVIPRubyTime = m_UITap1.transform.Find("shop").Find("item_ruby_day").Find("time").GetComponent<UILabel>();
        m_UIVIPRubyButton = m_UITap1.transform.Find("shop").Find("item_ruby_day").Find("bt_up").GetComponent<UISprite>();
        m_UIVIPRubyButtonFree = m_UITap1.transform.Find("shop").Find("item_ruby_day").Find("free").GetComponent<UILabel>();

        m_UIFreeTime = m_UITap3.transform.Find("shop").Find("item_cash_free").Find("time").GetComponent<UILabel>();
        
        m_UIFreeButton = m_UITap3.transform.Find("shop").Find("item_cash_free").Find("bt_up").GetComponent<UISprite>();
        m_UIFreeCoinTime = m_UITap3.transform.Find("shop").Find("item_coin_free").Find("time").GetComponent<UILabel>();
        m_UIFreeCoinButton = m_UITap3.transform.Find("shop").Find("item_coin_free").Find("bt_up").GetComponent<UISprite>();
        m_UIFreeJewelTime = m_UITap3.transform.Find("shop").Find("item_jewel_free").Find("time").GetComponent<UILabel>();
        m_UIFreeJewelButton = m_UITap3.transform.Find("shop").Find("item_jewel_free").Find("bt_up").GetComponent<UISprite>();
        m_UIFreeJewelCount = m_UITap3.transform.Find("shop").Find("item_jewel_free").Find("gold").GetComponent<UILabel>();

        m_UIFreeKeyTime = m_UITap3.transform.Find("shop").Find("item_key_free").Find("time").GetComponent<UILabel>();
        m_UIFreeKeyButton = m_UITap3.transform.Find("shop").Find("item_key_free").Find("bt_up").GetComponent<UISprite>();


        m_Offerwall_IGAW = GameObject.Find("MyIgaw").GetComponent<MyIgaw>();
        m_Offerwall_TNK = GameObject.Find("MyTnk").GetComponent<MyTnk>();
        m_Offerwall_Tapjoy = GameObject.Find("MyTapjoy").GetComponent<MyTapjoy>();
        m_UILoading = transform.Find("loading").GetComponent<UIPanel>();
        m_UILoadingOfferwall = transform.Find("loading_offerwall").GetComponent<UIPanel>();
        m_UILoadingBonus = transform.Find("loading_bonus").GetComponent<UIPanel>();

        m_ListPackageCash = m_UITap1.transform.Find("shop").Find("item_starter1").GetComponent<UISprite>();
        m_ListPackageCashBig = m_UITap1.transform.Find("shop").Find("item_starter2").GetComponent<UISprite>();
        m_ListPackageRuby = m_UITap1.transform.Find("shop").Find("item_starter3").GetComponent<UISprite>();

        m_UIIAPBonus = m_UITap1.transform.Find("shop").Find("item_bonus").transform.Find("button").GetComponent<UISprite>();
        m_UIIAPGage = m_UITap1.transform.Find("shop").Find("item_bonus").transform.Find("bonus_gage").GetComponent<UISprite>();
        m_UIIAPGageText = m_UITap1.transform.Find("shop").Find("item_bonus").transform.Find("count").GetComponent<UILabel>();
        m_UIIAPBoxLevel = m_UITap1.transform.Find("shop").Find("item_bonus").transform.Find("level").GetComponent<UILabel>();
        m_UIIAPBoxEffect = m_UITap1.transform.Find("shop").Find("item_bonus").transform.Find("effect").GetComponent<ParticleSystem>();
        m_UIIAPBonusRuby = m_UITap1.transform.Find("shop").Find("item_bonus").Find("icon").Find("ruby").GetComponent<UILabel>();

        m_POPBonus = transform.Find("pop_shop_bonus").GetComponent<pop_shop_bonus>();
        m_POPBonus.Init(this);
        m_POPShop_VIP_Video = transform.Find("pop_shop_vip_video").GetComponent<pop_shop_vip_video>();
        m_POPShop_VIP_Video.Init(this);

        m_UIVideoVIPIcon = m_UIGrid3.transform.Find("item_cash_vip").Find("icon").GetComponent<UISprite>();
        m_UIVideoVIPYet = m_UIGrid3.transform.Find("item_cash_vip").Find("bt_up").GetComponent<UISprite>();
        m_UIVideoVIPFinish = m_UIGrid3.transform.Find("item_cash_vip").Find("bt_finish").GetComponent<UISprite>();

        m_POPConfirm = transform.Find("pop_confirm").GetComponent<pop_confirm>();

        m_CheckPurchaseMoney = DEF.gPurchaseMoney;

        if( Application.platform == RuntimePlatform.IPhonePlayer 
         || Application.platform == RuntimePlatform.OSXEditor 
         || RootInit.LANGUAGE != "Korean")
        {
            m_UITap3.transform.Find("shop").Find("item_free").gameObject.SetActive(false);
            m_UITap3.transform.Find("shop").GetComponent<UIGrid>().Reposition();
            m_UITap3.ResetPosition();
        }
    }

    void Update()
    {

        UpdateFreeCashButton();
        UpdateFreeCoinButton();
        UpdateFreeJewelButton();
        UpdateFreeKeyButton();
        UpdateVIPCashButton();
        UpdateVIPSoulButton();
        UpdateVIPRubyButton();

        UpdateVideoResult();
        Confirm();


        if (DEF.gBACKKEY == true)
        {
            if (m_UITap3.gameObject.activeSelf == true)
            {
                if (m_UILoadingOfferwall.gameObject.activeSelf == false && m_UILoadingBonus.gameObject.activeSelf == false)
                {
                    OnClick_Tap_1();

                    DEF.gBACKKEY = false;

                }
            }
        }
    }

    private void UpdateFreeKeyButton()
    {
        if(DEF.gKeyFreeTime > 0)
        {
            m_KeylTime = DEF.GetIngTimeFormat((long)((DEF.gKeyFreeTime - DEF.GetSystemTime()) * 0.0000001f));
            if(m_KeylTime == null)
            {
                DEF.gKeyFreeTime = 0;
                m_UIFreeKeyTime.gameObject.SetActive(false);
                m_UIFreeKeyButton.gameObject.SetActive(true);
            }
            else
            {
                m_UIFreeKeyTime.text = m_KeylTime;
                m_UIFreeKeyTime.gameObject.SetActive(true);
                m_UIFreeKeyButton.gameObject.SetActive(false);
            }
        }
        else
        {
            m_UIFreeKeyTime.gameObject.SetActive(false);
            m_UIFreeKeyButton.gameObject.SetActive(true);
        }
    }

    private void UpdateVIPCashButton()
    {
        if(DEF.gVIP == 0)
        {
            m_UIVIPButtonFree.gameObject.SetActive(false);
            m_UIVIPButton.gameObject.SetActive(true);
        }
        else
        {
            if(m_UIVIPButton.gameObject.activeSelf)
            {
                m_UIVIPButton.gameObject.SetActive(false);
            }

            if(DEF.gCashVIPTime > 0)
            {
                m_VIPTime = DEF.GetIngTimeFormat((long)((DEF.gCashVIPTime + 5000L - DEF.gServerTime) * 0.001f));
                if(m_VIPTime == null)
                {
                    DEF.gCashVIPTime = 0;
                    m_UIVIPTime.gameObject.SetActive(false);
                    m_UIVIPButtonFree.gameObject.SetActive(true);
                }
                else
                {
                    m_UIVIPTime.text = m_VIPTime;
                    m_UIVIPTime.gameObject.SetActive(true);
                    m_UIVIPButtonFree.gameObject.SetActive(false);
                }
            }
            else
            {
                m_UIVIPTime.gameObject.SetActive(false);
                m_UIVIPButtonFree.gameObject.SetActive(true);
            }
        }
    }

    private void UpdateVIPSoulButton()
    {
        if(DEF.gVIPSoul == 0)
        {
            m_UIVIPSoulButtonFree.gameObject.SetActive(false);
            m_UIVIPSoulButton.gameObject.SetActive(true);
        }
        else
        {
            if(m_UIVIPSoulButton.gameObject.activeSelf)
            {
                m_UIVIPSoulButton.gameObject.SetActive(false);
            }

            if(DEF.gSoulVIPTime > 0)
            {
                m_VIPTime = DEF.GetIngTimeFormat((long)((DEF.gSoulVIPTime + 5000L - DEF.gServerTime) * 0.001f));
                if(m_VIPTime == null)
                {
                    DEF.gSoulVIPTime = 0;
                    m_UIVIPSoulTime.gameObject.SetActive(false);
                    m_UIVIPSoulButtonFree.gameObject.SetActive(true);
                }
                else
                {
                    m_UIVIPSoulTime.text = m_VIPTime;
                    m_UIVIPSoulTime.gameObject.SetActive(true);
                    m_UIVIPSoulButtonFree.gameObject.SetActive(false);
                }
            }
            else
            {
                m_UIVIPSoulTime.gameObject.SetActive(false);
                m_UIVIPSoulButtonFree.gameObject.SetActive(true);
            }
        }
    }

    private void UpdateVIPRubyButton()
    {
        if(DEF.gVIPRuby == 0)
        {
            m_UIVIPRubyButtonFree.gameObject.SetActive(false);
            m_UIVIPRubyButton.gameObject.SetActive(true);
        }
        else
        {
            if(m_UIVIPRubyButton.gameObject.activeSelf)
            {
                m_UIVIPRubyButton.gameObject.SetActive(false);
            }

            if(DEF.gRubyVIPTime > 0)
            {
                m_VIPTime = DEF.GetIngTimeFormat((long)((DEF.gRubyVIPTime + 5000L - DEF.gServerTime) * 0.001f));
                if(m_VIPTime == null)
                {
                    DEF.gRubyVIPTime = 0;
                    m_UIVIPRubyTime.gameObject.SetActive(false);
                    m_UIVIPRubyButtonFree.gameObject.SetActive(true);
                }
                else
                {
                    m_UIVIPRubyTime.text = m_VIPTime;
                    m_UIVIPRubyTime.gameObject.SetActive(true);
                    m_UIVIPRubyButtonFree.gameObject.SetActive(false);
                }
            }
            else
            {
                m_UIVIPRubyTime.gameObject.SetActive(false);
                m_UIVIPRubyButtonFree.gameObject.SetActive(true);
            }
        }
    }

    private void UpdateFreeCashButton()
    {
        if(DEF.gCashFreeTime > 0)
        {
            m_CashTime = DEF.GetIngTimeFormat((long)((DEF.gCashFreeTime - DEF.GetSystemTime()) * 0.0000001f));
            if(m_CashTime == null)
            {
                DEF.gCashFreeTime = 0;
                m_UIFreeTime.gameObject.SetActive(false);
                m_UIFreeButton.gameObject.SetActive(true);
            }
            else
            {
                m_UIFreeTime.text = m_CashTime;
                m_UIFreeTime.gameObject.SetActive(true);
                m_UIFreeButton.gameObject.SetActive(false);
            }
        }
        else
        {
            m_UIFreeTime.gameObject.SetActive(false);
            m_UIFreeButton.gameObject.SetActive(true);
        }
    }

    private void UpdateFreeJewelButton()
    {
        if(DEF.gJewelFreeTime > 0)
        {
            m_JewelTime = DEF.GetIngTimeFormat((long)((DEF.gJewelFreeTime - DEF.GetSystemTime()) * 0.0000001f));
            if(m_JewelTime == null)
            {
                DEF.gJewelFreeTime = 0;
                m_UIFreeJewelTime.gameObject.SetActive(false);
                m_UIFreeJewelButton.gameObject.SetActive(true);
            }
            else
            {
                m_UIFreeJewelTime.text = m_JewelTime;
                m_UIFreeJewelTime.gameObject.SetActive(true);
                m_UIFreeJewelButton.gameObject.SetActive(false);
            }
        }
        else
        {
            m_UIFreeJewelTime.gameObject.SetActive(false);
            m_UIFreeJewelButton.gameObject.SetActive(true);
        }
    }

    private void UpdateFreeCoinButton()
    {
        if(DEF.gCoinFreeTime > 0)
        {
            m_CoinTime = DEF.GetIngTimeFormat((long)((DEF.gCoinFreeTime - DEF.GetSystemTime()) * 0.0000001f));
            
            if(m_CoinTime == null)
            {
                DEF.gCoinFreeTime = 0;
                m_UIFreeCoinTime.gameObject.SetActive(false);
                m_UIFreeCoinButton.gameObject.SetActive(true);
            }
            else
            {
                m_UIFreeCoinTime.text = m_CoinTime;
                m_UIFreeCoinTime.gameObject.SetActive(true);
                m_UIFreeCoinButton.gameObject.SetActive(false);
            }
        }
        else
        {
            m_UIFreeCoinTime.gameObject.SetActive(false);
            m_UIFreeCoinButton.gameObject.SetActive(true);
        }
    }

    void CoinFreeRefreshTime()
    {
        long date = 1;
        date *= 10 * 60;
        DEF.gCoinFreeTime = DEF.GetSystemTime() + date * 10000000;
    }

    void JewelFreeRefreshTime()
    {
        long date = 1;
        date *= 10 * 60;
        DEF.gJewelFreeTime = DEF.GetSystemTime() + date * 10000000;
    }

    void CashFreeRefreshTime()
    {
        long date = 1;
        date *= 10 * 60;
        DEF.gCashFreeTime = DEF.GetSystemTime() + date * 10000000;
    }

    bool CashVIPRefreshTime()
    {
        long date = MyCheckTimeCheat.GetInstance().getTimeBase ();

        if( date > DEF.gCashVIPTime-(3600000L*24) )
        {
            DEF.gCashVIPTime = date + (3600000L*24);
            DEF.SAVE();
            return true;
        }

        return false;
    }

    bool SoulVIPRefreshTime()
    {
        long date = MyCheckTimeCheat.GetInstance().getTimeBase ();
        if( date > DEF.gSoulVIPTime-(3600000L*24) )
        {
            DEF.gSoulVIPTime = date + (3600000L*24);
            DEF.SAVE();
            return true;
        }

        return false;
    }

    bool RubyVIPRefreshTime()
    {
        long date = MyCheckTimeCheat.GetInstance().getTimeBase ();

        if( date > DEF.gRubyVIPTime-(3600000L*24) )
        {
            DEF.gRubyVIPTime = date + (3600000L*24);
            DEF.SAVE();
            return true;
        }

        return false;
    }

    void KeyFreeRefreshTime()
    {
        long date = 1;
        date *= 10 * 60;
        DEF.gKeyFreeTime = DEF.GetSystemTime() + date * 10000000;
    }

    void UpdateVideoResult()
    {
        if(gFreeCoin)
        {
            GetFreeCoin_Video();
            gFreeCoin = false;
        }

        if(gFreeJewel)
        {
            GetFreeJewel_Video();
            gFreeJewel = false;
        }

        if(gFreeCash)
        {
            GetFreeCash_Video();
            gFreeCash = false;
        }

        if(gFreeKey)
        {
            GetFreeKey_Video();
            gFreeKey = false;
        }
    }

    void Confirm()
    {
        if(m_WaitConfirm)
        {
            if(m_POPConfirm.IsOK())
            {
                m_POPConfirm.UseItem();
                m_WaitConfirm = false;

                if(m_POPIndex == 4)
                {
                    m_POPShop_Coin.Open(m_10Coin);
                    MyIgaw.Log_Retention("cash_shop_gold_10");
                }
                else if(m_POPIndex == 5)
                {
                    m_POPShop_Coin.Open(m_30Coin);
                    MyIgaw.Log_Retention("cash_shop_gold_30");
                }
                else if(m_POPIndex == 6)
                {
                    m_POPShop_Coin.Open(m_300Coin);
                    MyIgaw.Log_Retention("cash_shop_gold_300");
                }
                else if(m_POPIndex == 7)
                {
                    m_POPShop_Key.Open(10);
                    MyIgaw.Log_Retention("cash_shop_key");
                }
                else if(m_POPIndex == 8)
                {
                    m_POPShop_Key.Open(110);
                    MyIgaw.Log_Retention("cash_shop_key");
                }
            }
            else if(m_POPConfirm.IsCancel())
            {
                m_WaitConfirm = false;
            }
        }

        if( m_POPShop_Jewel.gameObject.activeSelf
          ||m_POPShop_Coin.gameObject.activeSelf
          ||m_POPShop_Cash.gameObject.activeSelf
          ||m_POPShop_CashSoul.gameObject.activeSelf
          ||m_POPShop_RubyCash.gameObject.activeSelf
          ||m_POPShop_SoulCashRuby.gameObject.activeSelf
          ||m_UILoading.gameObject.activeSelf
          ||m_POPShop_Key.gameObject.activeSelf )
        {
            if(DEF.gBACKKEY == true)
            {  
                m_UILoading.gameObject.SetActive(false);
                DEF.gBACKKEY = false;
            }
        }
    }

    public void RefreshIAPGage()
    {
        float fGage = (float)DEF.gIAPPoint;
        fGage /= (float)pop_shop_bonus.BonusMaxGage(DEF.gIAPPointBoxOpen);
        m_UIIAPGage.fillAmount = fGage;

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append(DEF.gIAPPoint.ToString());
        m_TempStr.Append(" / ");
        m_TempStr.Append(pop_shop_bonus.BonusMaxGage(DEF.gIAPPointBoxOpen).ToString());

        m_UIIAPGageText.text = m_TempStr.ToString();

        m_TempStr.Remove(0, m_TempStr.Length);
        m_TempStr.Append("LV.");
        if(DEF.gIAPPointBoxOpen < 5)
        {
            m_TempStr.Append((DEF.gIAPPointBoxOpen + 1).ToString());
        }
        else
        {
            m_TempStr.Append("MAX");
        }

        m_UIIAPBoxLevel.text = m_TempStr.ToString();
        
        m_UIIAPBonusRuby.text = pop_shop_bonus.BonusCount(DEF.gIAPPointBoxOpen).ToString();

        if(fGage >= 1.0f)
            m_UIIAPBonus.spriteName = "button1_on";
        else
            m_UIIAPBonus.spriteName = "button1_off";
    }

    public void BonusLevelUP()
    {
        m_UIIAPBoxEffect.gameObject.SetActive(true);
        m_UIIAPBoxEffect.Play();
    }
}

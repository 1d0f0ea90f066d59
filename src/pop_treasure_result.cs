/*
 * Popup for one treasure slot. Open reads the slot value into m_Sort and picks one view: buying a
 * slot with cash (-1), watching a video (1), a key view when nRemove is true, or a direct key
 * payment through OnClick_Open. Opening clears the slot, spends keys, saves, and ShowResult rolls
 * one reward and activates only that reward's label. OnClick_getReward then grants whichever label
 * is active, so the active label carries the roll to the grant. A finished video arrives through
 * the static gVideo flag, which Update polls and which opens the box at zero key cost.
 */
using UnityEngine;
using ScottGarland;

public class pop_treasure_result : MonoBehaviour 
{
	/// <summary>
	/// Polled and cleared by UpdateVideoResult; a true value opens the current box with m_Need set
	/// to 0.
	/// </summary>
	public static bool	gVideo				= false ;

	int				m_Sort ;
	int				m_Index ;
	/// <summary>
	/// Holds the cash price in the slot-buying view and the key price otherwise.
	/// </summary>
	int				m_Need ;
	/// <summary>
	/// Amount for integer rewards, or the accessory index for an accessory reward; coin rewards use
	/// m_GetRewardCoin instead.
	/// </summary>
	int				m_GetReward ;
	int				m_GetRewardJewelSort ;
	BigInteger		m_GetRewardCoin ;

	Vector3			m_TempVec ;
	
	UISprite		m_UIPOP ;
	UILabel			m_UIPOPOpenKey ;
	UILabel			m_UIKeyCount ;
	UILabel			m_UIPOPOpenVideo ;
	UILabel			m_UIPOPOpenSlot ;
	UILabel			m_UIOpenCash ;
	UILabel			m_UIPOPGetTreasure ;
	UILabel			m_UIGetCash ;
	UILabel			m_UIGetCoin ;
	UILabel			m_UIGetEmble ;
	UILabel			m_UIGetSoul ;
	UILabel			m_UIGetJewel ;
	UISprite		m_UIGetJewelIcon ;
	UILabel			m_UIGetKey ;
	icon_accesory	m_UIGetAccessory ;
	UILabel			m_UIGetAccessoryName ;
	pop_treasure	m_UIPOPTreasure ;
	pop				m_POP ;
	/// <summary>
	/// Frame counter for the pop-in scale animation; 0 means idle.
	/// </summary>
	int				m_OpenTimer = 0 ;

	System.Text.StringBuilder 	m_TempStr = new System.Text.StringBuilder();


	void Awake()
	{
		m_POP			= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>() ;
		m_UIPOPTreasure	= this.transform.parent.GetComponent<pop_treasure>() ;

		m_UIPOP 			= this.transform.Find( "pop" ).GetComponent<UISprite>() ;
		m_UIPOPOpenKey 		= m_UIPOP.transform.Find("title_1").GetComponent<UILabel>() ;
		m_UIPOPOpenVideo 	= m_UIPOP.transform.Find("title_1_video").GetComponent<UILabel>() ;
		m_UIPOPGetTreasure 	= m_UIPOP.transform.Find("title_2").GetComponent<UILabel>() ;
		m_UIPOPOpenSlot		=  m_UIPOP.transform.Find("title_open").GetComponent<UILabel>() ;
		m_UIKeyCount		= m_UIPOPOpenKey.transform.Find("key").GetComponent<UILabel>() ;
		m_UIOpenCash		= m_UIPOPOpenSlot.transform.Find("cash").GetComponent<UILabel>() ;
		m_UIGetCash			= m_UIPOPGetTreasure.transform.Find("cash").GetComponent<UILabel>() ;
		m_UIGetCoin			= m_UIPOPGetTreasure.transform.Find("coin").GetComponent<UILabel>() ;
		m_UIGetEmble		= m_UIPOPGetTreasure.transform.Find("emble").GetComponent<UILabel>() ;
		m_UIGetSoul			= m_UIPOPGetTreasure.transform.Find("soul").GetComponent<UILabel>() ;
		m_UIGetJewel		= m_UIPOPGetTreasure.transform.Find("jewel").GetComponent<UILabel>() ;
		m_UIGetJewelIcon	= m_UIGetJewel.transform.Find("icon").GetComponent<UISprite>() ;
		m_UIGetKey			= m_UIPOPGetTreasure.transform.Find("key").GetComponent<UILabel>() ;
		m_UIGetAccessory	= m_UIPOPGetTreasure.transform.Find("accesory").GetComponent<icon_accesory>() ;
		m_UIGetAccessory.Init(0) ;
		m_UIGetAccessoryName= m_UIGetAccessory.transform.Find("name").GetComponent<UILabel>() ;
	}


	public void Open( int nIndex , bool nRemove )
	{
		this.gameObject.SetActive(true) ;
		m_OpenTimer	= 1 ;
		
		// A negative index is a slot-purchase request that has no slot to read.
		if( nIndex < 0 )
		{
			m_Sort	= -1 ;
		}
		else
		{
			m_Sort	= DEF.gTreasure[nIndex] ;
		}
		m_Index	= nIndex ;
		
		// Sort 4 boxes stay blocked while DEF.gEventIndex is below 6, and the popup hides again
		// after the alert.
		if( m_Sort == 4 && DEF.gEventIndex < 6 )
		{
			m_POP.Open( "alert_treasure_yet" ) ;
			this.gameObject.SetActive(false) ;
			return ;
		}
		
		// All four title views are hidden so that only the chosen one shows.
		m_UIPOPOpenKey.gameObject.SetActive(false) ;
		m_UIPOPOpenVideo.gameObject.SetActive(false) ;
		m_UIPOPGetTreasure.gameObject.SetActive(false) ;
		m_UIPOPOpenSlot.gameObject.SetActive(false) ;

		if( m_Sort == -1 )
		{
			m_UIPOPOpenSlot.gameObject.SetActive(true) ;

			int i ;
			int nCount = 0 ;
			// Counts every slot that is already unlocked, meaning its value is 0 or more.
			for( i=0 ; i<DEF.gTreasure.Length ; ++i )
			{
				if( DEF.gTreasure[i] >= 0 )
				{
					nCount++ ;
				}
			}			
			// Three unlocked slots give 50 + 150 = 200; five or more reach the cap of 300.
			m_Need	= 50 + (nCount*50) ;
			m_Need	= m_Need > 300 ? 300 : m_Need ;
			m_UIOpenCash.text = "" + m_Need ;
		}
		else if( m_Sort == 1 )	// 광고 보고 오픈
		{
			m_UIPOPOpenVideo.gameObject.SetActive(true) ;
		}
		else if( nRemove == true )
		{
			m_UIPOPOpenKey.gameObject.SetActive(true) ;			
		}
		else
		{
			// Key price by sort: 2 costs 2 and 3 costs 5; any other value, including 4, costs 7.
			if( m_Sort == 2 )
			{
				m_Need = 2 ;
			}
			else if( m_Sort == 3 )
			{
				m_Need = 5 ;
			}
			else
			{
				m_Need = 7 ;
			}
			m_UIKeyCount.text	= "" + m_Need ;

			// Opens at once; with too few keys, OnClick_Open shows an alert and hides the popup.
			this.OnClick_Open() ;
		}
	}

	// 상자 파괴
	public void OnClick_Delete()
	{
		// Destroying only empties the slot; no reward is rolled.
		DEF.gTreasure[m_Index]	= 0 ;
		DEF.SAVE() ;
		m_UIPOPTreasure.Refresh() ;
		this.gameObject.SetActive(false) ;
	}


	public void OnClick_Close()
	{
		this.gameObject.SetActive(false) ;
	}



	// 상자 열기 슬롯 비용 Open
	public void OnClick_OpenSlot()
	{
		if( DEF.Cash>=m_Need )
		{
			// The negated price is passed, so UseCash deducts it.
			DEF.UseCash( -m_Need ) ;
		
			int i ;
			// Unlocks only the first locked slot found, setting it to empty (0).
			for( i=0 ; i<DEF.gTreasure.Length ; ++i )
			{
				if( DEF.gTreasure[i] < 0 )
				{				
					DEF.gTreasure[i]	= 0 ;
					break ;
				}
			}
			DEF.SAVE() ;
			DEF.SAVE_DEVICE() ;
			m_UIPOPTreasure.Refresh() ;
		}
		else
		{
			m_POP.Open( "alert_less_cash" ) ;
		}
		this.OnClick_Close() ;
	}


	public void OnClick_ShowVideo()
	{
		// Cleared before the ad so that a leftover true value cannot open the box early.
		gVideo	= false ;
		// A false return means no ad was shown; the open itself happens later in
		// UpdateVideoResult.
		if( !MyUnityAds.ShowUnityAds( MyUnityAds.FROM.OPEN_TREASURE ) )
		{
			m_POP.Open( "alert_not_ready_video" ) ;
		}
	}





	// 상자 열기
	public void OnClick_Open()
	{
		// The same check as in Open, because this method is also reached from the key button and
		// the video path.
		if( m_Sort == 4 && DEF.gEventIndex < 6 )
		{
			m_POP.Open( "alert_treasure_yet" ) ;
			this.gameObject.SetActive(false) ;
			return ;
		}

		if( DEF.gKey >= m_Need )
		{
			// The slot value is read before it is cleared because it selects the reward tier.
			int nTreasure	= DEF.gTreasure[m_Index] ;
			DEF.gTreasure[m_Index]	= 0 ;
			DEF.gKey -= m_Need ;

			DEF.SAVE() ;
			DEF.SAVE_DEVICE() ;

			this.ShowResult( nTreasure ) ;
			m_UIPOPTreasure.Refresh() ;
		}
		else
		{
			m_POP.Open( "alert_less_key" ) ;
			this.gameObject.SetActive(false) ;
		}
	}


	public void OnClick_getReward()
	{
		DEF.gAverageBox++ ;

		// ShowResult activates at most one reward label, and this chain grants the first active
		// one; a box level outside 1 to 4 activates none, so only the counter changes.
		if( m_UIGetCash.gameObject.activeSelf == true )
		{
			DEF.UseCash( m_GetReward ) ;
		}
		else if( m_UIGetCoin.gameObject.activeSelf == true )
		{
			DEF.PlusCoin( m_GetRewardCoin ) ;
		}
		else if( m_UIGetEmble.gameObject.activeSelf == true )
		{
			DEF.UseEmble( m_GetReward ) ;
		}
		else if( m_UIGetSoul.gameObject.activeSelf == true )
		{
			DEF.UseSoul( m_GetReward ) ;
		}
		else if( m_UIGetJewel.gameObject.activeSelf == true )
		{
			DEF.UseJewel( m_GetRewardJewelSort , m_GetReward ) ;
		}
		else if( m_UIGetKey.gameObject.activeSelf == true )
		{
			DEF.gKey	+= m_GetReward ;
			m_UIPOPTreasure.Refresh() ;
		}
		else if( m_UIGetAccessory.gameObject.activeSelf == true )
		{
			DEF.AccesoryADD( m_GetReward ) ;
		}

		DEF.SAVE() ;
		DEF.SAVE_DEVICE() ;
		this.OnClick_Close() ;
	}



	// Update is called once per frame
	void Update () 
	{
		this.UpdateOpen() ;
		this.UpdateVideoResult() ;

		// With the result view showing, the back key collects the reward instead of just closing.
		if( DEF.gBACKKEY == true )
		{
			DEF.gBACKKEY = false ;
			
			if( m_UIPOPGetTreasure.gameObject.activeSelf == true )
			{
				this.OnClick_getReward() ;
			}
			else
			{
				this.OnClick_Close() ;
			}
		}
	}


	void UpdateVideoResult()
	{
		if( gVideo == true )
		{
			gVideo	= false ;			
			m_Need	= 0 ;
			// With m_Need at 0, the key check passes whenever DEF.gKey is not negative.
			this.OnClick_Open() ;
		}
	}

	void UpdateOpen()
	{
		if( m_OpenTimer > 0 )
		{
			m_OpenTimer++ ;
			// The timer is incremented first, so i starts at 0: scale rises 0.98, 0.99 … 1.03 over
			// i = 0 to 5, falls 1.02, 1.01, 1.00 for i = 6 to 8, and at i = 9 it stays at 1.0 and
			// the timer stops.
			int i = m_OpenTimer - 2 ;
			float scale = 1.0f ;
			if( i < 6 )
			{
				scale = 0.98f + (0.01f*i) ;
			}
			else if( i < 9 )
			{
				scale = 1.02f - (0.01f*(i-6)) ;
			}
			else
			{
				m_OpenTimer = 0 ;
			}
			m_TempVec.Set( scale , scale , scale ) ;
			m_UIPOP.transform.localScale	= m_TempVec ;
		}
	}


	void ShowResult( int nLevel )
	{
		m_OpenTimer	= 1 ;
		
		m_UIPOPOpenKey.gameObject.SetActive(false)  ;
		m_UIPOPOpenVideo.gameObject.SetActive(false)  ;
		m_UIPOPGetTreasure.gameObject.SetActive(true)  ;
		
		m_UIGetCash.gameObject.SetActive(false) ;
		m_UIGetCoin.gameObject.SetActive(false) ;
		m_UIGetEmble.gameObject.SetActive(false) ;
		m_UIGetSoul.gameObject.SetActive(false) ;
		m_UIGetJewel.gameObject.SetActive(false) ;
		m_UIGetKey.gameObject.SetActive(false) ;
		m_UIGetAccessory.gameObject.SetActive(false) ;

		// Levels 1 and 3 both use the medium table, 2 uses low and 4 uses high.
		if( nLevel == 1 )
		{
			this.SetResultMidium() ;
		}
		
		if( nLevel == 2 )
		{
			this.SetResultLow() ;
		}

		if( nLevel == 3 )
		{
			this.SetResultMidium() ;
		}

		if( nLevel == 4 )
		{
			this.SetResultHigh() ;
		}
	}


	void SetResultLow()
	{
		// 10000 divides evenly by 100, so 0–99 are equally likely: 60% cash 3, 5% soul 3, 35%
		// coin.
		int nRand = Random.Range( 0 , 10000 ) % 100 ;

		if( nRand < 60 )
		{
			m_GetReward	= 3 ;					
			m_UIGetCash.gameObject.SetActive(true) ;
			m_UIGetCash.text	= "" + m_GetReward ;
		}
		else if( nRand < 65 )
		{
			m_GetReward	= 3 ;
			m_UIGetSoul.gameObject.SetActive(true) ;
			m_UIGetSoul.text	= "" + m_GetReward ;
		}			
		else
		{
			m_GetRewardCoin		= DEF_Balancing.getBuyCoinVideo ;
			m_UIGetCoin.gameObject.SetActive(true) ;
			m_UIGetCoin.text	= DEF_String.ShowShort( m_GetRewardCoin.ToString() );
		}
	}


	void SetResultMidium()
	{		
		// 40% cash 15, 20% coin at 150% of the base amount, 40% emble.
		int nRand = Random.Range( 0 , 10000 ) % 100 ;
		
		if( nRand < 40 )
		{
			m_GetReward	= 15 ;
			m_UIGetCash.gameObject.SetActive(true) ;
			m_UIGetCash.text	= "" + m_GetReward ;
		}
		else if( nRand < 60 )
		{
			m_GetRewardCoin		= DEF_Balancing.getBuyCoinVideo ;
			m_GetRewardCoin		*= 150 ;
			m_GetRewardCoin		/= 100 ;
			m_UIGetCoin.gameObject.SetActive(true) ;
			m_UIGetCoin.text	= DEF_String.ShowShort( m_GetRewardCoin.ToString() );
		}
		else
		{
			// nRand is 60–99 here, so the bonus is 0–90; nRand 73 with DEF.gResetCount 2 gives
			// (200+30)*5 = 1150.
			m_GetReward		= 200 + ((nRand%10)*10) ;
			m_GetReward		*= ((DEF.gResetCount*2)+1) ;
			m_UIGetEmble.gameObject.SetActive(true) ;
			m_UIGetEmble.text	= DEF_String.ShowShort( m_GetReward.ToString() );
		}
	}


	void SetResultHigh()
	{
		// 10000 is not a multiple of 90, so values 0–9 come up 112 times out of 10000 and the
		// others 111.
		int nRand = Random.Range( 0 , 10000 ) % 90 ;

		bool isAllHave	= true ;
		int i ;
		// isAllHave stays true only when every DEF.AccesoryList(i) is negative.
		for( i=0 ; i<DEF.gAccesory.Length ; ++i )
		{
			if( DEF.AccesoryList(i) >= 0 )
			{
				isAllHave = false ;
				break ;
			}
		}
		
		if( isAllHave == true )
		{
			// Forcing 33 always lands in the accessory band, where index 5 is given.
			nRand = 33 ;
		}
		
		// Bands: 0–9 give cash 30, 10–79 an accessory, 80–89 souls.
		if( nRand < 10 )
		{
			m_GetReward	= 30 ;
			m_UIGetCash.gameObject.SetActive(true) ;
			m_UIGetCash.text	= "" + m_GetReward ;
		}
		else if( nRand < 80 )
		{						
			if( isAllHave == true )
			{
				m_GetReward	= 5 ;
			}
			else
			{
				// Picks accessory 0–5; for example, 47 gives 5.
				m_GetReward	= (nRand%6) ;
			}
			
			m_UIGetAccessory.gameObject.SetActive(true) ;
			m_UIGetAccessory.Refresh( m_GetReward ) ;

			m_TempStr.Remove( 0 , m_TempStr.Length ) ;
			// Grades are 1-based, hence the -1 when indexing the grade names.
			m_TempStr.Append( GLOBAL.ACCESSORY_GRADE[ DEF.getAccesoryGrade(m_GetReward)-1 ] ) ;
			// The skill code picks the name suffix; any other code leaves only the grade text.
			if( DEF_Accesory.AccessorySkill(m_GetReward) == 14 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[0] ) ;
			}
			else if( DEF_Accesory.AccessorySkill(m_GetReward) == 16 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[1] ) ;
			}
			else if( DEF_Accesory.AccessorySkill(m_GetReward) == 21 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[2] ) ;
			}
			else if( DEF_Accesory.AccessorySkill(m_GetReward) == 23 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[3] ) ;
			}
			else if( DEF_Accesory.AccessorySkill(m_GetReward) == 31 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[4] ) ;
			}
			else if( DEF_Accesory.AccessorySkill(m_GetReward) == 32 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[5] ) ;
			}
			else if( DEF_Accesory.AccessorySkill(m_GetReward) == 35 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[6] ) ;
			}
			else if( DEF_Accesory.AccessorySkill(m_GetReward) == 36 )
			{
				m_TempStr.Append( GLOBAL.ACCESSORY_NAME[7] ) ;
			}			
			m_UIGetAccessoryName.text	= m_TempStr.ToString() ;
		}
		else
		{
			// Integer division: DEF.gDungeon1LV 37 gives 15 + 7 = 22 souls.
			m_GetReward	= 15 + (DEF.gDungeon1LV/5) ;
			m_UIGetSoul.gameObject.SetActive(true) ;
			m_UIGetSoul.text	= "" + m_GetReward ;
		}
	}
}

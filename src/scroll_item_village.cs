/*
 * Drives one row of the village shop list for the building at m_Index. Init positions the row and
 * caches its widgets, Refresh and SetBuilding redraw level, income, timer and upgrade cost, and
 * OnClick_UP or Auto_Up spend DEF.Coin to raise the building level. Each shop's sale timer is a
 * start time kept through DEF.GetBuildingTime: UpdateGage measures elapsed time against the
 * building's period, pays the shop's gold and restarts the timer when a period completes, and
 * redraws the gage and time label. m_CheckCoinOk records whether the upgrade button is drawn as
 * affordable, so it is restyled only when that changes.
 */
using UnityEngine;
using ScottGarland;
using System.Text;

public class scroll_item_village : MonoBehaviour {
	// --------------------------------------------------------------------------------------
	private int		m_Index	= -1;
	private int		m_UPEffect	= 0;
	private long		m_NowTime	= 0;
	/// <summary>
	/// Set once a tap has started the first sale timer; cleared when a sale completes and by
	/// AfterReset.
	/// </summary>
	private bool		m_Once	=false;
	private Vector3		m_TempVec	= new Vector3();
	
	System.Text.StringBuilder		m_TempStr		= new System.Text.StringBuilder();
	System.Text.StringBuilder		m_TempStrTerm	= new System.Text.StringBuilder();
	// --------------------------------------------------------------------------------------
	// UI
	private pop				m_POP		= null;
	private UISprite		m_UIBuilding		= null;
	private UILabel			m_UINameText		= null;
	private UILabel			m_UIGetGold			= null;
	private UILabel			m_UITime			= null;
	private UISprite		m_UITimeGage		= null;
	private UILabel			m_UIUpGold			= null;
	private UILabel			m_UIPlusGold		= null;
	private UISprite		m_UIUpGoldBT		= null;
	private BigInteger		m_UPGoldBigInt		= 0;
	// --------------------------------------------------------------------------------------
	// Reference
	private page_village	m_PageVillage	= null;
	private pop_village_cash	m_POPCash	= null;
	// --------------------------------------------------------------------------------------
	private string		m_BuildingName;
	// --------------------------------------------------------------------------------------
	private village_up_button		m_UIButtonUP			= null;
	/// <summary>
	/// Seconds accumulated by UpdateGage; on reaching 1 it is zeroed, and the time label is redrawn
	/// only on that frame, about once per second. Refresh sets it to 1 so the next UpdateGage
	/// redraws at once.
	/// </summary>
	float		m_CheckFrame	= 1.0f;
	
	/// <summary>
	/// Fill amount last drawn on the gage, compared step by step in UpdateGage.
	/// </summary>
	float		m_ShowGage	= 1.0f;
	private string		m_TempString;
	BigInteger	m_BigShopGold	= 0;
	
	int		m_MoveEffect	= 0;
	/// <summary>
	/// Mirrors whether ButtonOn or ButtonOff ran last.
	/// </summary>
	bool		m_CheckCoinOk	= false;
	// --------------------------------------------------------------------------------------
	
	public void AfterReset()
	{
		m_Once		=false;
		// ------------
		Refresh();
	}
	
	public void Init( int nIndex, bool nMax )
	{
		m_Index		= nIndex;
		// ------------
		if( nMax == false ) {
			// Rows are stacked 128 units apart downward by index, so index 3 sits at y = -384;
			// with nMax the position is left as it is.
			m_TempVec.Set( 0, -128 * m_Index, 0 );
			transform.localPosition = m_TempVec;
		}
		// ------------
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
		m_POPCash = m_PageVillage.transform.Find("pop_village_cash").GetComponent<pop_village_cash>();
		m_UIBuilding = transform.Find("building").GetComponent<UISprite>();
		m_UINameText = transform.Find("name").GetComponent<UILabel>();
		m_UIGetGold = transform.Find("get_gold").GetComponent<UILabel>();
		m_UITime = transform.Find("time").GetComponent<UILabel>();
		m_UITimeGage = transform.Find("time_gage").GetComponent<UISprite>();
		m_UIUpGold = transform.Find("need_gold").GetComponent<UILabel>();
		m_UIUpGoldBT = transform.Find("button").GetComponent<UISprite>();
		m_UIPlusGold = transform.Find("plus_gold").GetComponent<UILabel>();
		m_UIButtonUP	= m_UIUpGoldBT.transform.Find("touch").GetComponent<village_up_button>();
		m_UIButtonUP.Init(nIndex);
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append("shop_");
		m_TempStr.Append((m_Index+1).ToString());
		m_UIBuilding.spriteName = m_TempStr.ToString();
		m_BuildingName	= GLOBAL.VILLAGE_NAME[m_Index];
	}
	
	public void Refresh()
	{
		SetBuilding();
		m_UPGoldBigInt	= DEF_Balancing_Village.getVillage_UpgradeGold( m_Index, DEF.VillageBuildingLevel(m_Index) );
		m_UIUpGold.text	= DEF_String.ShowShort(m_UPGoldBigInt.ToString());
		m_CheckFrame	= 1.0f;
	}
	
	/// <summary>
	/// A tap on a built shop whose timer never ran (the first one, opened with the village) starts
	/// its sale once; each sale then restarts the timer in UpdateGage.
	/// </summary>
	public void OnClick_Once()
	{
		if( m_Once == false && DEF.VillageBuildingLevel(m_Index) > 0 && DEF.GetBuildingTime(m_Index) == 0 ) {
			m_Once	= true;
			DEF.SetBuildingTime( m_Index, DEF.GetSystemTime() );
			DEF.SAVE();
		}
	}
	
	/// <summary>
	/// Offers to finish the running timer at once for gems (pop_village_cash).
	/// </summary>
	public void OnClick_SaveOnce()
	{
		if( DEF.GetBuildingTime(m_Index) > 0 ) {
			m_POPCash.Open( m_Index );
		}
	}
	
	public bool Auto_Up()
	{
		m_UPGoldBigInt	= DEF_Balancing_Village.getVillage_UpgradeGold( m_Index, DEF.VillageBuildingLevel(m_Index) );
		int		nLevel	= DEF.VillageBuildingLevel(m_Index);
		// Auto upgrade never builds an unbuilt shop (level 0) and stops at level 100000; both
		// cases return false.
		if( nLevel == 0 || nLevel >= 100000 ) {
			return	false;
		}
		if( DEF.Coin >= m_UPGoldBigInt ) {
			DEF.MinusCoin( m_UPGoldBigInt );
			BuildingLevelUP( m_Index, nLevel );
			DEF.DEBUG("Auto_Up !!!!!!!!!!!!!!!!");
			// gLastShopSuccess is set and saved the first time the building at index 24 reaches
			// level 100000.
			if( DEF.gLastShopSuccess == 0 ) {
				if( m_Index == 24 && DEF.VillageBuildingLevel(m_Index) >= 100000 ) {
					DEF.gLastShopSuccess	= 1;
					DEF.SAVE();
				}
			}
			m_UPEffect	= 1;
			// Income is recomputed after the level change, and the labels are then updated here
			// directly rather than through Refresh.
			DEF_Balancing_Village.setVillage_GetGold( m_Index );
			m_UIGetGold.text = DEF_String.ShowShort(DEF_Balancing_Village.getVillage_GetGold(m_Index,false).ToString());
			m_UPGoldBigInt	= DEF_Balancing_Village.getVillage_UpgradeGold( m_Index, DEF.VillageBuildingLevel(m_Index) );
			m_UIUpGold.text	= DEF_String.ShowShort(m_UPGoldBigInt.ToString());
			m_TempStr.Remove( 0, m_TempStr.Length );
			m_TempStr.Append("LV.");
			m_TempStr.Append(DEF.VillageBuildingLevel(m_Index).ToString() );
			m_TempStr.Append("\n");
			m_TempStr.Append( m_BuildingName );
			m_UINameText.text = m_TempStr.ToString();
			// Indices 3 and above raise event 1 on each upgrade, as OnClick_UP does.
			if( m_Index >= 3 ) {
				DEF_EVENT.DoEvent( 1 );
			}
			return	true;
		}
		return	false;
	}
	
	public void ResetAllOff()
	{
		m_PageVillage.ResetOff();
	}
	
	public void ResetOff()
	{
		m_UIButtonUP.OnClick_AutoOff();
	}
	
	public void OnClick_UP()
	{
		// Manual taps are ignored while the button's auto mode is active.
		if( m_UIButtonUP.IsActive() == true ) {
			return;
		}
		m_UPGoldBigInt	= DEF_Balancing_Village.getVillage_UpgradeGold( m_Index, DEF.VillageBuildingLevel(m_Index) );
		int		nLevel	= DEF.VillageBuildingLevel(m_Index);
		if( nLevel >= 100000 ) {
			return;
		}
		
		if( DEF.Coin >= m_UPGoldBigInt ) {
			m_PageVillage.ButtonSound();
			DEF.MinusCoin( m_UPGoldBigInt );
			
			//-- Village Lv Up
			DEF.DEBUG("Village Level : " + nLevel);
			
			// The first build of a shop while DEF.gRankingItem_vip[3] is set jumps to 10000 levels
			// per point, capped at 100000: a value of 3 gives level 30000, 12 gives 100000.
			if( DEF.gRankingItem_vip[3] > 0 && nLevel == 0 ) {
				DEF.DEBUG(" Ranking Item !!!!!!!!!!!!!!!!!!!!!!!!!!!1 ");
				nLevel	= 10000 * DEF.gRankingItem_vip[3];
				nLevel	= (nLevel<=100000)?nLevel:100000;
				DEF.SetVillageBuildingLevel( m_Index, nLevel );
			}
			else {
				BuildingLevelUP( m_Index, nLevel );
			}
			
			m_UIUpGoldBT.GetComponent<motion_button>().Play();
			m_UPEffect	= 1;
			
			// If no sale timer is running yet, the upgrade starts one from the current time.
			if( DEF.GetBuildingTime(m_Index) == 0 ) {
				DEF.SetBuildingTime( m_Index, DEF.GetSystemTime() );
			}
			
			DEF.SAVE();
			Refresh();
			m_PageVillage.RefreshManagerIcon();
			
			if( m_Index >= 3 ) {
				DEF_EVENT.DoEvent( 1 );
			}
		}
	}
	
	public void MoveEffect()
	{
		m_MoveEffect	= 1;
	}
	
	// --------------------------------------------------------------------------------------
	void BuildingLevelUP( int nIndex, int nLevel )
	{
		// Random.Range(0,10000) % 100 spreads evenly over 0 to 99, so the pop_dimention value acts
		// as a percent chance of two levels instead of one: a value of 15 gives two levels on 15
		// of 100 rolls.
		int		nCheckSkill	= Random.Range(0,10000)%100;
		int		nGetSkill	= pop_dimention.GetValue( 0 );
		
		if( nGetSkill > nCheckSkill ) {
			DEF.SetVillageBuildingLevel( nIndex, (nLevel+2) );
		}
		else {
			DEF.SetVillageBuildingLevel( nIndex, (nLevel+1) );
		}
	}
	
	void SetBuilding()
	{
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.VillageBuildingLevel(m_Index).ToString() );
		m_TempStr.Append("\n");
		m_TempStr.Append( m_BuildingName );
		m_UINameText.text	= m_TempStr.ToString();
		m_UIGetGold.text	= DEF_String.ShowShort(DEF_Balancing_Village.getVillage_GetGold(m_Index,false).ToString());
		
		// The full period is shown here; UpdateGage replaces it with the remaining time while a
		// timer runs.
		m_UITime.text		= DEF.GetIngTimeFormat((long)DEF_Balancing_Village.getVillage_Time(m_Index));
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append("[FFD800]+");
		m_TempStr.Append(DEF_String.ShowShort(DEF_Balancing_Village.getVillage_GetGold(m_Index,true).ToString()) );
		m_UIPlusGold.text	= m_TempStr.ToString();
		
		// Unbuilt shops are greyed; ButtonOn or ButtonOff below recolour m_UIPlusGold again, so
		// its final colour follows those calls.
		if( DEF.VillageBuildingLevel(m_Index) == 0 ) {
			m_UIPlusGold.color	= UG.COLOR( 64, 64, 64 );
			m_UIBuilding.color	= UG.COLOR( 60, 60, 60 );
		}
		else {
			m_UIPlusGold.color	= UG.COLOR( 126, 86, 34 );
			m_UIBuilding.color	= UG.COLOR( 255, 255, 255 );
		}
		
		m_UPGoldBigInt	= DEF_Balancing_Village.getVillage_UpgradeGold( m_Index, DEF.VillageBuildingLevel(m_Index) );
		// A built shop starts with the button lit and an unbuilt one dark; the coin check in
		// UpdateGage then switches it through m_CheckCoinOk when the balance says otherwise.
		if( DEF.VillageBuildingLevel(m_Index) > 0 ) {
			ButtonOn();
			
			m_UIGetGold.color	= UG.COLOR( 255, 255, 255 );
			m_UITime.color	= UG.COLOR( 255, 255, 255 );
			m_UINameText.color	= UG.COLOR( 255,255,255 );
		}
		else {
			ButtonOff();
			m_UIGetGold.color	= UG.COLOR( 135, 111, 70 );
			m_UITime.color	= UG.COLOR( 135, 111, 70 );
			m_UINameText.color	= UG.COLOR( 135, 111, 70 );
		}
	}
	
	public void UpdateGage()
	{
		// Rows not yet given an index by Init keep m_Index at -1 and are skipped.
		if( m_Index < 0 ) {
			return;
		}
		
		m_UIButtonUP.UpdateAuto();
		
		//-- Frame Check
		m_CheckFrame	+= Time.deltaTime;  
		if( m_CheckFrame >= 1.0f ) {
			m_CheckFrame	= 0.0f;
		}
		
		// The period is scaled by 10,000,000 into the units of DEF.GetSystemTime and the elapsed
		// time is scaled back by 0.0000001, so the rate and remaining time stay in the period's
		// units: with a period of 30 and half of it elapsed, the rate is 0.5 and the label shows
		// 15 left.
		long		nNeedTime	= (long)(DEF_Balancing_Village.getVillage_Time(m_Index)*10000000.0f);
		m_NowTime	= DEF.GetBuildingTime(m_Index);
		
		// Stays -1 when no timer runs, that is when the stored start time is 0.
		float		nGageRate	= -1.0f;
		
		if( m_NowTime > 0 ) {
			long		nPlus	= DEF.GetSystemTime() - m_NowTime;
			
			nGageRate	= nPlus;
			nGageRate	/= nNeedTime;
			m_NowTime	= (long)((nPlus * 0.0000001f));
			
			// A complete period pays one sale per call, whatever time has passed beyond the
			// period, and restarts the timer from the current time; m_Once is cleared as well.
			if( nGageRate >= 1.0f ) {
				nGageRate	= 0.0f;
				
				DEF.SetBuildingTime( m_Index, DEF.GetSystemTime() );
				m_Once			= false;
				m_BigShopGold = DEF_Balancing_Village.getVillage_GetGold(m_Index,false);
				// With the armor costume at slot 7 owned and its set complete, a
				// Random.Range(0,100) roll below 5 gives a 5 in 100 chance of ten times the gold.
				if( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 7 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 7) ) {
					int		ntemp	= UnityEngine.Random.Range(0,100);
					if( ntemp < 5 ) {
						m_BigShopGold	*= 10;
					}
				}
				DEF.PlusCoin( m_BigShopGold );
				if( m_CheckFrame == 0.0f && this.gameObject.activeSelf == true ) {
					m_TempString		= DEF.GetIngTimeFormat((long)DEF_Balancing_Village.getVillage_Time(m_Index));
					if( m_TempString == null ) {
						m_TempString	= "00:00";
					}
					m_UITime.text		= m_TempString;
				}
			}
			else {
				if( m_CheckFrame == 0.0f && this.gameObject.activeSelf == true ) {
					m_TempString		= DEF.GetIngTimeFormat((long)(DEF_Balancing_Village.getVillage_Time(m_Index)-m_NowTime));
					if( m_TempString == null ) {
						m_TempString	= "00:00";
					}
					m_UITime.text		= m_TempString;
				}
			}
		}
		else {
			if( m_CheckFrame == 0.0f && this.gameObject.activeSelf == true ) {
				m_TempString		= DEF.GetIngTimeFormat((long)DEF_Balancing_Village.getVillage_Time(m_Index));
				if( m_TempString == null ) {
					m_TempString	= "00:00";
				}
				m_UITime.text		= m_TempString;
			}
		}
		
		// -- Show Gage
		int		nGageFrame	= 10;
		// The gage is redrawn only when the rate moves into another step: 120 steps for periods up
		// to 10, 60 up to 60, otherwise 30. With 30 steps, rates of 0.50 and 0.52 both fall in
		// step 15 and leave the fill alone, while 0.534 reaches step 16.
		if( DEF_Balancing_Village.getVillage_Time(m_Index) <= 10 ) {
			nGageFrame	= 120;
		}
		else if( DEF_Balancing_Village.getVillage_Time(m_Index) <= 60 ) {
			nGageFrame	= 60;
		}
		else {
			nGageFrame	= 30;
		}
		if( ((int)(m_ShowGage*nGageFrame)) != ((int)(nGageRate*nGageFrame)) && this.gameObject.activeSelf == true ) {
			m_ShowGage	= nGageRate;
			m_UITimeGage.fillAmount	= m_ShowGage;
		}
		// The button is restyled only when affordability differs from m_CheckCoinOk, and only
		// while the row is active.
		if( this.gameObject.activeSelf == true ) {
			if( DEF.Coin >= m_UPGoldBigInt ) {
				if( m_CheckCoinOk != true ) {
					ButtonOn();
				}
			}
			else {
				if( m_CheckCoinOk == true ) {
					ButtonOff();
				}
			}
		}
	}
	
	void UpEffect()
	{
	}
	
	void UpdateMoveEffect()
	{
		if( m_MoveEffect > 0 ) {
			m_MoveEffect++;
			
			int		nEffect	= 0;
			if( m_MoveEffect == 2 ) {
				nEffect	= 5;
			}
			else if( m_MoveEffect == 3 ) {
				nEffect	= 4;
			}
			else if( m_MoveEffect == 4 ) {
				nEffect	= 3;
			}
			else if( m_MoveEffect == 5 ) {
				nEffect	= 2;
			}
			else if( m_MoveEffect == 6 ) {
				nEffect	= 1;
			}
			else if( m_MoveEffect == 7 ) {
				nEffect	= 0;
				m_MoveEffect	= 0;
			}
			m_TempVec = transform.localPosition;
			m_TempVec.x	= nEffect;
			transform.localPosition	= m_TempVec;
		}
	}
	
	/// <summary>
	/// ButtonOn and ButtonOff set m_CheckCoinOk, which UpdateGage reads so it does not restyle
	/// every frame.
	/// </summary>
	void ButtonOn()
	{
		m_CheckCoinOk	= true;
		m_UIUpGoldBT.spriteName	= "shop4";
		m_UIUpGoldBT.color	= UG.COLOR(255,255,255);
		m_UIUpGold.color = UG.COLOR( 255, 255, 255 );
		m_UIPlusGold.color = UG.COLOR( 255, 255, 255 );
	}
	
	void ButtonOff()
	{
		m_CheckCoinOk	= false;
		m_UIUpGoldBT.spriteName	= "shop3";
		m_UIUpGoldBT.color	= UG.COLOR(100,100,100);
		m_UIUpGold.color = UG.COLOR( 135, 111, 70 );
		m_UIPlusGold.color = UG.COLOR( 135, 111, 70 );
	}
	// --------------------------------------------------------------------------------------
}

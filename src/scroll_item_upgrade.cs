/*
 * Drives one row of an upgrade list keyed by an index. Init picks the icon and text for that
 * index, and Refresh redraws the level, the current and next effect, and the cost area from DEF
 * and DEF_Balancing_Emble. A tap goes to OnClick_Open, which either spends emble at once through
 * LevelUP or, when the cost is cash, opens the shared pop_confirm and sets m_WaitConfirm. Update
 * then polls that popup each frame through Confirm and applies the level when it reports OK.
 * Auto_LevelUP lets a held press chain several level-ups, and the m_UPEffect frame counter fades a
 * flash over the icon after a purchase.
 */
using UnityEngine;
using ScottGarland;
using System.Text;

public class scroll_item_upgrade : MonoBehaviour {
	// --------------------------------------------------------------------------------------
	private UISprite		m_UIIcon	= null;
	private UILabel			m_UILevel	= null;
	private UILabel			m_UIContentShow	= null;
	private UILabel			m_UICash	= null;
	private UILabel			m_UIEmble	= null;
	private UILabel			m_UIMax		= null;
	private UISprite		m_UIEffect	= null;
	
	private string			m_StrTitle;
	private string			m_StrContent;
	
	private motion_button	m_UIButton	= null;
	
	private pop				m_POP		= null;
	private pop_confirm		m_POPConfirm		= null;
	private int				m_Index		= 0;
	private long			m_Level		= 0;
	private pop_skill		m_PopSkill	= null;
	
	/// <summary>
	/// Zero while idle; set to 1 after an upgrade, then counted up each frame by UpEffect to fade
	/// the flash.
	/// </summary>
	private int				m_UPEffect	= 0;
	/// <summary>
	/// True between opening pop_confirm for a cash upgrade and the popup reporting OK or cancel;
	/// Confirm polls only while it is set.
	/// </summary>
	private bool			m_WaitConfirm	= false;
	/// <summary>
	/// Shared scratch buffer, cleared with Remove before every use, so it holds only the text being
	/// built at that moment.
	/// </summary>
	private System.Text.StringBuilder		m_TempStr	= new System.Text.StringBuilder();
	
	// --------------------------------------------------------------------------------------
	public void Init( int nIndex )
	{
		gameObject.SetActive( true );
		
		m_Index			= nIndex;
		m_Level			= DEF.getHeroUpgrade( nIndex );
		int		nIssue	= nIndex;
		
		// ------------
		m_TempStr.Remove( 0, m_TempStr.Length );
		// Indices 0 to 3 use hero skill icons numbered from 1 (index 0 gives hero_skill_mini_1);
		// every other index uses emble_ plus the index itself.
		if( m_Index < 4 ) {
			m_TempStr.Append("hero_skill_mini_");
			m_TempStr.Append((m_Index+1).ToString());
		}
		else {
			m_TempStr.Append("emble_");
			m_TempStr.Append(nIssue.ToString());
		}
		m_UIIcon.spriteName = m_TempStr.ToString();
		m_StrTitle	= GLOBAL.EMBLE_UP_NAME[m_Index];
		m_StrContent	= GLOBAL.EMBLE_UP_TEXT[m_Index];
		// ------------
		Refresh();
	}
	
	public void Refresh()
	{
		// m_Level is reread here so it follows each DEF.upHeroUpgrade call; LevelUP, LevelUP_Jump
		// and Confirm all rely on this Refresh to update the cached level.
		m_Level = DEF.getHeroUpgrade( m_Index );
		
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append("[ffdd00]LV.");
		m_TempStr.Append(DEF.getHeroUpgrade( m_Index ).ToString());
		m_UILevel.text	= m_TempStr.ToString();
		
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append(GLOBAL.EMBLE_UP_NAME[m_Index]);
		m_TempStr.Append(" ");
		m_TempStr.Append(m_StrContent);
		m_TempStr.Append("\n[ffffff]");
		// For indices below 4 the effect is multiplied by 100 before EffectString, which passes
		// those indices through, so an effect of 0.15 shows 15%; below the maximum the next
		// level's value follows after an arrow.
		if( m_Index < 4 ) {
			m_TempStr.Append(EffectString( DEF_Balancing_Emble.getHeroUpgradeEffect(m_Index,m_Level) * 100 ).ToString());
			if( m_Level >= DEF_Balancing_Emble.getHeroUpgradeMax(m_Index)) {
				m_TempStr.Append("%");
			}
			else {
				m_TempStr.Append("%");
				m_TempStr.Append(" ->[ff9900] ");
				m_TempStr.Append(EffectString( DEF_Balancing_Emble.getHeroUpgradeEffect(m_Index,m_Level+1) * 100 ).ToString());
				m_TempStr.Append("%");
			}
		}
		else {
			// Other indices pass the raw effect and leave any scaling to EffectString; no
			// next-level value is shown for them.
			m_TempStr.Append("[ff9900]");
			m_TempStr.Append(EffectString( DEF_Balancing_Emble.getHeroUpgradeEffect(m_Index,m_Level) ).ToString());
			if( m_Level >= DEF_Balancing_Emble.getHeroUpgradeMax(m_Index)) {
				m_TempStr.Append("%");
			}
			else {
				m_TempStr.Append("%");
			}
		}
		m_UIContentShow.text	= m_TempStr.ToString();
		m_UICash.gameObject.SetActive(false);
		m_UIEmble.gameObject.SetActive(false);
		m_UIMax.gameObject.SetActive(false);
		// Exactly one of the three cost labels ends up visible: max at the cap, otherwise emble or
		// cash.
		if( m_Level >= DEF_Balancing_Emble.getHeroUpgradeMax(m_Index) ) {
			m_UIMax.gameObject.SetActive(true);
		}
		else {
			BigInteger		nCash	= DEF_Balancing_Emble.getHeroUpgradeCash( m_Index, m_Level);
			// A negative cash cost marks an upgrade paid in emble; its honor cost is shown in
			// short form instead of a cash figure.
			if( nCash < 0 ) {
				nCash	= DEF_Balancing_Emble.getHeroUpgradeHonor( m_Index, m_Level);
				m_UIEmble.text	= DEF_String.ShowShort(nCash.ToString());
				m_UIEmble.gameObject.SetActive(true);
			}
			else {
				m_UICash.text	= nCash.ToString();
				m_UICash.gameObject.SetActive(true);
			}
		}
	}
	
	public void OnClick_Open()
	{
		// The sign of the cash cost picks the path: negative means emble spent here at once, zero
		// or more means a cash purchase that waits for pop_confirm.
		if( m_Level >= DEF_Balancing_Emble.getHeroUpgradeMax(m_Index) ) {
			return;
		}
		long		nCash	= DEF_Balancing_Emble.getHeroUpgradeCash( m_Index, m_Level);
		if( nCash < 0 ) {
			if( LevelUP() == true ) {
				m_UIButton.Play();
				m_UPEffect	= 1;
				// Index 12 also refreshes the jewel purchase info after its level changes.
				if( m_Index == 12 ) {		// cash shop
					DEF.RefreshJewelBuyInfo();
				}
				
				DEF.SAVE();
			}
			else {
				m_POP.Open( "alert_less_emble" );
			}
		}
		else {
			// The level is not raised here; Confirm applies it on a later frame once the popup
			// reports OK.
			m_POPConfirm.Open( nCash, pop_confirm.ICON.CASH );
			m_WaitConfirm	= true;
		}
	}
	
	public int Index {
		get {
			return m_Index;
		}
	}
	
	// --------------------------------------------------------------------------------------
	bool LevelUP()
	{
		// Succeeds only for an emble-priced upgrade below the cap when DEF.Emble covers the honor
		// cost; cash-priced upgrades and shortfalls return false and change nothing. UseEmble is
		// passed the negated cost.
		if( m_Level >= DEF_Balancing_Emble.getHeroUpgradeMax(m_Index) ) {
			return false;
		}
		
		BigInteger		nCash	= DEF_Balancing_Emble.getHeroUpgradeCash( m_Index, m_Level);
		if( nCash < 0 ) {
			nCash	= DEF_Balancing_Emble.getHeroUpgradeHonor( m_Index, m_Level);
			if( DEF.Emble >= nCash ) {
				DEF.UseEmble( -nCash );
				//-- Quest Success Check
				DEF_MISSION.MissionComplete(5);
				DEF.upHeroUpgrade( m_Index, 1);
				
				Refresh();
				
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Buys nCount levels at once for nCount times the honor cost of the current level, so 10
	/// levels at a cost of 50 need 500 emble; the price does not rise across the skipped levels.
	/// </summary>
	bool LevelUP_Jump( long nCount )
	{
		if( m_Level >= DEF_Balancing_Emble.getHeroUpgradeMax(m_Index) ) {
			return false;
		}
		
		BigInteger		nNeed	= DEF_Balancing_Emble.getHeroUpgradeHonor( m_Index, m_Level) * nCount;
		if( DEF.Emble >= nNeed ) {
			DEF.UseEmble( -nNeed );
			//-- Quest Success Check
			DEF_MISSION.MissionComplete(5);
			DEF.upHeroUpgrade( m_Index, nCount);
			
			Refresh();
			
			return true;
		}
		return false;
	}
	
	public bool Auto_LevelUP(int nPressCount)
	{
		// The chain length is the press count plus one, capped at 100: a press count of 5 tries 6
		// level-ups, 150 tries 100.
		long nCount = nPressCount+1;
		nCount = (nCount>100)?100:nCount;
		
		// Below level 100000 levels are bought one at a time; from there on a single LevelUP_Jump
		// of DEF.gEmbleUPStep levels is tried instead.
		if( m_Level < 100000 ) {
			for( int i = 0; i < nCount; i++ ) {
				// The first failed step ends the chain and only then plays the button, starts the
				// flash and saves, covering levels already bought; if every step succeeds the
				// method returns true without them.
				if( LevelUP() == false ) {
					m_UIButton.Play();
					m_UPEffect	= 1;
					if( m_Index == 12 ) {		// cash shop
						DEF.RefreshJewelBuyInfo();
					}
					
					DEF.SAVE();
					return	false;
				}
			}
		}
		else {
			if( LevelUP_Jump( DEF.gEmbleUPStep ) == false ) {
				m_UIButton.Play();
				m_UPEffect	= 1;
				if( m_Index == 12 ) {		// cash shop
					DEF.RefreshJewelBuyInfo();
				}
				
				DEF.SAVE();
				return	false;			
			}
		}
		return	true;
	}
	
	// --------------------------------------------------------------------------------------
	void Awake()
	{
		// Popups are found by fixed paths under UI Root and the row's widgets by child name; a
		// missing object makes GetComponent throw on the null returned by Find.
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		m_POPConfirm = GameObject.Find("UI Root").transform.Find("Camera").Find("pop_confirm").GetComponent<pop_confirm>();
		m_PopSkill = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill").GetComponent<pop_skill>();
		// ------------
		m_UIContentShow	= transform.Find("content_show").GetComponent<UILabel>();
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIEffect = m_UIIcon.transform.Find("effect").GetComponent<UISprite>();
		m_UILevel = m_UIIcon.transform.Find("level").GetComponent<UILabel>();
		
		m_UICash = transform.Find("bt_up").Find("cash").GetComponent<UILabel>();
		m_UIEmble = transform.Find("bt_up").Find("emble").GetComponent<UILabel>();
		m_UIMax = transform.Find("bt_up").Find("max").GetComponent<UILabel>();
		m_UIButton = transform.Find("bt_up").GetComponent<motion_button>();
	}
	
	/// <summary>
	/// Turns an effect into the whole number shown before a percent sign, truncating to long.
	/// Indices 0 to 3, 14 and 15 pass the value through; 4 to 13 and 16 to 25 add 0.001 and
	/// multiply by 100, so 0.05 becomes 5.1 and shows 5; any other index gives 0.
	/// </summary>
	long EffectString(double nValue)
	{
		double		nShow	= 0;
		
		if( m_Index==0) {
			nShow	= nValue;
		}
		else if( m_Index==1) {
			nShow	= nValue;
		}
		else if( m_Index==2) {
			nShow	= nValue;
		}
		else if( m_Index==3) {
			nShow	= nValue;
		}
		else if( m_Index==4) {
			// The added 0.001 keeps a value stored just under a step, such as 0.0699999, from
			// truncating one lower: it shows 7 rather than 6.
			nShow	= (nValue+0.001f) * 100;
		}
		else if( m_Index==5) {
			nShow	= (nValue+0.001f) * 100;
		}
		else if( m_Index==6) {
			nShow	= (nValue+0.001f) * 100;
		}
		else if( m_Index==7) {
			nShow	= (nValue+0.001f) * 100;
		}
		else if( m_Index==8) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==9) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==10) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==11) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==12) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==13) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==14) {
			nShow	= nValue;
		}
		else if( m_Index==15) {
			nShow	= nValue;
		}
		else if( m_Index==16) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==17) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==18) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==19) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==20) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==21) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==22) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==23) {
			nShow	= (nValue+0.0010f) * 100;
		}
		else if( m_Index==24) {
			nShow	= (nValue+0.0010f) * 100;
		}	
		else if( m_Index==25) {
			nShow	= (nValue+0.0010f) * 100;
		}	
		return	(long)nShow;
	}
	
	// --------------------------------------------------------------------------------------
	void Update()
	{
		// Confirm runs before UpEffect, so a purchase confirmed this frame starts its flash in the
		// same frame.
		Confirm();
		UpEffect();
	}
	
	void UpEffect()
	{
		// Over successive frames the counter runs from 2 to 10, fading alpha from 0.16 down to
		// 0.02; at 10 the sprite is hidden and its alpha reset to 1.
		if( m_UPEffect > 0 ) {
			m_UPEffect++;
			m_UIEffect.gameObject.SetActive(true);
			m_UIEffect.spriteName	= "basic_round";
			m_UIEffect.alpha	= 0.2f - (m_UPEffect*0.02f);
			if( m_UPEffect == 10 ) {
				m_UIEffect.alpha	= 1.0f;
				m_UIEffect.gameObject.SetActive(false);
			}
		}
	}
	
	void Confirm()
	{
		if( m_WaitConfirm == true ) {
			// Only OK or cancel clears the wait; otherwise polling resumes next frame. On OK,
			// UseItem runs on the popup before the level is raised, saved and redrawn, and the
			// purchase is logged as cash_emble_up_ plus the index.
			if( m_POPConfirm.IsOK() == true ) {
				m_POPConfirm.UseItem();
				m_WaitConfirm	= false;
				m_UPEffect	= 1;
				DEF.upHeroUpgrade( m_Index, 1);
				DEF.SAVE();
				Refresh();
				
				m_TempStr.Remove( 0, m_TempStr.Length );
				m_TempStr.Append("cash_emble_up_");
				m_TempStr.Append( m_Index.ToString() );
				MyIgaw.Log_Retention(m_TempStr.ToString());
			}
			else if( m_POPConfirm.IsCancel() == true ) {
				m_WaitConfirm	= false;
			}
		}
	}
}

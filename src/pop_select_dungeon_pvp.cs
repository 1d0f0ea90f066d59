/*
 * Runs the PVP lobby: it shows the player's hero and a server-chosen opponent as Spine skeletons,
 * and handles the confirm, ranking, reward and soul-weapon popups, hiding both skeletons while a
 * popup covers them. RefreshVsInfo fetches an opponent in a coroutine, keeps the opponent's id in
 * DEF.gPVPUser and stores its stats and equipment in static fields. UpdateRankingInfo posts a WIN,
 * LOSE or INFO result and shows the player's rank and points. The points are cached for the next
 * opponent request. Ticket counting and the countdown are driven from UpdateFreeButton against
 * DEF.gServerTime. Init must run before any other member.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;


public class pop_select_dungeon_pvp : MonoBehaviour {
	/// <summary>
	/// Regeneration interval for one ticket, multiplied by 1000 in UpdateFreeButton to get the same
	/// units as the server-time gap.
	/// </summary>
	public static int PVP_TICKET_TIME = 3600;
	
	/// <summary>
	/// Points string from the last UpdateRankingInfo reply, sent as hero_point when an opponent is
	/// requested; null until that reply arrives.
	/// </summary>
	private string m_Point;
	/// <summary>
	/// Counts RefreshVsInfo calls, so Open triggers an automatic opponent load only the first time.
	/// </summary>
	private int m_RefreshCount;
	
	/// <summary>
	/// Scratch vector and string builder reused across calls for positions, the loading spin angle
	/// and the ticket label.
	/// </summary>
	private Vector3 m_TempVec = new Vector3();
	private StringBuilder m_TempStr = new StringBuilder();
	
	/// <summary>
	/// Opponent stats parsed from fields 10 to 14 of the opponent reply; they are static so other
	/// classes can read the current opponent.
	/// </summary>
	public static long gnowEnermyATT;
	public static long gnowEnermyCRT;
	public static long gnowEnermyDEF;
	public static long gnowEnermyHP;
	public static long gnowEnermyCRTRate;
	
	/// <summary>
	/// Opponent equipment set and grade per slot. A missing item leaves the sword at 0 and every
	/// other slot at -1.
	/// </summary>
	public static int gSwordSet;
	public static int gSwordGrade;
	public static int gShieldSet;
	public static int gShieldGrade;
	public static int gHelmetSet;
	public static int gHelmetGrade;
	public static int gArmorSet;
	public static int gArmorGrade;
	public static int gWingSet;
	public static int gWingGrade;
	
	// ######################### SPINE
	private Spine.Unity.SkeletonAnimation m_EnermySpine;
	private Spine.Unity.SkeletonAnimation m_HeroSpine;
	
	
	// ######################### POP 
	private pop_hero_soulweapon		m_POPHeroWeapon;
	private pop_select_dungeon		m_POPDungeon;
	private UISprite				m_POPHeroWeaponClose;
	private pop						m_POP;
	private UISprite				m_UIPOP;
	private GameObject				m_POPFirst;
	private GameObject				m_POPSearch;
	private GameObject				m_POPSearchConfirm;
	private GameObject				m_POPLoading;
	private GameObject				m_POPLoadingEffect;
	private GameObject				m_POPPVPConfirm;
	/// <summary>
	/// Ticket cap used by UpdateFreeButton; the ticket label text hard-codes the same 5.
	/// </summary>
	private const int MAX = 5;
	
	// ########################## UI
	private UILabel		m_UIVSID;
	private UILabel		m_UIVSRankingInfo;
	private UISprite	m_UIButtonTicket;
	private UISprite	m_UIButtonCash;
	private UILabel		m_UITicket;
	private UILabel		m_UITime;
	private UILabel		m_UIWin;
	private UILabel		m_UIWinRewardCount;
	private UILabel		m_UIName;
	private UILabel		m_UIRankingInfo;
	private UILabel		m_UICash;
	private UILabel		m_UISoul;
	private UILabel		m_UIBase;
	
	private pop_pvp_reward m_POPPVPResult;
	private pop_pvp_ranking m_POPPVPRanking;
	
#region PUBLIC_FUNCTION
	public void Open(bool nFromResult){
		gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(true);
		
		m_POPPVPConfirm.gameObject.SetActive(false);
		
		// 처음인지!
		if(DEF.gPVPUser.Length <= 1){
			// 열어라
			m_POPFirst.gameObject.SetActive(true);
			
			// 히어로도 끄고
			// 적도 끄고
			m_HeroSpine.gameObject.SetActive(false);
			m_EnermySpine.gameObject.SetActive(false);
			
			// 팝업도 끄고
			m_POPHeroWeapon.gameObject.SetActive(false);
		}else{
			m_POPFirst.gameObject.SetActive(false);
			
			// REFRESH 
			if(m_RefreshCount == 0){
				RefreshVsInfo(true);
			}
		}
		
		RefreshTicketButton();
		RefreshHeroInfo();
		
		// Coming back from a fight reports WIN when gPVPWin is positive and LOSE otherwise; a
		// plain open only asks for INFO.
		if(nFromResult){
			if(DEF.gPVPWin > 0){
				UpdateRankingInfo("WIN");
			}else{
				UpdateRankingInfo("LOSE");
			}
		}else{
			UpdateRankingInfo("INFO");
		}
	}
	
	public void Close(){
		gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
		m_EnermySpine.gameObject.SetActive(false);
		
		m_POPSearch.gameObject.SetActive(false);
	}
	
	public void OnClick_StartSearchConfirm(){
		m_POPSearchConfirm.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}
	
	public void OnClick_CloseSearchConfirm(){
		m_POPSearchConfirm.gameObject.SetActive(false);
		m_EnermySpine.gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
	}
	
	public void OnClick_StartSearch(){
		// Search costs 50 cash, charged through DEF.UseCash before the refresh. The enemy skeleton
		// is left hidden here because the refresh coroutine shows it when it finishes.
		if(DEF.Cash >= 50){
			DEF.UseCash(-50);
			
			m_HeroSpine.gameObject.SetActive(true);
			
			m_POPSearchConfirm.gameObject.SetActive(false);
			
			OnClick_RefreshVsInfo();
			
		}else{
			m_POP.Open("alert_less_cash");
			m_EnermySpine.gameObject.SetActive(true);
			m_HeroSpine.gameObject.SetActive(true);
		}
	}
	
	public void OnClick_OpenRanking(){
		m_POPPVPRanking.Open();
		
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}
	
	public void OnClick_CloseRanking(){
		m_POPPVPRanking.Close();
		
		m_EnermySpine.gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
	}
	
	public void OnClick_StartPVPConfirm(){
		m_POPPVPConfirm.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}
	
	public void OnClick_ClosePVPConfirm(){
		m_POPPVPConfirm.gameObject.SetActive(false);
		
		m_EnermySpine.gameObject.SetActive(true);
		m_HeroSpine.gameObject.SetActive(true);
	}
	
	public void OnClick_StartPVPCash(){
		// Cash and tickets are only spent when StartPVP returns true, so a refused start costs
		// nothing.
		if(DEF.Cash >= 200){
			if(m_POPDungeon.StartPVP()){
				DEF.UseCash(-200);
			}
		}else{
			m_POP.Open("alert_less_cash");
		}
	}
	
	public void OnClick_StartPVPTicket(){
		// With no tickets this does nothing; RefreshTicketButton shows the cash button instead in
		// that case.
		if(DEF.gPVPTicket > 0){
			if(m_POPDungeon.StartPVP()){
				DEF.gPVPTicket--;
			}
		}
	}
	
	public void OpenReward()
	{
		// A win opens the result popup over both skeletons. A loss moves the hero to (-66, 100)
		// and plays "die" once, then opens the popup in lose mode.
		if(DEF.gPVPWin > 0){
			m_POPPVPResult.Open(true);
			
			m_EnermySpine.gameObject.SetActive(false);
			m_HeroSpine.gameObject.SetActive(false);
		}
		else{
			
			// 플레이어가 죽는다
			m_TempVec.Set(-66, 100, 0);
			m_HeroSpine.transform.localPosition = m_TempVec;
			
			m_HeroSpine.gameObject.SetActive(true);
			m_HeroSpine.state.SetAnimation(0, "die", false);
			m_HeroSpine.state.TimeScale = 1.0f;
			
			m_EnermySpine.gameObject.SetActive(false);
			m_POPPVPResult.Open(false);
		}
		
	}
	
	public void OnClick_After_Reward(){
		// 제자리로
		m_TempVec.Set(-251, 132, 0);
		m_HeroSpine.transform.localPosition = m_TempVec;
		m_HeroSpine.state.SetAnimation(0, "wait", true);
		
		m_HeroSpine.gameObject.SetActive(true);
		m_EnermySpine.gameObject.SetActive(false);
		
		m_POPHeroWeapon.Close();
		
		OnClick_RefreshVsInfo();
		RefreshHeroInfo();
	}
	
	public void OnClick_RefreshVsInfo(){
		// The loading popup is active while a request is in flight, so repeated taps cannot start
		// overlapping refreshes.
		if(!m_POPLoading.gameObject.activeSelf){
			RefreshVsInfo(false);
		}
	}
	
	public void OnClick_OpenHeroWeapon(){
		m_POPHeroWeapon.Open();
		
		m_POPHeroWeaponClose.gameObject.SetActive(true);
		
		m_EnermySpine.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(false);
	}
	
	public void OnClick_CloseHeroWeapon(){
		m_POPHeroWeapon.Close();
		
		m_POPHeroWeaponClose.gameObject.SetActive(false);
		
		m_EnermySpine.gameObject.SetActive(true);
		
		m_HeroSpine.gameObject.SetActive(true);
		
		RefreshHeroInfo();
	}
	
	public void OnClick_Back(){
		m_POPDungeon.OnClick_Back();
		
		m_EnermySpine.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Closing the intro saves the current soul-weapon info first, then asks for the first
	/// opponent.
	/// </summary>
	public void OnClick_First(){
		m_POPFirst.gameObject.SetActive(false);
		m_HeroSpine.gameObject.SetActive(true);
		
		m_POPHeroWeapon.SaveSoulWeaponInfo();
		
		OnClick_RefreshVsInfo();
	}
	
	public void OnSpine(){
		m_EnermySpine.gameObject.SetActive(true);
		
		m_UIPOP.gameObject.SetActive(true);
	}
	
	public void OffSpine(){
		m_EnermySpine.gameObject.SetActive(false);
		
		m_UIPOP.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The reward shown is for the next win (gPVPWin + 1). The -1 arguments with true dress the
	/// player's own skeleton.
	/// </summary>
	public void RefreshHeroInfo(){
		
		m_UIName.text = DEF.gRankingID;

		m_UIWin.text = GLOBAL.WIN_COUNT.Replace("[w]", DEF.gPVPWin.ToString());
		m_UIWinRewardCount.text = pop_pvp_reward.RewardCount(DEF.gPVPWin + 1).ToString();
		pop_hero_soulweapon.ChangeSword(m_HeroSpine, true, -1, -1);
		pop_hero_soulweapon.ChangeArmor(m_HeroSpine, true, -1, -1);
		pop_hero_soulweapon.ChangeHelmet(m_HeroSpine, true, -1, -1);
		pop_hero_soulweapon.ChangeShield(m_HeroSpine, true, -1, -1);
		pop_hero_soulweapon.ChangeWing(m_HeroSpine, true, -1, -1);
	}
	
	/// <summary>
	/// The request is polled in a tight loop until it finishes, so this call returns only after the
	/// reply has been handled. The reply is '@'-separated: best sword, skill, points, and a
	/// zero-based rank shown plus one, so "0" displays 1.
	/// </summary>
	public void UpdateRankingInfo(string nResult){
		DEF.DEBUG("##################### Refresh Hero Info");
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_soulweapon_refreshRaking_ver3");
		form.AddField("rankid", DEF.gRankingID);
		form.AddField("result", nResult);
		
		WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
		do{}while(! www.isDone);
		
		string _data = www.text;
		DEF.DEBUG("### Hero Info ### : " + _data);
		
		if(www.error == null){
            string[] _tempdata = _data.Split('@');
			
			string _bestsword = _tempdata[0];
			string _skill = _tempdata[1];
			string _point = _tempdata[2];
			string _ranking = _tempdata[3];
			int _gRanking = int.Parse(_ranking) + 1;
			
			m_UIRankingInfo.text = GLOBAL.PVP_RANKING_INFO.Replace("{G}", _gRanking.ToString()).Replace("{P}", _point);
			m_Point = _point;
			
			// Only after a win is the reply passed on to the result popup.
			if(DEF.gPVPWin > 0){
				m_POPPVPResult.SetInfo(_bestsword, _skill, _point, _ranking);
			}
		}
	}
	
	
	/// <summary>
	/// The count rises before the coroutine starts, so Open sees a non-zero count even while the
	/// first request is still loading.
	/// </summary>
	public void RefreshVsInfo(bool nLoad){
		m_RefreshCount++;
		DEF.DEBUG("##################### Refresh VS Info");
		StartCoroutine(StartRefreshVsInfo(nLoad));
	}
	
	/// <summary>
	/// Hides the enemy and shows the loading popup before posting, because the code after the
	/// request re-enables the enemy and hides the loading popup whether or not the request
	/// succeeded. DEF.SAVE runs in both cases as well.
	/// </summary>
	IEnumerator StartRefreshVsInfo(bool nLoad){
		m_EnermySpine.gameObject.SetActive(false);
		m_POPLoading.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.01f);
		WWWForm form = new WWWForm();
		form.AddField("page", "sc_soulweaponInfo_get_ver5");
		// nLoad asks again for the saved opponent by id; without it only beforeid is sent
		// alongside the player's id and points.
		if(nLoad){
			form.AddField("rankid", DEF.gPVPUser);
		}
		form.AddField("hero_point", m_Point);
		DEF.DEBUG("############### hero_point : " + m_Point);
		form.AddField("myid", DEF.gRankingID);
		
		DEF.DEBUG("############### myid : " + DEF.gRankingID);
		form.AddField("beforeid", DEF.gPVPUser);
		DEF.DEBUG("############### beforeid : " + DEF.gPVPUser);
		
		WWW www = new WWW("http://ranking.example/sc_gate_ver2", form);
		// While waiting, the loading graphic turns one degree about z roughly every 0.01 seconds.
		do{
			m_TempVec = m_POPLoadingEffect.transform.eulerAngles;
			m_TempVec.z++;
			m_POPLoadingEffect.transform.eulerAngles = m_TempVec;
			
			yield return new WaitForSeconds(0.01f);
		}while(! www.isDone);
		
		if(www.error == null){
			DEF.DEBUG("### PVP Info ### : " + www.text);
			
			// Fields used: 1 opponent points, 2 opponent id, 3 to 7 gear, 10 to 14 stats, 17
			// zero-based rank. A shorter reply throws here and stops the coroutine before the
			// cleanup below.
			string[] _data = www.text.Split('@');
			
			DEF.gPVPUser = _data[2];
			
			m_UIVSID.text = DEF.gPVPUser;
							
			gnowEnermyATT 	 = long.Parse(_data[10]);
			gnowEnermyCRT 	 = long.Parse(_data[11]);
			gnowEnermyDEF 	 = long.Parse(_data[12]);
			gnowEnermyHP 	 = long.Parse(_data[13]);
			gnowEnermyCRTRate 	 = long.Parse(_data[14]);
			
			int _gRanking = int.Parse(_data[17]) + 1;
			
			m_UIVSRankingInfo.text = GLOBAL.PVP_RANKING_INFO.Replace("{G}", _gRanking.ToString()).Replace("{P}", _data[1]);
			
			string[] _tempSet;
			int		 _tempInt;
			
			// Each gear field is "-" or "a#b". The set is a divided by 6 with integer division and
			// the grade is b, so "13#2" gives set 2 and grade 2.
			if(! _data[3].Equals("-")){
				_tempSet	= _data[3].Split('#');
				_tempInt	= int.Parse(_tempSet[0]);
				gSwordSet 	= _tempInt/6;
				gSwordGrade	= int.Parse(_tempSet[1]);
				pop_hero_soulweapon.ChangeSword(m_EnermySpine, false, gSwordSet, gSwordGrade);
			}else{
				pop_hero_soulweapon.ChangeSword(m_EnermySpine, false, 0, 0);
				gSwordSet = 0;
				gSwordGrade = 0;
			}
			if(! _data[4].Equals("-")){
				_tempSet	= _data[4].Split('#');
				_tempInt	= int.Parse(_tempSet[0]);
				gShieldSet 	= _tempInt/6;
				gShieldGrade	= int.Parse(_tempSet[1]);
				pop_hero_soulweapon.ChangeShield(m_EnermySpine, false, gShieldSet, gShieldGrade);
			}else{
				pop_hero_soulweapon.ChangeShield(m_EnermySpine, false, -1, -1, true);
				gShieldSet = -1;
				gShieldGrade = -1;
			}
			if(! _data[5].Equals("-")){
				_tempSet	= _data[5].Split('#');
				_tempInt	= int.Parse(_tempSet[0]);
				gHelmetSet 	= _tempInt/6;
				gHelmetGrade	= int.Parse(_tempSet[1]);
				pop_hero_soulweapon.ChangeHelmet(m_EnermySpine, false, gHelmetSet, gHelmetGrade);
			}else{
				pop_hero_soulweapon.ChangeHelmet(m_EnermySpine, false, -1, -1, true);
				gHelmetSet = -1;
				gHelmetGrade = -1;
			}
			if(! _data[6].Equals("-")){
				_tempSet	= _data[6].Split('#');
				_tempInt	= int.Parse(_tempSet[0]);
				gArmorSet 	= _tempInt/6;
				gArmorGrade	= int.Parse(_tempSet[1]);
				pop_hero_soulweapon.ChangeArmor(m_EnermySpine, false, gArmorSet, gArmorGrade);
			}else{
				pop_hero_soulweapon.ChangeArmor(m_EnermySpine, false, -1, -1, true);
				gArmorSet = -1;
				gArmorGrade = -1;
			}
			if(! _data[7].Equals("-")){
				_tempSet	= _data[7].Split('#');
				_tempInt	= int.Parse(_tempSet[0]);
				gWingSet 	= _tempInt/6;
				gWingGrade	= int.Parse(_tempSet[1]);
				pop_hero_soulweapon.ChangeWing(m_EnermySpine, false, gWingSet, gWingGrade);
			}else{
				pop_hero_soulweapon.ChangeWing(m_EnermySpine, false, -1, -1, true);
				gWingSet = -1;
				gWingGrade = -1;
			}
			
		}
		
		m_EnermySpine.gameObject.SetActive(true);
		m_EnermySpine.state.SetAnimation(0, "wait", true);
		m_EnermySpine.state.TimeScale = 1.0f;
				
		m_POPLoading.gameObject.SetActive(false);
		
		DEF.SAVE();
		
		yield return null;
	}
	
	/// <summary>
	/// Hides both buttons and then shows exactly one: the cash button at zero tickets, otherwise
	/// the ticket button with a "count / 5" label.
	/// </summary>
	private void RefreshTicketButton(){
		m_UIButtonCash.gameObject.SetActive(false);
		m_UIButtonTicket.gameObject.SetActive(false);
		
		if(DEF.gPVPTicket <= 0){
			m_UIButtonCash.gameObject.SetActive(true);
		}else{
			m_UIButtonTicket.gameObject.SetActive(true);
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append(DEF.gPVPTicket.ToString());
			m_TempStr.Append(" / 5");
			
			m_UITicket.text = m_TempStr.ToString();
		}
	}
#endregion
#region INIT	
	public void Init(pop_select_dungeon nPOPDungeon, pop_hero_soulweapon nPOPHeroWeapon){
		m_POPHeroWeapon = nPOPHeroWeapon;
		m_POPDungeon = nPOPDungeon;
		
		// The shared alert popup is looked up by absolute path under "UI Root", unlike the other
		// references, which are children of this object.
		m_POP 				= GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_UIPOP 			= transform.Find("pop").GetComponent<UISprite>(); 
		m_EnermySpine		= transform.Find("pop").Find("vs_hero_pvp").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_HeroSpine			= transform.Find("pop").Find("vs_hero").GetComponent<Spine.Unity.SkeletonAnimation>();
		
		m_POPFirst			= transform.Find("pop").Find("pop_pvp_first").gameObject;
		m_POPSearch			= transform.Find("pop").Find("pop_pvp_search").gameObject;
		m_POPSearchConfirm	= transform.Find("pop").Find("pop_pvp_search_confirm").gameObject;
		m_POPPVPConfirm		= transform.Find("pop").Find("pop_pvp_confirm").gameObject;
		m_POPLoading		= transform.Find("pop").Find("pop_pvp_load").gameObject;
		// The reward popup is given this instance during Init so it can call back here.
		m_POPPVPResult		= transform.Find("pop").Find("pop_pvp_reward").GetComponent<pop_pvp_reward>(); m_POPPVPResult.Init(this);
		m_POPPVPRanking		= transform.Find("pop_pvp_ranking").GetComponent<pop_pvp_ranking>(); m_POPPVPRanking.Init();
		
		// Must follow the m_POPLoading lookup, which it is found under.
		m_POPLoadingEffect	= m_POPLoading.transform.Find("loading").gameObject;
		
		m_UIVSID							= transform.Find("pop").Find("vs_name").GetComponent<UILabel>();
		m_UIVSRankingInfo					= m_UIVSID.transform.Find("info").GetComponent<UILabel>();
		m_UIButtonTicket					= transform.Find("pop").Find("button").GetComponent<UISprite>();
		m_UIButtonCash						= transform.Find("pop").Find("button_cash").GetComponent<UISprite>();
		m_UITicket							= m_UIButtonTicket.transform.Find("count").GetComponent<UILabel>();
		m_UITime							= transform.Find("pop").Find("time").GetComponent<UILabel>();
		m_UIWin								= transform.Find("pop").Find("win").GetComponent<UILabel>();
		m_UIWinRewardCount					= transform.Find("pop").Find("reward").Find("count").GetComponent<UILabel>();
		m_UIName							= transform.Find("pop").Find("name").GetComponent<UILabel>();
		m_UIRankingInfo						= m_UIName.transform.Find("ranking").GetComponent<UILabel>();
		m_UICash							= transform.Find("pop").Find("up").Find("cash").GetComponent<UILabel>();
		m_UISoul							= transform.Find("pop").Find("up").Find("soul").GetComponent<UILabel>();
		m_UIBase							= transform.Find("pop").Find("up").Find("base").GetComponent<UILabel>();
		
		m_POPHeroWeaponClose				= transform.Find("pop").Find("close_soul_weapon").GetComponent<UISprite>();
	}
	
	/// <summary>
	/// Nothing happens until the server time is known (greater than 0).
	/// </summary>
	public void UpdateFreeButton(){
		// 서버 타임이 업데이트 되었다!
		if(DEF.gServerTime > 0){
			
			// While the tickets are full, the timer start is pinned to the current server time and
			// the label reads MAX.
			if(DEF.gPVPTicket >= MAX){
				DEF.gPVPTime = DEF.gServerTime;
				m_UITime.text = "MAX";
			}else{
				
				// Example: a gap of 600000 against a max of 3600000 leaves 3000000, which times
				// 0.001 gives 3000 for the countdown label.
				long _gap = DEF.gServerTime - DEF.gPVPTime;
				long _max = 1000L * PVP_TICKET_TIME;
					
				// 시간이 되었다 
				if(_gap >= _max){
					// 카운트 증가
					DEF.gPVPTime = DEF.gServerTime;
					DEF.MakePVPTicket();
					
					// Reaching the cap sets the timer start to -1.
					if(DEF.gPVPTicket >= MAX){
						DEF.gPVPTime = -1L;
					}
						
					DEF.SAVE();
					
					RefreshTicketButton();
				}
				
				// 타임 세팅!
				m_UITime.text = DEF.GetIngTimeFormat((long)((_max - _gap) * 0.001f));
			}
		}
	}
	
	/// <summary>
	/// The currency labels are refreshed every physics step, so changes to DEF values appear
	/// without explicit calls.
	/// </summary>
	void FixedUpdate() {
		// 캐쉬 업데이트
		m_UICash.text = DEF.Cash.ToString();
		m_UISoul.text = DEF.Soul.ToString();
		m_UIBase.text = DEF.gSoulItemBase.ToString();
	}	
	
#endregion	
}

/*
 * Runs the main field screen of a battle loop in which the hero attacks a monster. Each frame,
 * Update refreshes the HUD, fires a timed hero attack, applies a delayed gauge refresh after each
 * hero hit, and steps a frame-counted death sequence: die frames, drops, background scroll, then
 * the next monster. The class also switches the bottom tab pages, moves in and out of dungeon
 * modes through the static gMode, and swaps Spine attachments to show costumes. Init must run
 * first, because it resolves every reference and builds the pooled effect copies. It ends by
 * clearing m_LoadSpine, so the next Update does the one-time hero and monster setup. m_EnemyHP and
 * m_EnemyMaxHP are shared by the attack, gauge, dungeon and monster-loading code.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using ScottGarland;

[System.Serializable]
public class page_field : MonoBehaviour {

	/// <summary>
	/// Field is the normal stage loop. The other values select a dungeon, and CheckWaitAttack pairs
	/// each of those with its dungeon class's gStart flag.
	/// </summary>
	public enum MODE { Field = 0, Dungeon = 1, Boss = 2, Time = 3, Infinity = 4, SoulDungeon = 5}
	/// <summary>
	/// Static, so every page_field sees one value. StartDungeon*, GoDungeon and OutDungeon set it,
	/// and attack, jewel, stage and monster-loading code branch on it.
	/// </summary>
	public static MODE				gMode;

	//*************************************
	bool			m_HeroSkillMotion;
	/// <summary>
	/// Index last passed to LoadMonster for the field, kept so OutDungeon can reload the same field
	/// monster after a dungeon.
	/// </summary>
	int				m_FieldMonsterIndex;
	/// <summary>
	/// Holds the field monster's HP while a dungeon runs: GoDungeon stores m_EnemyHP here before
	/// loading the dungeon monster, and OutDungeon restores it.
	/// </summary>
	BigInteger		m_FieldMonsterHP;
	
	/// <summary>
	/// Set when GoDungeon hides an open armor popup, so that OutDungeon can show it again on
	/// return; m_POPBankLevelUP does the same for the bank popup.
	/// </summary>
	bool			m_POPArmor;
	bool			m_POPBankLevelUP;
	
	/// <summary>
	/// Code of the last tab opened through the tab handlers: 0 village, 1 pet, 2 hero, 3 guard, 4
	/// upgrade, 5 shop. GoBeforePage reads it to reopen that tab.
	/// </summary>
	int				m_PageBeforeDungeon;
	
	/// <summary>
	/// While true, ChangeCostume returns at once, so the normal costume does not overwrite soul
	/// attachments; SoulModeOff clears it.
	/// </summary>
	bool			m_SoulMode;

	long			m_Damage;
	int				m_TapCountShow;
	float			m_TapFrame, m_MonsterAttackFrame;
	float			m_AttackFrame;
	float			m_AttackGage;
	
	/// <summary>
	/// Scratch builder shared by many methods; each user clears it with Remove(0, Length) before
	/// appending, so its content must not be relied on across calls.
	/// </summary>
	StringBuilder	m_TempStr = new StringBuilder();

	screen_intro	m_PageIntro;
	page_hero		m_PageHero;
	page_upgrade	m_PageUpgrade;
	page_pet		m_PagePet;
	page_field		m_PageField;
	page_village	m_PageVillage;
	page_accesory	m_PageAccesory;
	page_shop		m_PageShop;
	page_guard		m_PageGuard;

	pop_manager		m_POPManager;
	pop_rate 		m_POPRate;
	pop_share		m_POPShare;
	pop_treasure	m_POPTreasure;
	pop_ranking		m_POPRanking;
	pop_skill_passive m_POPPassiveSkill;
	
	RootUI			m_UIRoot;
	pop				m_POP;
	
	Camera			m_DefaultCamera;
	UICamera		m_Camera;
	/// <summary>
	/// Nine pet copies cloned from one template in Init; PetAllOff and PetRefresh walk the whole
	/// array.
	/// </summary>
	_pet[]			m_Pet;
	/// <summary>
	/// Scratch vector reused for positions and scales by many methods; its value does not carry
	/// meaning from one method to the next.
	/// </summary>
	Vector3			m_TempVec;

	/// <summary>
	/// Max HP of the current monster, set by LoadMonster; the gauge fill is m_EnemyHP divided by
	/// this.
	/// </summary>
	BigInteger		m_EnemyMaxHP;
	BigInteger		m_EnemyHP;
	int				m_HeroAttackCount;
	/// <summary>
	/// Animation speed factor recomputed by each HeroAttack: 1 while the attack interval is at
	/// least 0.3 seconds, and larger as the interval shrinks. It drives the attack animation speed,
	/// the gauge refresh delay and how early the death animation starts.
	/// </summary>
	double			m_MotionFast = 0d;
	Spine.Unity.SkeletonAnimation	m_HeroSpine, m_ManagerSpine;
	
	long			m_AttackStartSecond;
	/// <summary>
	/// Set once in Init to the position inside the current group of five kills.
	/// </summary>
	float			m_StageGage;
	Monster			m_UIMonster;
	UILabel			m_UIStageLabel;
	UISprite		m_Field, m_UI, m_UIBackGround1, m_UIBackGround2, m_UIHero, m_UIEnemyGage;
	field_background_effect  m_UIBackEffect;
	UILabel			m_UIEnemyLevel, m_UIDungeonTime
	, m_UIStageLevel, m_UIStageBefore, m_UIStageNow, m_UIStageNext;
	UISprite		m_UIStageNowGage;
	UISprite		m_UIMapGage;
	UILabel			m_UIMapGagePercent;
	UILabel			m_UIMapGageName;
	UISprite		m_UIEventRing;
	
	UISprite		m_UIBTMission, m_UIBTMissionTouch;
	UILabel			m_UIBTMissionCount;
	UISprite		m_UIButtonWeapon, m_UIButtonWeaponNew
	, m_UIBTHeroWait, m_UIBTPetWait, m_UIBTArmorWait, m_UIBTUpgradeWait
	, m_UIButtonGuardNew;
	
	UISprite		m_UIBankWait;
	
	UISprite		m_UIButtonUpgrade, m_UIButtonPet;
	UISprite		m_UIMonterDie;
	
	UILabel			m_UIJewelCount;
	UISprite		m_UIJewelArrow;
	field_skill_icon[]  m_UISkillIcon;
	UISprite[]		m_UISkillPassiveIcon;
	
	UILabel			m_UIDebug;
	UISprite		m_UIBagGage;
	UISprite		m_UIButtonReset;
	motion_button	m_UIBank;
	UILabel			m_UIBankLevel;
	
	UISprite		m_UIManagerBT, m_UIManagerBTTouch;
	UILabel			m_UISpirit, m_UIRuby;

	UILabel			m_UIPackageState;

	UISprite		m_StoryManager, m_GetArmor;
	UILabel			m_GetArmorLevel;
	field_relic_icon	m_UIRelicIcon;

	UISprite[]		m_UILock;
	GameObject		m_UIMission, m_UIGift;
	

	effect_damage[]			m_EffectDamage;
	effect_coin[]			m_EffectCoin;	
	effect_treasure			m_EffectTreasure;
	effect_coin_count[]		m_EffectCoinCount;
	effect_jewel_move[]		m_EffectJewelMove;
	effect_soul_mode		m_EffectSoulMode;

	field_event_mission		m_Event;
	field_gift				m_FieldGift;
	
	pop_jewel				m_POPJewel;
	pop_mission				m_POPMission;
	pop_open_armor			m_POPOpenArmor;	//방어구 개방
	pop_levelup_bank		m_POPOpenBankUP;	//금고 레벨업
	pop_select_dungeon		m_POPSelectDungeon;	//던전선택
	pop_bank				m_POPBank;
	pop_gift				m_POPGift;
	
	UILabel			m_UIFieldAlert;

	UISprite		m_FxBack;
	MySoundPlay		m_Sound;
	UISprite[]			m_UIDownButton;
	
	pop_vip				m_POPVIP;
	UISprite			m_UIButtonVIP;
	
	//*************************************************

	bool				m_BankOpen;
	/// <summary>
	/// Becomes true after the bank popup's start routine has run once, on the first Update after
	/// the intro screen is gone.
	/// </summary>
	float				m_AttackDownFrame;
	bool				m_AttackIng;
	int					m_AttackCount;
	/// <summary>
	/// Counts hero hits on the current monster; pet hits do not count. A value of exactly 1 when
	/// the monster dies marks a one-hit kill, and the counter returns to 0 after each death.
	/// </summary>
	int					m_CheckOneKill;
	/// <summary>
	/// Running count of one-hit kills; every fifth one raises three costume levels in Attack.
	/// </summary>
	int					m_OneKillCount;
	bool				m_AttackStart;
	/// <summary>
	/// Set on a one-hit kill and each consumed once: jewel by MakeJewel, gold by MakeCoin, stage by
	/// DEF.MonsterKill in the death sequence.
	/// </summary>
	bool				m_OneKill_Jewel, m_OneKill_Gold, m_OneKill_Stage;
	/// <summary>
	/// m_WaitRefresh is the pending delay in seconds before the gauge refreshes after a hero hit,
	/// with 0 meaning nothing is pending; m_CheckFrame accumulates elapsed time toward it.
	/// </summary>
	double				m_WaitRefresh, m_CheckFrame;
	bool				m_DamageEnd;
	/// <summary>
	/// 0 when idle; StartEnemyFinish sets it to 1, and DrawEnemyFinish then adds one per frame
	/// until the death sequence ends and resets it to 0.
	/// </summary>
	int					m_DieEffectTimer;
	/// <summary>
	/// Count of coin effects spawned by MakeCash; its value mod 3 picks one of three spawn x
	/// positions.
	/// </summary>
	int					m_MakeCash;
	/// <summary>
	/// Stages per map: in InitMonsterData, DEF.STAGE divided by this gives the map index, so stage
	/// 2500 is map 2.
	/// </summary>
	const int			MAP_CHANGE_GAB = 1000;
	int					m_BagTimer;
	int					m_StageTimer;
	int					m_EventRingShowTimer;
	/// <summary>
	/// Starts at -1 so the first nonzero mission count is always written to the label.
	/// </summary>
	int					m_ShowMissionCount = -1;
	/// <summary>
	/// Starts at -1 so the first InitMonsterData in Field mode always sees a map change and starts
	/// a background effect.
	/// </summary>
	int					m_MapIndex = -1;

	//************************
	public void OnClick_Cheat_StageJump() {
	}
	public void OnClick_OneStore() {
		Debug.Log("OnClick_OneStore");
	}

	public void AfterReset() {
		m_PageVillage.AfterReset();
		m_PageHero.AfterReset();
	}
	public void VillageRefresh() {
		m_PageVillage.RefreshInfo();
	}

	//************************
	public void OnClick_GoVillage() {
		// Each tab handler closes every other page, opens its own, sets m_PageBeforeDungeon and
		// lights only its own focus sprite. The focus indexes (0 hero, 1 village, 2 pet, 3 guard,
		// 4 upgrade, 5 shop) differ from the m_PageBeforeDungeon codes for hero and village.
		m_PageBeforeDungeon = 0;
		m_PageVillage.Open();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for (var nIdx = 0; nIdx < m_UIDownButton.Length; nIdx++)
		{
			m_UIDownButton[nIdx].gameObject.SetActive(false);
		}
		m_UIDownButton[1].gameObject.SetActive(true);
	}

	public void OnClick_GoHero() {
		// An active lock sprite means this tab is still locked, and the tap is ignored.
		// DrawButtonLock hides the locks as DEF.gEventIndex grows; lock index 1 belongs to the
		// hero tab.
		if(m_UILock[1].gameObject.activeSelf == true) {
			return;
		}
		
		m_PageBeforeDungeon = 2;
		m_PageVillage.Close();
		m_PageHero.Open();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for (var nIdx = 0; nIdx < m_UIDownButton.Length; nIdx++)
		{
			m_UIDownButton[nIdx].gameObject.SetActive(false);
		}
		m_UIDownButton[0].gameObject.SetActive(true);
		// At event index 1 with no active event (gEvent -1), opening the hero tab starts tutorial
		// step 2.
		if(DEF.gEventIndex == 1 && DEF.gEvent == -1) {
			m_UIRoot.Tutorial.Open(2);
		}
	}

	public void OnClick_GoPet() {
		// Lock index 0 belongs to the pet tab.
		if(m_UILock[0].gameObject.activeSelf == true) {
			return;
		}
		
		m_PageBeforeDungeon = 1;
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Open();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for (var nIdx = 0; nIdx < m_UIDownButton.Length; nIdx++)
		{
			m_UIDownButton[nIdx].gameObject.SetActive(false);
		}
		m_UIDownButton[2].gameObject.SetActive(true);
	}

	public void OnClick_GoGuard() {
		// Lock index 2 belongs to the guard tab.
		if(m_UILock[2].gameObject.activeSelf == true) {
			return;
		}
		m_PageBeforeDungeon = 3;
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Open();

		for (var nIdx = 0; nIdx < m_UIDownButton.Length; nIdx++)
		{
			m_UIDownButton[nIdx].gameObject.SetActive(false);
		}
		m_UIDownButton[3].gameObject.SetActive(true);
	}

	public void OnClick_GoUpgrade() {
		// Lock index 3 belongs to the upgrade tab.
		if(m_UILock[3].gameObject.activeSelf == true) {
			return;
		}
		m_PageBeforeDungeon = 4;
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Open();
		m_PageAccesory.Close();
		m_PageShop.Close();
		m_PageGuard.Close();

		for (var nIdx = 0; nIdx < m_UIDownButton.Length; nIdx++)
		{
			m_UIDownButton[nIdx].gameObject.SetActive(false);
		}
		m_UIDownButton[4].gameObject.SetActive(true);
	}

	public void OnClick_GoShop() {
		// The shop has no lock sprite, so this tab always opens.
		m_PageBeforeDungeon = 5;
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Open(0, 0);
		m_PageGuard.Close();

		for (var nIdx = 0; nIdx < m_UIDownButton.Length; nIdx++)
		{
			m_UIDownButton[nIdx].gameObject.SetActive(false);
		}
		m_UIDownButton[5].gameObject.SetActive(true);
	}
	public void OnClick_GoShop_SetScroll(int tHeight, int nTap) {
		m_PageShop.SetScroll(tHeight, nTap);
	}
	/// <summary>
	/// Opens the shop on its jewel tab without changing m_PageBeforeDungeon or the focus sprites,
	/// so GoBeforePage still returns to the earlier tab.
	/// </summary>
	public void OnClick_GoShop_TapJewel(int nJewel) {
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageUpgrade.Close();
		m_PageAccesory.Close();
		m_PageShop.Open(1, nJewel);
		m_PageShop.OnClick_Tap_2();
		m_PageGuard.Close();
	}
	/// <summary>
	/// Closes all pages except the accessory page, and leaves the focus sprites and
	/// m_PageBeforeDungeon unchanged.
	/// </summary>
	public void OnClick_JewelPOP() {
		m_PageVillage.Close();
		m_PageHero.Close();
		m_PagePet.Close();
		m_PageGuard.Close();
		m_PageUpgrade.Close();
		m_PageShop.Close();
	}

	public void OnClick_Accesory() {
		m_PageAccesory.Open();
	}
	
	public void OnClick_GetCash() {
		// A tap goes first to the coin effects: the first whose OnClick returns true takes it.
		// Only when none does, the tap reaches the treasure, which opens the full-key alert if the
		// treasure count is at its max and the treasure is shown, and otherwise touches the
		// treasure.
		bool nCoin = true;
		for(int ii = 0;ii <  m_EffectCoin.Length;ii++) {
			if(m_EffectCoin[ii].OnClick()) {
				nCoin = false;
				break;
			}
		}
		if(nCoin == true) {
			if(DEF.GetTreasureCount >= DEF.GetTreasureMax && m_EffectTreasure.IsShow()) {
				m_POPTreasure.OpenAlert();
			}
			else {
				m_EffectTreasure.OnClick_Touch();
			}
		}
	}
	public void RemoveTreasure() {
		m_EffectTreasure.OnClick_Remove();
	}

	/// <summary>
	/// True means attacks must pause. Attack and CanIAttak check it first; it holds while the
	/// tutorial value is 0, the story manager is shown, the monster is dead, the current dungeon
	/// has not started, or the server-stop flag is set.
	/// </summary>
	public bool CheckWaitAttack            
    {    
        get             
        {
			if (DEF.gTutorial == 0)
			{
				return true;
			}
			if (m_StoryManager.gameObject.activeSelf) 
			{
				return true;
			}
			if (m_EnemyHP <= 0)
			{
				return true;
			}
			if(gMode == MODE.Time && !dungeon_1.gStart)
			{
				return true;
			}
			if(gMode == MODE.Infinity && !dungeon_2.gStart)
			{
				return true;
			}
			if(gMode == MODE.Boss && !dungeon_3.gStart)
			{
				return true;
			}
			if(gMode == MODE.SoulDungeon && !dungeon_4.gStart)
			{
				return true;
			}

			if (MyCheckTimeCheat.SERVERSTOP)
			{
				return true;
			}

			return false;
        }             
    }
	/// <summary>
	/// Applies the soul variants of sword, defence, armor and helmet; the wing is not touched, so
	/// whatever wing attachment is set stays.
	/// </summary>
	public void ChangeCostume_Soul() {
		ChangeSword(true);
		ChangeDefence(true);
		ChangeArmor(true);
		ChangeHelmet(true);
	}
	/// <summary>
	/// Skipped in soul mode so the soul look is kept; otherwise rebuilds all five normal costume
	/// attachments from saved state.
	/// </summary>
	public void ChangeCostume() {
		if(m_SoulMode) {
			return;
		}
		ChangeSword(false);
		ChangeDefence(false);
		ChangeArmor(false);
		ChangeHelmet(false);
		ChangeWing(false);
	}
	public void Open() {
		ChangeCostume();
	}

	public void PetAllOff() {
		for(int nIdx = 0;nIdx < m_Pet.Length;nIdx++) {
			m_Pet[nIdx].gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Passes nReLoad to each of the nine pets in turn.
	/// </summary>
	public void PetRefresh(bool nReLoad) {
		for(int nIdx = 0;nIdx < m_Pet.Length;nIdx++) {
			if(m_Pet[nIdx].RefreshInfo(nReLoad)) {
				
			}
		}
	}

	public void Tutorial_GetEventReward() {
		m_Event.OnClick_GetReward();
	}
	/// <summary>
	/// Event counters are reset through DEF.EventCountInit before the new event is set.
	/// </summary>
	public void Tutorial_SetEvent(int nEvent) {
		DEF.EventCountInit();
		m_Event.SetEvent(nEvent);
	}
	public void Tutorial_OpenJewelPOP() {
		m_POPJewel.Open();
	}
	public void Tutorial_CloseJewelPOP() {
		m_POPJewel.OnClick_Close();
	}
	public void Tutorial_OpenMissionPOP() {
		m_POPMission.Open();
	}
	public void Tutorial_CloseMissionPOP() {
		m_POPMission.OnClick_Close();
	}
	public void Tutorial_OpenPetInfo() {
		m_PagePet.OpenSkillPOP(DEF.gPetList[0], false);
	}
	public void Tutorial_ClosePetInfo() {
		m_PagePet.CloseSkillPOP();
	}
	public void Tutorial_OpenAccesory() {
		m_PageAccesory.Open();
	}
	public void Tutorial_CloseAccesory() {
		m_PageAccesory.Close();
		// Moves the upgrade page to a fixed scroll offset of 868; Tutorial_Rescroll puts it back
		// at 0.
		m_PageUpgrade.Tutorial_SetScroll(868);
	}
	public void Tutorial_Rescroll() {
		m_PageUpgrade.Tutorial_SetScroll(0);
	}
	public void Tutorial_OpenManagerMission() {
		m_POPManager.Open();
	}
	public void Tutorial_CloseManagerMission() {
		m_POPManager.Close();
	}

	public void StartStage() {
		InitMonsterData(false);
	}
	public bool StartSkillEffect(int nSkill) {
		// Icon x steps by 60 for each skill slot: slot 0 gives 22, slot 1 gives 82, slot 2 gives
		// 142. The method always returns true.
		m_TempVec.Set(22 + nSkill * (22 + 13 + 25), 79, 0);
		StartCoroutine(FxSkillUse(nSkill));
	
		return true;
	}

	
	/// <summary>
	/// Shows the skill backdrop for one second (two half-second waits), then hides it and clears
	/// m_HeroSkillMotion, which lets the death sequence play the walk animation again.
	/// </summary>
	IEnumerator FxSkillUse(int nSkill)
	{
		m_FxBack.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		yield return new WaitForSeconds(0.5f);
		m_FxBack.gameObject.SetActive(false);
		m_HeroSkillMotion = false;
		yield return null;
	}
	
	public UISprite getUI() 
	{
		return m_UI;
	}
	public void StartTutorial()
	{
		if(DEF.gTutorial == 1)
		{
			m_UIRoot.Tutorial.gameObject.SetActive(true);
			m_UIRoot.Tutorial.Open(1);
		}
	}

	public void EndShopTutorial() 
	{
	}
	
	/// <summary>
	/// Shows the field gift and sets up the current event, then opens tutorial step 8 when the
	/// tutorial value is 8.
	/// </summary>
	public void StartGame()
	{
		m_FieldGift.gameObject.SetActive(true);
		
		m_Event.SetEvent(DEF.gEvent);
		// With no event set and a best stage of at least 200, an event is derived from the best
		// stage: 450 gives 450 / 100 + 7 = 11.
		if(DEF.gEvent < 0) {
			if(DEF.gNewBestStage >= 200) {
				m_Event.SetEvent((DEF.gNewBestStage / 100) + 7);
				DEF.DEBUG("ReMission");
			}
		}

		if(DEF.gTutorial == 8) {
			m_UIRoot.Tutorial.Open(8);
		}
	}

	public void TutorialOpenDungeon()
	{
		m_POPSelectDungeon.TutorialOpen();
	}
	/// <summary>
	/// Each StartDungeon method sets the mode and clears that dungeon's gStart, so CheckWaitAttack
	/// blocks attacks until the dungeon sets gStart again. Balancing data is then refreshed for the
	/// new mode.
	/// </summary>
	public void StartDungeon1()
	{
		gMode = MODE.Time;
		dungeon_1.gStart = false;
		DEF_Balancing.AllDataRefresh();
	}
	
	public void StartDungeon2()
	{
		gMode = MODE.Infinity;
		dungeon_2.gStart = false;
		DEF_Balancing.AllDataRefresh();
	}
	public void StartDungeon3()
	{
		gMode = MODE.Boss;
		dungeon_3.gStart = false;
		DEF_Balancing.AllDataRefresh();
	}
	public void StartSoulDungeon()
	{
		gMode = MODE.SoulDungeon;
		dungeon_4.gStart = false;
		DEF_Balancing.AllDataRefresh();
	}
	/// <summary>
	/// Hides the field UI and every page, then loads the dungeon's background and monster: 0 is
	/// Time, 1 Infinity, 2 Boss and any other value SoulDungeon. Values 3 and 100 also hide the
	/// hero, pets and manager, and 100 hides the monster as well.
	/// </summary>
	public void GoDungeon(int nDungeon)
	{
		m_UI.gameObject.SetActive(false);
		m_Field.gameObject.SetActive(false);
		m_UIRoot.gameObject.SetActive(false);
		m_PageHero.gameObject.SetActive(false);
		m_PageUpgrade.gameObject.SetActive(false);
		m_PagePet.gameObject.SetActive(false);
		m_PageVillage.gameObject.SetActive(false);
		m_PageShop.gameObject.SetActive(false);
		m_PageGuard.gameObject.SetActive(false);
		
		if(nDungeon == 3)
		{
			ChangeBackground("dungeon_soul");
			m_ManagerSpine.gameObject.SetActive(false);
			PetAllOff();
			m_HeroSpine.gameObject.SetActive(false);
		}
		else if(nDungeon == 100) 
		{
			ChangeBackground("dungeon_soul");
			m_ManagerSpine.gameObject.SetActive(false);
			PetAllOff();
			m_HeroSpine.gameObject.SetActive(false);
			m_UIMonster.gameObject.SetActive(false);
		}
		else {
			ChangeBackground("dungeon");
		}
		
		m_EffectTreasure.Hidden();
		for(int ii = 0;ii < m_EffectCoin.Length;ii++) {
        	m_EffectCoin[ii].Hidden();
		}

		// Must come before the branches below, which overwrite m_EnemyHP with the dungeon
		// monster's HP.
		m_FieldMonsterHP = m_EnemyHP;

		if(nDungeon == 0) {
			gMode = MODE.Time;
			LoadMonster(nDungeon, DEF_Balancing_Monster.getDungeon1_MaxHP, true);
			m_EnemyHP = DEF.gDungeon1HP;
		}
		else if(nDungeon == 1) {
			gMode = MODE.Infinity;
			dungeon_2.gDungeon2MaxHP = DEF_Balancing_Monster.getDungeon2_MaxHP;
			LoadMonster(nDungeon, dungeon_2.gDungeon2MaxHP, true);
			// LoadMonster in dungeon mode sets only the max HP, so each branch sets the current HP
			// itself.
			m_EnemyHP = dungeon_2.gDungeon2MaxHP;
		}
		else if(nDungeon == 2) {
			gMode = MODE.Boss;
			// Boss mode uses a fixed 100 of 100 HP; Attack skips all HP subtraction in Boss mode.
			LoadMonster(nDungeon, 100, true);
			m_EnemyHP = 100;
		}
		else {
			gMode = MODE.SoulDungeon;
		}

		float nGage = DEF_String.Gage(m_EnemyHP, m_EnemyMaxHP);
		nGage = nGage > 0f ? nGage : 0f;
		
		m_UIEnemyGage.fillAmount = nGage;
		InitHeroData();

		// The gauge fill is set above and then the gauge is hidden for the dungeon.
		m_UIEnemyGage.gameObject.SetActive(false);

		// Open popups are hidden for the dungeon, and flags remember them so that OutDungeon can
		// show them again.
		if(m_POPOpenArmor.gameObject.activeSelf == true) {
			m_POPArmor = true;
			m_POPOpenArmor.gameObject.SetActive(false);
		}
		if(m_POPOpenBankUP.gameObject.activeSelf == true) {
			m_POPBankLevelUP = true;
			m_POPOpenBankUP.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Restores the field UI and sets Field mode before LoadMonster, so that LoadMonster takes its
	/// field branch. That branch applies the boss multiplier, updates stage records and events, and
	/// fills HP to max. The saved field HP then replaces the current HP.
	/// </summary>
	public void OutDungeon() {
		m_UI.gameObject.SetActive(true);
		m_Field.gameObject.SetActive(true);
		m_UIRoot.gameObject.SetActive(true);
		m_UIBackEffect.ChangeBackGround();
		RefreshMapInfo();
		RefreshManager();
		PetRefresh(false);
		if(m_HeroSpine.gameObject.activeSelf == false) {
			m_HeroSpine.gameObject.SetActive(true);
		}
		if(m_UIMonster.gameObject.activeSelf == false) {
			m_UIMonster.gameObject.SetActive(true);
		}
		
		m_EffectTreasure.Show();
		for(int ii = 0;ii < m_EffectCoin.Length;ii++) {
        	m_EffectCoin[ii].Show();
		}

		gMode = MODE.Field;
		DEF_Balancing.AllDataRefresh();

		LoadMonster(m_FieldMonsterIndex, DEF_Balancing_Monster.getMonsterHP, false);
		
		// A field monster that was at 0 HP when the dungeon started comes back with 1 HP, so it
		// can still be hit and its death sequence runs.
		m_FieldMonsterHP = m_FieldMonsterHP <= 0 ? 1 : m_FieldMonsterHP;
		m_EnemyHP = m_FieldMonsterHP;
			
		float nGage = DEF_String.Gage(m_EnemyHP, m_EnemyMaxHP);
		nGage = nGage > 0f ? nGage : 0f;
		
		m_UIEnemyGage.fillAmount = nGage;
		
		m_POPOpenArmor.gameObject.SetActive(m_POPArmor);
		m_POPOpenBankUP.gameObject.SetActive(m_POPBankLevelUP);
				
		m_AttackStart = false;
	}

	public void MonsterSetState(Monster.DRAW nState) {
		m_UIMonster.SetState(nState);
	}
	public Monster.DRAW MonsterGetState() {
		return m_UIMonster.GetState;
	}
	/// <summary>
	/// Each call advances the meter by one, loads monster index 1 at full given HP, and saves.
	/// </summary>
	public void Dungeon2_NextMonster(BigInteger nMaxHP)
	{
		DEF.gDungeon2Meter++;
		LoadMonster(1, nMaxHP, true);
		m_EnemyHP = nMaxHP;
		
		DEF.SAVE();
	}
	public void Dungeon4_NextMonster(BigInteger nMaxHP)
	{
		LoadMonster(3, nMaxHP, true);
		m_EnemyHP = nMaxHP;

		DEF.SAVE();
	}
	/// <summary>
	/// The old atlases are detached and a collection is forced before the new atlas is loaded. Both
	/// sprites then show the same image, placed 960 apart on x, so DrawEnemyFinish can scroll them
	/// as a looping pair.
	/// </summary>
	public void ChangeBackground(string nImage) {
		m_UIBackGround1.atlas = null;
		m_UIBackGround2.atlas = null;
		System.GC.Collect();
		
		m_UIBackGround1.atlas = Resources.Load("atlas/background_"+nImage, typeof (UIAtlas)) as UIAtlas;
		m_UIBackGround2.atlas = Resources.Load("atlas/background_"+nImage, typeof (UIAtlas)) as UIAtlas;
		m_UIBackGround1.spriteName = nImage;
		m_UIBackGround2.spriteName = nImage;
		
		m_TempVec.Set(0f, 0f, 0f);
		m_UIBackGround1.transform.localPosition = m_TempVec;
		
		m_TempVec.Set(960f, 0f, 0f);
		m_UIBackGround2.transform.localPosition = m_TempVec;
	}

	/// <summary>
	/// Reopens the tab recorded in m_PageBeforeDungeon. For hero and upgrade, the sub-tab is read
	/// before reopening and set again afterwards, so the page comes back on the same sub-tab.
	/// </summary>
	public void GoBeforePage() {
		if(m_PageBeforeDungeon == 0) {
			OnClick_GoVillage();
		}
		else if(m_PageBeforeDungeon == 1) {
			OnClick_GoPet();
		}
		else if(m_PageBeforeDungeon == 2) {
			int nTap = m_PageHero.BeforeTap();

			OnClick_GoHero();
			m_PageHero.ReTap(nTap);
		}
		else if(m_PageBeforeDungeon == 3) {
			OnClick_GoGuard();
		}
		else if(m_PageBeforeDungeon == 4) {
			int nTap = m_PageUpgrade.BeforeTap();

			OnClick_GoUpgrade();
			m_PageUpgrade.ReTap(nTap);
		}
		else if(m_PageBeforeDungeon == 5) {
			OnClick_GoShop();
		}

	}
	public void GoSoulWeapon() {
		OnClick_GoUpgrade();
		m_PageUpgrade.OnClick_Tap2();
	}

	public void GoSoulStone() {
		OnClick_GoHero();
		m_PageHero.OnClick_Tap_SoulNecklace();
	}
	
	public BigInteger MonsterHP { get { return m_EnemyHP; } }
	public BigInteger MonsterMaxHP { get { return m_EnemyMaxHP; } }

	public void OnClick_Shop_Free()
	{
		// The shop handler overwrites m_PageBeforeDungeon, so the earlier value is saved and put
		// back; this shortcut does not change where GoBeforePage returns.
		int nBeforePage = m_PageBeforeDungeon;

		OnClick_GoShop();
		m_PageBeforeDungeon = nBeforePage;
		m_PageShop.OnClick_Tap_3();
	}

	public void RefreshGetArmor()
	{
		// While the info flag is 0 and the best stage is below 1500, the whole armor and relic
		// block is hidden.
		if (DEF.gInfoShow == 0 && DEF.gNewBestStage < 1500)
		{
			m_GetArmor.gameObject.SetActive(false);
			m_GetArmorLevel.gameObject.SetActive(false);
			m_UIRelicIcon.gameObject.SetActive(false);
			return;
		}

		int nIndex = DEF_COSTUME.getArmor();
		// A negative armor index shows the relic icon instead. Otherwise sprite and label are
		// built from the index: index 4 gives "icon_armor_5", labelled "STAGE " plus that armor's
		// unlock stage.
		if(nIndex < 0) {
			m_GetArmor.gameObject.SetActive(false);
			m_GetArmorLevel.gameObject.SetActive(false);
			m_UIRelicIcon.gameObject.SetActive(true);
		}
		else {
			m_GetArmor.gameObject.SetActive(true);
			m_GetArmorLevel.gameObject.SetActive(true);
			m_UIRelicIcon.gameObject.SetActive(false);

			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("icon_armor_");
			m_TempStr.Append((nIndex + 1).ToString());
			m_GetArmor.spriteName = m_TempStr.ToString();

			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("STAGE ");
			m_TempStr.Append(DEF_COSTUME.AutoOpenStage(DEF_COSTUME.SORT.ARMOR, nIndex));
			m_GetArmorLevel.text = m_TempStr.ToString();
		}
	}
	public void OpenGetArmorInfo() {
		int nIndex = DEF_COSTUME.getArmor();
		if(nIndex >= 0) {
			m_PageGuard.OnClick_Tap1();
			m_PageGuard.OpenInfo(nIndex);
		}
	}

	public void RefreshManager()
	{
		// With a manager, the camera shifts to x -50 and the enemy gauge to x 165 so the manager
		// fits; without one, both return to x 0 and 110.
		if(DEF.gManagerLevel > 0) {
			m_TempVec.Set(-50f, 0f, 0);
			m_DefaultCamera.transform.localPosition = m_TempVec;
			m_TempVec.Set(165f, 279f, 0);
			m_UIEnemyGage.transform.localPosition = m_TempVec;
			m_ManagerSpine.gameObject.SetActive(true);
		}
		else {
			m_TempVec.Set(0f, 0f, 0);
			m_DefaultCamera.transform.localPosition = m_TempVec;
			m_TempVec.Set(110f, 279f, 0);
			m_UIEnemyGage.transform.localPosition = m_TempVec;
			m_ManagerSpine.gameObject.SetActive(false);
		}
		
		ChangeManagerCostume();
	}
	
	public void RefreshGift() {
		m_POPGift.ConnectGetInfo(true);
	}

	public void StartVIP() {
		m_POPVIP.gameObject.SetActive(false);
		m_UIButtonVIP.gameObject.SetActive(false);
	}
	public void OnClick_VIP() {
		m_POPVIP.Open();
	}
	public void OnClick_VIP_Reward() {
		m_POPVIP.gameObject.SetActive(false);
		m_UIButtonVIP.gameObject.SetActive(false);
	}


	//************************************
	public void SoulModeOff()
	{
		m_EffectSoulMode.Off();
		m_SoulMode = false;

		ChangeCostume();
	}
	public void SoulModeON()
	{
	}

	public void OnClick_GoCafe() {
	}


	/// <summary>
	/// Resolves every UI and scene reference by fixed hierarchy paths and clones the pooled
	/// effects, then loads the first monster and pets. Ends by clearing m_LoadSpine so the next
	/// Update runs the hero and monster setup.
	/// </summary>
	public void Init() {
		m_UIRoot = GameObject.Find("UI Root").transform.Find("Camera").Find("RootUI").GetComponent<RootUI>();
		m_Sound = GameObject.Find("UI Root").transform.Find("MySoundPlay").GetComponent<MySoundPlay>();
		m_PageIntro = GameObject.Find("UI Root").transform.Find("Camera").Find("screen_intro").GetComponent<screen_intro>();
		
		m_PageHero = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_hero").GetComponent<page_hero>();
		m_PageUpgrade = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_upgrade").GetComponent<page_upgrade>();
		m_PagePet = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_pet").GetComponent<page_pet>();
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_PageVillage = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_village").GetComponent<page_village>();
		m_PageAccesory = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_accesory").GetComponent<page_accesory>();
		m_PageShop = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_shop").GetComponent<page_shop>();
		m_PageGuard = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_guard").GetComponent<page_guard>();
		m_POPJewel = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_jewel").GetComponent<pop_jewel>();
		m_POPBank = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_bank").GetComponent<pop_bank>();
		m_POPManager = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_manager").GetComponent<pop_manager>();
		m_POPRanking = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_ranking").GetComponent<pop_ranking>();
		m_POPRanking.Init();

		m_POPPassiveSkill = GameObject.Find("UI Root").transform.Find("screen_game").Find("pop_skill_passive").GetComponent<pop_skill_passive>();
		m_POPPassiveSkill.Init(this);
		
		m_POPRate = this.transform.Find("pop_rate").GetComponent<pop_rate>();
		m_POPShare = this.transform.Find("pop_share").GetComponent<pop_share>();
		m_POPGift = this.transform.Find("pop_gift").GetComponent<pop_gift>();
		m_POPGift.Init();
		
		m_Camera = GameObject.Find("UI Root").transform.Find("Camera").GetComponent<UICamera>();
		m_DefaultCamera = m_Camera.transform.Find("Camera").GetComponent<Camera>();

		// Each pool clones a scene template under the template's own parent, initialises each
		// copy, then hides the template. The pools hold 9 pets, 20 damage numbers, 3 cash coins, 5
		// coin counts and 10 jewel movers.
		m_Pet = new _pet[9];
		_pet nTempPet =  GameObject.Find("UI Root").transform.Find("field").Find("_pet").GetComponent<_pet>();
		for(int nIdx = 0;nIdx < m_Pet.Length;nIdx++) {
			m_Pet[nIdx] = (_pet) Instantiate(nTempPet, nTempPet.transform.position, Quaternion.identity);
			m_Pet[nIdx].transform.parent = nTempPet.transform.parent;
			m_Pet[nIdx].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_Pet[nIdx].gameObject.SetActive(true);
			m_Pet[nIdx].Init(nIdx);
		}
		nTempPet.gameObject.SetActive(false);

		//<-|NGUI
		m_EffectDamage = new effect_damage[20];
		effect_damage nTempEffect =  GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
		for(int nIdx = 0;nIdx < m_EffectDamage.Length;nIdx++) {
			m_EffectDamage[nIdx] = (effect_damage) Instantiate(nTempEffect, nTempEffect.transform.position, Quaternion.identity);
			m_EffectDamage[nIdx].transform.parent = nTempEffect.transform.parent;
			m_EffectDamage[nIdx].transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			m_EffectDamage[nIdx].gameObject.SetActive(true);
			m_EffectDamage[nIdx].Init(nIdx);
		}
		nTempEffect.gameObject.SetActive(false);
		
		m_EffectCoin = new effect_coin[3];
		effect_coin nTempCoin =  GameObject.Find("UI Root").transform.Find("field").Find("effect_cash").GetComponent<effect_coin>();
		for(int nIdx = 0;nIdx < m_EffectCoin.Length;nIdx++) {
			m_EffectCoin[nIdx] = (effect_coin) Instantiate(nTempCoin, nTempCoin.transform.position, Quaternion.identity);
			m_EffectCoin[nIdx].transform.parent = nTempCoin.transform.parent;
			m_TempVec.Set(0.08f, 0.08f, 1.0f);
			m_EffectCoin[nIdx].transform.localScale = m_TempVec;
			m_EffectCoin[nIdx].gameObject.SetActive(true);
			m_EffectCoin[nIdx].Init();
		}
		nTempCoin.gameObject.SetActive(false);

		m_EffectTreasure = GameObject.Find("UI Root").transform.Find("field").Find("effect_treasure").GetComponent<effect_treasure>();
		m_EffectTreasure.Init();

		m_EffectCoinCount = new effect_coin_count[5];
		effect_coin_count nTempCoinCount =  GameObject.Find("UI Root").transform.Find("field").Find("effect_coin_count").GetComponent<effect_coin_count>();
		for(int nIdx = 0;nIdx < m_EffectCoinCount.Length;nIdx++) {
			m_EffectCoinCount[nIdx] = (effect_coin_count) Instantiate(nTempCoinCount, nTempCoinCount.transform.position, Quaternion.identity);
			m_EffectCoinCount[nIdx].transform.parent = nTempCoinCount.transform.parent;
			m_TempVec.Set(1.0f, 1.0f, 1.0f);
			m_EffectCoinCount[nIdx].transform.localScale = m_TempVec;
			m_EffectCoinCount[nIdx].gameObject.SetActive(true);
			m_EffectCoinCount[nIdx].Init();
		}
		nTempCoinCount.gameObject.SetActive(false);
		
		// The jewel mover copies are not activated here, unlike the other pools.
		m_EffectJewelMove = new effect_jewel_move[10];
		effect_jewel_move nTempJewToCoin =  GameObject.Find("UI Root").transform.Find("field").Find("effect_jewel_move").GetComponent<effect_jewel_move>();
		for(int nIdx = 0;nIdx < m_EffectJewelMove.Length;nIdx++) {
			m_EffectJewelMove[nIdx] = (effect_jewel_move) Instantiate(nTempJewToCoin, nTempJewToCoin.transform.position, Quaternion.identity);
			m_EffectJewelMove[nIdx].transform.parent = nTempJewToCoin.transform.parent;
			
			m_TempVec.Set(0.25f, 0.25f, 1.0f);
			m_EffectJewelMove[nIdx].transform.localScale = m_TempVec;
			m_EffectJewelMove[nIdx].Init();
		}
		nTempJewToCoin.gameObject.SetActive(false);
		
		m_HeroSpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_ManagerSpine = GameObject.Find("UI Root").transform.Find("field").Find("manager_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_UIMonster = GameObject.Find("UI Root").transform.Find("field").Find("monster").GetComponent<Monster>();

		//<-|Ordinary.
		m_UIStageLevel = this.transform.Find("ui").Find("stage_level").GetComponent<UILabel>();
		m_UIEnemyGage = this.transform.Find("ui").Find("enemy_gage").GetComponent<UISprite>();
		m_UIEnemyLevel = m_UIEnemyGage.transform.Find("enemy_name").GetComponent<UILabel>();
		m_UIStageBefore = m_UIStageLevel.transform.Find("before").GetComponent<UILabel>();
		m_UIStageNow = m_UIStageLevel.transform.Find("now").GetComponent<UILabel>();
		m_UIStageNowGage = m_UIStageNow.transform.Find("gage").GetComponent<UISprite>();
		m_EffectSoulMode = m_UIStageLevel.transform.Find("effect_soul_mode").GetComponent<effect_soul_mode>();
		m_UIMapGage = m_UIStageLevel.transform.Find("map_gage").GetComponent<UISprite>();
		m_UIMapGagePercent = m_UIMapGage.transform.Find("percent").GetComponent<UILabel>();
		m_UIMapGageName = m_UIMapGage.transform.Find("name").GetComponent<UILabel>();

		m_UIEventRing = m_UIStageLevel.transform.Find("go_ring_event").GetComponent<UISprite>();
		m_UIEventRing.gameObject.SetActive(false);

		m_UIStageNext = m_UIStageLevel.transform.Find("after").GetComponent<UILabel>();
		m_UIBTMission = m_UIStageLevel.transform.Find("go_mission").GetComponent<UISprite>();
		m_UIBTMissionTouch = m_UIBTMission.transform.Find("touch").GetComponent<UISprite>();
		m_UIBTMissionCount = m_UIBTMission.transform.Find("show").GetComponent<UILabel>();
		
		m_UIManagerBT = m_UIStageLevel.transform.Find("go_manager").GetComponent<UISprite>();
		m_UIPackageState = m_UIStageLevel.transform.Find("go_event").Find("state").GetComponent<UILabel>();;
			
		m_UIManagerBTTouch = m_UIManagerBT.transform.Find("touch").GetComponent<UISprite>();
		m_UISpirit = m_UIStageLevel.transform.Find("go_dungeon").Find("spirit").GetComponent<UILabel>();
		m_UIRuby = m_UIStageLevel.transform.Find("go_dungeon").Find("ruby").GetComponent<UILabel>();
		m_UIButtonReset = m_UIStageLevel.transform.Find("go_reset").GetComponent<UISprite>();
		m_POP = GameObject.Find("UI Root").transform.Find("Camera").Find("pop").GetComponent<pop>();
		
		m_POPMission = this.transform.Find("pop_mission").GetComponent<pop_mission>();
		
		m_POPOpenArmor = this.transform.Find("pop_open_armor").GetComponent<pop_open_armor>();
		m_POPOpenBankUP = this.transform.Find("pop_levelup_bank").GetComponent<pop_levelup_bank>();
		
		m_Field = this.transform.Find("field").GetComponent<UISprite>();
		m_UI = this.transform.Find("ui").GetComponent<UISprite>();
		m_UIBackGround1 = this.transform.Find("back").Find("background1").GetComponent<UISprite>();
		m_UIBackGround2 = this.transform.Find("back").Find("background2").GetComponent<UISprite>();
		m_UIBackEffect = this.transform.Find("back").Find("effect").GetComponent<field_background_effect>();
		
		m_UIButtonPet = this.transform.Find("ui").Find("go_pet").GetComponent<UISprite>();
		m_UIButtonWeapon = this.transform.Find("ui").Find("go_hero").GetComponent<UISprite>();
		m_UIButtonUpgrade = this.transform.Find("ui").Find("go_upgrade").GetComponent<UISprite>();
		
		m_UIButtonGuardNew = this.transform.Find("ui").Find("go_guard").Find("new_armor").GetComponent<UISprite>();
		m_UIButtonWeaponNew = m_UIButtonWeapon.transform.Find("new_hero").GetComponent<UISprite>();
		
		m_UIBTHeroWait = m_UIButtonWeapon.transform.Find("wait").GetComponent<UISprite>();
		m_UIBTPetWait = m_UIButtonPet.transform.Find("wait").GetComponent<UISprite>();
		m_UIBTArmorWait = this.transform.Find("ui").Find("go_guard").Find("wait").GetComponent<UISprite>();
		m_UIBTUpgradeWait = this.transform.Find("ui").Find("go_upgrade").Find("wait").GetComponent<UISprite>();

		m_Event = this.transform.Find("ui").Find("field_event_mission").GetComponent<field_event_mission>();
		
		m_FieldGift = this.transform.Find("field").Find("field_gift").GetComponent<field_gift>();
		
		m_UIMonterDie = this.transform.Find("field").Find("die_effect").GetComponent<UISprite>();
		
		m_UIJewelCount = this.transform.Find("ui").Find("go_jewel").Find("count").GetComponent<UILabel>();
		m_UIJewelArrow = this.transform.Find("ui").Find("go_jewel").Find("arrow").GetComponent<UISprite>();

		m_UIDebug = this.transform.Find("ui").Find("fps").GetComponent<UILabel>();
		m_UIBagGage = this.transform.Find("ui").Find("go_jewel").Find("gage").GetComponent<UISprite>();
		
		m_UIBank = this.transform.Find("ui").Find("go_bank").GetComponent<motion_button>();
		m_UIBankLevel = m_UIBank.transform.Find("level").GetComponent<UILabel>();
		m_UIBankWait = m_UIBank.transform.Find("wait").GetComponent<UISprite>();
		
		m_StoryManager = this.transform.Find("tutorial_manager").GetComponent<UISprite>();
		
		m_GetArmor = m_UIStageLevel.transform.Find("armor").GetComponent<UISprite>();
		m_GetArmorLevel = m_GetArmor.transform.Find("stage").GetComponent<UILabel>();
		m_UIRelicIcon = m_UIStageLevel.transform.Find("relic").GetComponent<field_relic_icon>();

		// Focus sprites are stored by index, not in lookup order: 0 hero, 1 village, 2 pet, 3
		// guard, 4 upgrade, 5 shop. The tab handlers light them by these indexes.
		m_UIDownButton = new UISprite[6];
		m_UIDownButton[1] = this.transform.Find("ui").Find("go_village").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[0] = this.transform.Find("ui").Find("go_hero").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[2] = this.transform.Find("ui").Find("go_pet").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[3] = this.transform.Find("ui").Find("go_guard").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[4] = this.transform.Find("ui").Find("go_upgrade").Find("focus").GetComponent<UISprite>();
		m_UIDownButton[5] = this.transform.Find("ui").Find("go_shop").Find("focus").GetComponent<UISprite>();

		// Korean uses the plain tab title sprites; other languages use the same names with a "_1"
		// suffix. Each title is then resized with MakePixelPerfect.
		if (RootInit.LANGUAGE == "Korean")
		{
			this.transform.Find("ui").Find("go_village").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_2";
			this.transform.Find("ui").Find("go_hero").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_1";
			this.transform.Find("ui").Find("go_pet").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_3";
			this.transform.Find("ui").Find("go_guard").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_4";
			this.transform.Find("ui").Find("go_upgrade").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_5";
			this.transform.Find("ui").Find("go_shop").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_6";
		}
		else 
		{
			this.transform.Find("ui").Find("go_village").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_2_1";
			this.transform.Find("ui").Find("go_hero").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_1_1";
			this.transform.Find("ui").Find("go_pet").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_3_1";
			this.transform.Find("ui").Find("go_guard").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_4_1";
			this.transform.Find("ui").Find("go_upgrade").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_5_1";
			this.transform.Find("ui").Find("go_shop").Find("title").GetComponent<UISprite>().spriteName = "main_tap_text_6_1";
		}
		this.transform.Find("ui").Find("go_village").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		this.transform.Find("ui").Find("go_hero").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		this.transform.Find("ui").Find("go_pet").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		this.transform.Find("ui").Find("go_guard").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		this.transform.Find("ui").Find("go_upgrade").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		this.transform.Find("ui").Find("go_shop").Find("title").GetComponent<UISprite>().MakePixelPerfect();
		
		// Lock sprite indexes are 0 pet, 1 hero, 2 guard, 3 upgrade; the tab handlers and
		// DrawButtonLock rely on this order.
		m_UILock = new UISprite[4];
		m_UILock[0] = this.transform.Find("ui").Find("go_pet").Find("lock").GetComponent<UISprite>();
		m_UILock[1] = this.transform.Find("ui").Find("go_hero").Find("lock").GetComponent<UISprite>();
		m_UILock[2] = this.transform.Find("ui").Find("go_guard").Find("lock").GetComponent<UISprite>();
		m_UILock[3] = this.transform.Find("ui").Find("go_upgrade").Find("lock").GetComponent<UISprite>();

		m_UIFieldAlert = m_UIStageLevel.transform.Find("alert").GetComponent<UILabel>();
		
		m_UISkillIcon = new field_skill_icon[4];
		m_UISkillIcon[0] = this.transform.Find("ui").Find("skill").Find("icon1").GetComponent<field_skill_icon>();
		m_UISkillIcon[0].Init(Datamanager.SKILL.SPEED);
		m_UISkillIcon[1] = this.transform.Find("ui").Find("skill").Find("icon2").GetComponent<field_skill_icon>();
		m_UISkillIcon[1].Init(Datamanager.SKILL.ATT);
		m_UISkillIcon[2] = this.transform.Find("ui").Find("skill").Find("icon3").GetComponent<field_skill_icon>();
		m_UISkillIcon[2].Init(Datamanager.SKILL.JEWEL);
		m_UISkillIcon[3] = this.transform.Find("ui").Find("skill").Find("icon4").GetComponent<field_skill_icon>();
		m_UISkillIcon[3].Init(Datamanager.SKILL.PET);

		// Passive icons are found by name, "icon_1" to "icon_4", under skill_passive/Grid.
		m_UISkillPassiveIcon = new UISprite[4];
		for(int nIdx = 0; nIdx < m_UISkillPassiveIcon.Length;nIdx ++) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("icon_"); m_TempStr.Append(nIdx+1);
			m_UISkillPassiveIcon[nIdx] = this.transform.Find("ui").Find("skill_passive").Find("Grid").Find(m_TempStr.ToString()).GetComponent<UISprite>();
		}
		m_FxBack = this.transform.Find("field").Find("skillef_back").GetComponent<UISprite>();
		
		m_POPTreasure = this.transform.Find("pop_treasure").GetComponent<pop_treasure>();
		
		m_POPVIP = this.transform.Find("pop_vip").GetComponent<pop_vip>();
		m_POPVIP.Init(this);
		m_UIButtonVIP = m_UIStageLevel.transform.Find("go_vip").GetComponent<UISprite>();	
		m_UIButtonVIP.gameObject.SetActive(false);
		
		m_POPSelectDungeon = this.transform.Find("pop_select_dungeon").GetComponent<pop_select_dungeon>();
		m_POPSelectDungeon.Init();


		//*************************
		ChangeMonster(DEF.STAGE, false);
		PetRefresh(false);

		// Position within the current group of five: 7 kills gives (7 + 1) % 5 = 3.
		m_StageGage = (DEF.MonsterKillCount + 1) % 5;
		

		//*************************
		m_UI.gameObject.SetActive(false);
		m_FieldGift.gameObject.SetActive(false);
		if(DEF.gCheat) {
			m_UIDebug.gameObject.SetActive(true);
		}
		else {
			m_UIDebug.gameObject.SetActive(false);
		}
		m_LoadSpine = false;
	}
	
	/// <summary>
	/// Starts true so Update skips the one-time setup until Init has run and set it false.
	/// </summary>
	bool	m_LoadSpine = true;
    /// <summary>
    /// HUD draws run every frame, even while the intro screen is up; everything after the intro
    /// check waits until it closes. Then come the delayed gauge refresh, the death sequence and,
    /// outside SoulDungeon, the hero auto attack.
    /// </summary>
    void Update() {
		ShowDebug();
		if(m_LoadSpine == false) {
			m_LoadSpine = true;
			InitHeroData();
			// The completion handler is attached only once, inside this one-time setup.
			m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
			InitMonsterData(false);
			// Saved monster HP is restored only when it is above 0 and not above the base monster
			// HP; otherwise the monster keeps the full HP from InitMonsterData.
			if(DEF.gMonsterHP > 0 && DEF.gMonsterHP <= DEF_Balancing_Monster.getMonsterHP) {
				m_EnemyHP = DEF.gMonsterHP;
				float nGage = DEF_String.Gage(m_EnemyHP, m_EnemyMaxHP);
				nGage = nGage > 0f ? nGage : 0f;
				m_UIEnemyGage.fillAmount = nGage;
			}
			Open();
			RefreshManager();
		}
		
		DrawDungeonIcon();
		DrawBankLevel();
		DrawSkillIcon();
		DrawStageInfo();
		DrawButtonLock();
		DrawBagIcon();
		DrawManagerIcon();
		DrawMissionButton();

		DrawPackageState();
				
		if(m_PageIntro.gameObject.activeSelf) {
			return;
		}
		if(m_BankOpen == false) {
			m_POPBank.OnClick_Open_Start();
			m_BankOpen = true;
		}

		DrawWeaponNewInfo();
		DrawGuardNewInfo();
		DrawFieldAlert();

		DEF.NoProblem_ver1002();
		
		m_PageVillage.UpdateVillage();
		m_POPSelectDungeon.UpdateFreeButton();
		m_POPTreasure.UpdateMakeKeyTime();
		m_POPJewel.UpdateAllChangeAuto();

		m_POPRanking.UpdateState();


		//<-| Monster HP Gage And Monster Die.
		DrawHeroAttackDamage();
		DrawEnemyFinish();
		
		//<-| Auto Attack.
		if(gMode == MODE.SoulDungeon) {
		}
		else {
			HeroAttack();
		}
    }
	/// <summary>
	/// The mission button is enabled at event index 5 and above. Its badge shows the count of
	/// cleared missions, and the label is rewritten only when that count changes.
	/// </summary>
	void DrawMissionButton() {
		if(DEF.gEventIndex >= 5) {
			if(m_UIBTMissionTouch.gameObject.activeSelf == false) {
				m_UIBTMission.alpha = 1;				
				m_UIBTMissionTouch.gameObject.SetActive(true);
			}

			
			int nShowMissionCount = DEF.CheckMissionClear;
			if(nShowMissionCount > 0) {
				if(m_UIBTMissionCount.gameObject.activeSelf == false) {
					m_UIBTMissionCount.gameObject.SetActive(true);
				}
				if(m_ShowMissionCount != nShowMissionCount) {
					m_ShowMissionCount = nShowMissionCount;
					m_UIBTMissionCount.text = m_ShowMissionCount.ToString();
				}
			}
			else {
				if(m_UIBTMissionCount.gameObject.activeSelf == true) {
					m_UIBTMissionCount.gameObject.SetActive(false);
				}
			}
			
		}
		else {
			if(m_UIBTMissionTouch.gameObject.activeSelf == true) {
				m_UIBTMission.alpha = 0.3f;
				m_UIBTMissionTouch.gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// The hint sprites show for event indexes 1, 2, 4 and 6 while the tutorial is closed and no
	/// event is active. The locks drop once the index passes 1 for pet, 0 for hero, 3 for guard and
	/// 5 for upgrade, and this method never shows them again.
	/// </summary>
	void DrawButtonLock() {
		if(DEF.gEventIndex == 1 && m_UIRoot.Tutorial.gameObject.activeSelf == false && DEF.gEvent == -1) {
			if(m_UIBTHeroWait.gameObject.activeSelf == false) {
				m_UIBTHeroWait.gameObject.SetActive(true);
			}
		}
		else{
			if(m_UIBTHeroWait.gameObject.activeSelf == true) {
				m_UIBTHeroWait.gameObject.SetActive(false);
			}
		}
		if(DEF.gEventIndex == 2 && m_UIRoot.Tutorial.gameObject.activeSelf == false && DEF.gEvent == -1) {
			if(m_UIBTPetWait.gameObject.activeSelf == false) {
				m_UIBTPetWait.gameObject.SetActive(true);
			}
		}
		else{
			if(m_UIBTPetWait.gameObject.activeSelf == true) {
				m_UIBTPetWait.gameObject.SetActive(false);
			}
		}
		if(DEF.gEventIndex == 4 && m_UIRoot.Tutorial.gameObject.activeSelf == false && DEF.gEvent == -1) {
			if(m_UIBTArmorWait.gameObject.activeSelf == false) {
				m_UIBTArmorWait.gameObject.SetActive(true);
			}
		}
		else{
			if(m_UIBTArmorWait.gameObject.activeSelf == true) {
				m_UIBTArmorWait.gameObject.SetActive(false);
			}
		}
		if(DEF.gEventIndex == 6 && m_UIRoot.Tutorial.gameObject.activeSelf == false && DEF.gEvent == -1) {
			if(m_UIBTUpgradeWait.gameObject.activeSelf == false) {
				m_UIBTUpgradeWait.gameObject.SetActive(true);
			}
		}
		else{
			if(m_UIBTUpgradeWait.gameObject.activeSelf == true) {
				m_UIBTUpgradeWait.gameObject.SetActive(false);
			}
		}

		if(DEF.gEventIndex > 1 && m_UILock[0].gameObject.activeSelf == true) {
			m_UILock[0].gameObject.SetActive(false);
		}

		if(DEF.gEventIndex > 0 && m_UILock[1].gameObject.activeSelf == true) {
			m_UILock[1].gameObject.SetActive(false);
		}
		
		if(DEF.gEventIndex > 3 && m_UILock[2].gameObject.activeSelf == true) {
			m_UILock[2].gameObject.SetActive(false);
		}	
		
		if(DEF.gEventIndex > 5 && m_UILock[3].gameObject.activeSelf == true) {
			m_UILock[3].gameObject.SetActive(false);
		}		
	}
    /// <summary>
    /// Attack interval in seconds is 0.8 divided by (0.01 times the necklace value) and by (1 + pet
    /// skill 22). It is divided again by (upgrade effect + 1) while the speed skill is used in
    /// Field mode, then clamped to at least 0.05.
    /// </summary>
    void HeroAttack() {
        double nHeroSpeed = 0.800000011920929f;
		nHeroSpeed /= (0.0100f * DEF_Balancing_Weapon.getWeaponNeckless(DEF.GetHeroWeaponPlus(DEF.WEAPON.NECKLESS)))
			* (1 + (double)Datamanager.getPetSkillAbillity(22));
		if(Datamanager.gSPDUse && (int)gMode == (int)MODE.Field) {
			nHeroSpeed /= (DEF_Balancing_Emble.getHeroUpgradeEffect(0, DEF.getHeroUpgrade(0)) + 1d);
		}
		
		nHeroSpeed = (double)nHeroSpeed < 0.05000000074505806f ? 0.05000000074505806f : nHeroSpeed;
		
		// Below 0.3 seconds, m_MotionFast grows by 10 per second of shortfall: an interval of 0.2
		// gives about 1 + 0.1 × 10 = 2.
		if((double)nHeroSpeed < 0.30000001192092896f) 
		{
		    m_MotionFast = 1 + (double)((0.30000001192092896f - nHeroSpeed) * 10f);
		}
		else 
		{
		    m_MotionFast = 1d;
		}
		
		// Time builds up only while the monster is alive. Once it passes the interval, it resets
		// to 0 and one hero attack fires.
		if(m_EnemyHP > 0) {
			m_AttackFrame += Time.deltaTime;
			if(m_AttackFrame > nHeroSpeed) {
			    m_AttackFrame = 0f;
				DEF.NoProblem_ver1002();
				Attack(DEF_Balancing.Damage, DEF_Balancing.CriticalDamage, DEF_Balancing.SuperCriticalDamage
				    , effect_damage.SORT.HERO, false);
			}
		}
	}

	public void MonsterAttack() {
		m_UIMonster.SetState(Monster.DRAW.ATTACK);
	}
	
	public void PetAttack(BigInteger nDamage, BigInteger nCRT, BigInteger nSuperCRT) {
		Attack(nDamage, nCRT, nSuperCRT, effect_damage.SORT.PET, false);
	}
	/// <summary>
	/// True only when attacks are not paused and the monster still has HP.
	/// </summary>
	public bool CanIAttak() {
		if(CheckWaitAttack)
		{
			return false;
		}
		if(m_EnemyHP > 0) {
		    return true;
		}
		return false;
	}
	/// <summary>
	/// Applies one hit. Outside Boss mode it subtracts normal and critical damage, may add a soul
	/// super-critical in Field mode, may award a knight soul, and clamps HP at 0. It then plays the
	/// hero animation, starts the damage display and, if HP is 0, records one-hit kills and starts
	/// the death sequence.
	/// </summary>
	void Attack(BigInteger nDamage, BigInteger nCritical, BigInteger nSuperCrtical, effect_damage.SORT nHero, bool nManager) {
		if(CheckWaitAttack)
		{
			return;
		}
		bool nSoulCrt = false;
		//<-| Hp Check And if Die HP Minus Percent.
		if(m_EnemyHP <= 0) {
		    return;
		}
		// Boss mode leaves HP and the one-kill counter unchanged here.
		if(gMode == MODE.Boss) {
		}
		else {
			if(nHero == effect_damage.SORT.HERO) {
				m_CheckOneKill += 1;
			}
			m_EnemyHP -= nDamage;
			m_EnemyHP -= nCritical;
			if((int)gMode == (int)MODE.Field) {
				// Super-critical rolls start after more than 30 hero hits on one monster and stop
				// once the super-critical count reaches the stone's value. The roll is 0 to 99,
				// from Random.Range(0, 10000) % 100.
				if(m_CheckOneKill > 30 && DEF.gSuperCrtCount < DEF.getStoneValue(DEF.SoulStone.SUPERCRT))
				{
					int		nCheckCrtSuperValue = UnityEngine.Random.Range(0, 10000);
					nCheckCrtSuperValue = nCheckCrtSuperValue % 100;
				if(DEF_SoulWeapon.GetNowSwordSuperPercent(nCheckCrtSuperValue)) {
						DEF.gSuperCrtCount++;
						m_EnemyHP -= DEF_SoulWeapon.GetNowSwordSuperDamage(m_EnemyMaxHP);
						nSoulCrt = true;
					}
				}
			}


			// Every tenth hero hit on a monster can award a knight soul in Field mode, saved at
			// once.
			if(m_CheckOneKill % 10 == 0 && nHero == effect_damage.SORT.HERO) {
				if((int)gMode == (int)MODE.Field && DEF_Balancing.GetKnightSoul()) {
					DEF.KnightSoul++;
					DEF.gKnightOnceCount++;
					DEF.SAVE();
				}
			}

			m_EnemyHP = m_EnemyHP > 0 ? m_EnemyHP : 0;

			if((int)gMode == (int)MODE.Field) {
				// In Field mode the clamped HP is copied to DEF.gMonsterHP, which Update's setup
				// restores from.
				DEF.gMonsterHP = m_EnemyHP;
			}
		}
		
		
		if(nHero == effect_damage.SORT.HERO && nManager == false) {
			m_HeroSpine.state.SetAnimation(0, "attack", false);
			// The hero attack animation speed follows m_MotionFast, capped at 2.5.
			double nMotionFast = m_MotionFast > 2.5 ? 2.5 : m_MotionFast;
			m_HeroSpine.state.TimeScale = (float)nMotionFast;
			int nPercent = 2;
			if(DEF_COSTUME.Level(DEF_COSTUME.SORT.ARMOR, nPercent) > 0
				&& DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nPercent)) 
			{
				m_AttackCount++;
				// With the armor set at slot 2, every tenth hero attack advances
				// gCostumeAutoStatic[2], which wraps over 0 to the ability count: with count 3 it
				// runs 0, 1, 2, 3, 0.
				if(m_AttackCount % 10 == 0)
				{
					int nCostumeCount = (int)DEF_COSTUME.getAbillity(DEF_COSTUME.SORT.ARMOR, nPercent);
					DEF.gCostumeAutoStatic[nPercent]++;
					DEF.gCostumeAutoStatic[nPercent] = DEF.gCostumeAutoStatic[nPercent] % (nCostumeCount + 1);
				}
			}
		}
		
		StartDamage(nDamage, nCritical, nSoulCrt, nHero, nManager);
		
		//<-| Monster Die.
		if(m_EnemyHP <= 0) {
			// Only a monster killed by exactly one hero hit sets the one-kill flags. Every fifth
			// such kill raises the shirt, pants and sock levels at slot 6 by one.
			if(m_CheckOneKill == 1) {
				m_OneKill_Jewel = true;
				m_OneKill_Gold = true;
				m_OneKill_Stage = true;
				
				m_OneKillCount++;
				if(m_OneKillCount % 5 == 0) {
		            DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 6, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SHIRT, 6) + 1);
		            DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 6, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.PANTS, 6) + 1);
		            DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 6, DEF_COSTUME.LevelElse(DEF_COSTUME.SORT.SOCK, 6) + 1);
				}
			}
			
			m_CheckOneKill = 0;
			StartEnemyFinish();
		}
	}
	/// <summary>
	/// Picks a display delay: hero hits wait 0.25 − 0.5 × (m_MotionFast − 1) seconds, at least 0.1,
	/// so m_MotionFast 1 gives 0.25 and 1.2 gives 0.15. The first damage effect whose StartMotion
	/// returns true shows the numbers.
	/// </summary>
	void StartDamage(BigInteger nDamage, BigInteger nCritical, bool nSuperCrtical, effect_damage.SORT nIsHeroAttack, bool nManager) {
		m_WaitRefresh = 0;
		if(nIsHeroAttack == effect_damage.SORT.HERO && nManager == false) {
			m_WaitRefresh = 0.25 - (0.5 * (m_MotionFast - 1));
			m_WaitRefresh = m_WaitRefresh < 0.1f ? 0.1f : m_WaitRefresh;
			m_Sound.Sound_ATTACK();
		}

		// The damage effects get false as their last argument in SoulDungeon mode and true in
		// every other mode.
		if(gMode == MODE.SoulDungeon) {
			for(int ii = 0;ii < m_EffectDamage.Length;ii++) {
				if(m_EffectDamage[ii].StartMotion(nIsHeroAttack, (float)m_WaitRefresh, nDamage, nCritical, nSuperCrtical, false)) {
					break;
				}
			}
		}
		else {
			for(int ii = 0;ii < m_EffectDamage.Length;ii++) {
				if(m_EffectDamage[ii].StartMotion(nIsHeroAttack, (float)m_WaitRefresh, nDamage, nCritical, nSuperCrtical, true)) {
					break;
				}
			}
		}
		
		// Hero hits defer the gauge refresh: m_CheckFrame restarts and DrawHeroAttackDamage
		// refreshes once the delay has passed. Pet and manager hits refresh at once.
		if(nIsHeroAttack == effect_damage.SORT.HERO && nManager == false) {
			m_CheckFrame = 0;
			m_WaitRefresh = 0.25 - (0.5 * (m_MotionFast - 1));
			m_WaitRefresh = m_WaitRefresh < 0.1f ? 0.1f : m_WaitRefresh;
		}
		else {
			RefreshMonsterGage();
		}
	}

	/// <summary>
	/// True from the delayed refresh until the next Update call, because DrawHeroAttackDamage sets
	/// it false again whenever nothing is pending.
	/// </summary>
	public bool GetDamageEnd { get {return m_DamageEnd; } }
	/// <summary>
	/// Runs each frame: it does nothing while no delay is pending, waits until m_CheckFrame reaches
	/// the delay, then clears the delay and refreshes the gauge.
	/// </summary>
	void DrawHeroAttackDamage() {
		if(m_WaitRefresh == 0) {
			m_DamageEnd = false;
			return;
		}
		
		m_CheckFrame += Time.deltaTime;
		if(m_CheckFrame < m_WaitRefresh) {
			return;
		}
		m_DamageEnd = true;
		m_WaitRefresh = 0;
		RefreshMonsterGage();
	}
	
	/// <summary>
	/// A dead monster always tries to drop a jewel; a living one drops only when the random jewel
	/// rate passes. The gauge fill is HP over max HP, clamped at 0, and only a living monster plays
	/// the damage animation and sound.
	/// </summary>
	void RefreshMonsterGage() {
		DEF.NoProblem_ver1002();
		if(m_EnemyHP <= 0) {
			MakeJewel(false);
		}
		else if(DEF_Balancing_Jewel.JewelRate()) {
			MakeJewel(true);
		}

		float nGage = DEF_String.Gage(m_EnemyHP, m_EnemyMaxHP);
		nGage = nGage > 0f ? nGage : 0f;
		m_UIEnemyGage.fillAmount = nGage;

		if(m_EnemyHP > 0) {
			m_UIMonster.SetState(Monster.DRAW.DAMAGE);
			m_Sound.Sound_MONSTER();
		}
	}
	
	/// <summary>
	/// False while the death sequence is running.
	/// </summary>
	public bool CheckEndAttack            
    {    
        get             
        {
			if(m_DieEffectTimer > 0) {
 			    return false;
 			}
			return true;
        }             
    }
	/// <summary>
	/// Only Field mode starts the frame-counted death sequence; dungeon deaths do not run it here.
	/// </summary>
	void StartEnemyFinish() {
		if((int)gMode == (int)MODE.Field) {
			m_DieEffectTimer = 1;
		}
	}
	
	/// <summary>
	/// Frame-counted death sequence. From 20 frames in, the die sprite steps through frames "0" to
	/// "4", with drops on frame 2. On frame 5 the kill is counted and the walk starts. The
	/// background then scrolls, and after a last wait the next monster loads. With no ranking speed
	/// item, the timer ends at 62.
	/// </summary>
	void DrawEnemyFinish() {
		if(m_DieEffectTimer > 0) {
			int nDieCount = 5;
			// Faster attacks start the die animation earlier: m_MotionFast 2 gives 3, so DIE is
			// set at timer 17; the shift is capped at 15.
			int nNextMonsterCount = (int)(3 * (m_MotionFast - 1));
			nNextMonsterCount = nNextMonsterCount > 15 ? 15 : nNextMonsterCount;
			
            m_DieEffectTimer += 1;
			if(m_DieEffectTimer == 20 - nNextMonsterCount) {
				m_UIMonster.SetState(Monster.DRAW.DIE);
			}
			
			int nBackGroundCount = 22;
			int nStageMoveCount = 15;
			// A ranking speed item shortens the scroll phase (minimum 10 frames) and the final
			// wait (minimum 8 frames) in Field mode.
			if((int)gMode == (int)MODE.Field) {
	    		int nAddSpeed = DEF.gRankingItem[2];
				nBackGroundCount = 22 - nAddSpeed;
				nBackGroundCount = nBackGroundCount < 10 ? 10 : nBackGroundCount;
				nStageMoveCount = 15 - nAddSpeed;
				nStageMoveCount = nStageMoveCount < 8 ? 8 : nStageMoveCount;
			}
			int nCheckNumber = (m_DieEffectTimer - 20);
			if(nCheckNumber >= 0) {
				if(nCheckNumber < nDieCount) {
					m_UIEnemyGage.gameObject.SetActive(false);
					m_UIMonterDie.gameObject.SetActive(false);
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append(nCheckNumber);
					m_UIMonterDie.spriteName = m_TempStr.ToString();
					// On die frame 2 coins always spawn. Boss stages also roll for cash, and on
					// stages divisible by 10 they add a treasure.
					if(nCheckNumber == 2) {
						MakeCoin();
						if(DEF.CheckStageBoss) {
							MakeCash();
							if(DEF.STAGE % 10 == 0) 
							{
								m_EffectTreasure.Make();
							}
						}
					}					
				}
				else if(nCheckNumber == nDieCount) {
					m_UIMonterDie.gameObject.SetActive(false);
					// The walk animation is skipped while a skill animation is still running.
					if(m_HeroSkillMotion == false)
					{
						m_HeroSpine.state.SetAnimation(0, "walk3", false);
						m_HeroSpine.state.TimeScale = 3.400000f;
					}
					DEF.MonsterKill(m_OneKill_Stage);
					m_OneKill_Stage = false;
					m_AttackStart = false;
				}
				else if(nCheckNumber <= nDieCount + nBackGroundCount) {
					m_TempVec = m_UIBackGround1.transform.localPosition;
					if(m_MapIndex == 1) {
						// Integer step per frame is 6 + (20 − scroll frames) / 2: 22 frames give 6
						// + (−1) = 5 pixels, 18 frames give 7, and map 1 moves at half that.
						m_TempVec.x -= (6 + (20 - nBackGroundCount) / 2) / 2;
					}
					else {
						m_TempVec.x -= 6 + (20 - nBackGroundCount) / 2;
					}
					// Past −960 an image jumps right by 1920, so the two 960-wide copies keep
					// looping.
					if(m_TempVec.x < -960) {
						m_TempVec.x += 1920;
					}
					m_UIBackGround1.transform.localPosition = m_TempVec;

					m_TempVec = m_UIBackGround2.transform.localPosition;
					if(m_MapIndex == 1) {
						m_TempVec.x -= (6 + (20 - nBackGroundCount) / 2) / 2;
					}
					else {
						m_TempVec.x -= 6 + (20 - nBackGroundCount) / 2;
					}
					if(m_TempVec.x < -960) {
						m_TempVec.x += 1920;
					}
					m_UIBackGround2.transform.localPosition = m_TempVec;
					

					// The hero returns to the wait animation two frames before the scroll ends.
					if(nCheckNumber == nDieCount + nBackGroundCount - 2) {
						m_HeroSpine.state.SetAnimation(0, "wait", false);
						m_HeroSpine.state.TimeScale = 1.0f;
					}
				}
				else if(nCheckNumber == nDieCount+nBackGroundCount+nStageMoveCount) {
					m_DieEffectTimer = 0;
					// The next monster loads only if the old one is still dead. On the first
					// reset, kill counts of 26 and 56 open the share and rate popups. After
					// loading, an armor unlock or a bank level-up can open its popup.
					if(m_EnemyHP <= 0) {
						if(DEF.gResetCount == 1) {
							if(DEF.MonsterKillCount == 26) {
								m_POPShare.Open(0);
							}
							else if(DEF.MonsterKillCount == 56) {
								m_POPRate.Open(0);
							}
						}
						InitMonsterData(true);
						int nArmor = DEF_COSTUME.CheckGet();
						if(DEF_COSTUME.gOpen < 0 && nArmor >= 0) {
							DEF_COSTUME.gOpen = nArmor;
							m_PageGuard.ScrollLoad();
							m_POPOpenArmor.Open(nArmor);
						}
						if(DEF_Balancing.CheckBankUP) {
							m_POPOpenBankUP.Open();
						}
						DEF_COSTUME.CheckGetAwake();
					}
				}
			}
		}
	}
	
	public void OpenRatePOPLast() {
		StartCoroutine(OpenRatePOP());
	}
	/// <summary>
	/// Waits 30 seconds before opening the rate popup in mode 1; OpenSharePOP does the same for the
	/// share popup.
	/// </summary>
	IEnumerator OpenRatePOP()
	{
		yield return new WaitForSeconds(30);
		m_POPRate.Open(1);
		yield return null;
	}
	
	public void OpenSharePOPLast() {
		StartCoroutine(OpenSharePOP());
	}
	IEnumerator OpenSharePOP()
	{
		yield return new WaitForSeconds(30);
		m_POPShare.Open(1);
		yield return null;
	}
	
	/// <summary>
	/// The first coin-count effect whose Make returns true shows the gold; the one-kill gold flag
	/// is used up either way.
	/// </summary>
	void MakeCoin() {
		for(int nIdx = 0;nIdx < m_EffectCoinCount.Length;nIdx++) {
			if(m_EffectCoinCount[nIdx].Make(m_OneKill_Gold)) {
				break;
			}
		}
		m_OneKill_Gold = false;
	}
	
	void MakeCash() {
		int nCashRate = UnityEngine.Random.Range(0,100);
		// Rolls 0 to 99, so 58 of 100 rolls spawn cash. The spawn x cycles 5.7, 5.9 and 6.0, and
		// m_MakeCash advances only when a coin effect accepts it.
		if(nCashRate < 58) {
			for(int nIdx = 0;nIdx < m_EffectCoin.Length;nIdx++) {
				if(m_MakeCash % 3 == 0) {
					m_TempVec.Set(5.7f, 0.38f, 0);
				}
				else if(m_MakeCash % 3 == 1) {
					m_TempVec.Set(5.9f, 0.38f, 0);
				}
				else if(m_MakeCash % 3 == 2) {
					m_TempVec.Set(6.0f, 0.38f, 0);
				}

				if(m_EffectCoin[nIdx].Make(m_TempVec, nIdx)) {
					m_MakeCash++;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Only Field mode drops jewels, and none drop once the sword lock value reaches 94. The colour
	/// is picked once per drop.
	/// </summary>
	void MakeJewel(bool nPercent) {
		if((int)gMode != (int)MODE.Field) {
			return;
		}
		
		if(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) >= 94) {
			return;
		}
		
		bool nDoubleBlue = false;
		int nJewelColor = DEF_Balancing_Jewel.MakeJewel();
		// The one-kill jewel flag gives one roll of 0 to 99 against the dimension value: a value
		// of 30 doubles the amount on rolls 0 to 29.
		if(m_OneKill_Jewel == true) {
			m_OneKill_Jewel = false;
			
			int nValue = UnityEngine.Random.Range(0,10000);
			nValue = nValue % 100;
			
			int nCheckPercent = pop_dimention.GetValue(2);
			if(nCheckPercent > nValue) {
				nDoubleBlue = true;
			}
		}

		// At most nP jewel effects start per drop, so with 1 the loop stops after the first effect
		// that accepts.
		int nP = 1;

		int nUse = 0;
		for(int ii = 0;ii < m_EffectJewelMove.Length;ii++) {
			if(nDoubleBlue) {
				if(m_EffectJewelMove[ii].Make(ii, nJewelColor, DEF_Balancing_Jewel.getFromMonster(nPercent) * 2, nUse)) {
					nUse++;
					if(nUse >= nP) {
						break;
					}
				}
			}
			else {
				if(m_EffectJewelMove[ii].Make(ii, nJewelColor, DEF_Balancing_Jewel.getFromMonster(nPercent), nUse)) {
					nUse++;
					if(nUse >= nP) {
						break;
					}
				}
			}
		}
	}

	// Handling Spine animation end events (Ref: http://esotericsoftware.com/spine-unity-events#Animation-State-Events)
	void AnimationCompletedEventHandler(Spine.TrackEntry nEntry) {

		// When a walk animation ends, the hero loops wait at half speed. m_AttackFrame is set to
		// 2, so the next HeroAttack fires at once whenever the interval is under 2 seconds.
		if(nEntry.Animation.Name.StartsWith("walk")) {
			m_HeroSpine.state.SetAnimation(0, "wait", true);
			m_HeroSpine.state.TimeScale = 0.5f;
			if(nEntry.Animation.Name.StartsWith("walk")) {
				m_AttackFrame = 2;
			}
		}
		else if(nEntry.Animation.Name.StartsWith("skill")) {
			// After a skill animation, an attack animation plays with m_MotionFast as its time
			// scale.
			m_HeroSpine.state.SetAnimation(0, "attack", false);
			double nMotionFast = m_MotionFast > 2.5 ? 2.5 : m_MotionFast;

			m_HeroSpine.state.TimeScale = (float)m_MotionFast;
		}		
	}
	void InitHeroData() {
		m_HeroSpine.state.SetAnimation(0, "wait", true);
		m_HeroSpine.state.TimeScale = 0.5f;
	}
	/// <summary>
	/// Picks a monster index from STAGE − 3 to STAGE, at least 1; stage 37 gives 34 to 37. Stage 1
	/// always uses 1, stage 2 uses 1 or 2, and the first monster of each group of five uses STAGE
	/// itself.
	/// </summary>
	void InitMonsterData(bool nClear) {
		m_FieldMonsterIndex = DEF.STAGE - UnityEngine.Random.Range(0, 10000) % 4;
		if(DEF.STAGE == 1) {
			m_FieldMonsterIndex = 1;
		}
		else if(DEF.STAGE == 2) {
			m_FieldMonsterIndex = 1 + UnityEngine.Random.Range(0, 10000) % 2;
		}
		else {
			m_FieldMonsterIndex = m_FieldMonsterIndex < 1 ? 1 : m_FieldMonsterIndex;
		}
		if(DEF.MonsterKillCount % 5 == 0) {
			m_FieldMonsterIndex = DEF.STAGE;
		}
		
		LoadMonster(m_FieldMonsterIndex, DEF_Balancing_Monster.getMonsterHP, false);

		if((int)gMode == (int)MODE.Field) {
			// Clearing a boss stage sets the shirt, pants and sock levels at slot 2 to STAGE /
			// 100. Stages ending in 9 save, stages ending in 99 also save to the device, and other
			// stages refresh balancing.
			if(DEF.CheckStageBoss && nClear) {
                DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SHIRT, 2, DEF.STAGE / 100);
                DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.PANTS, 2, DEF.STAGE / 100);
                DEF_COSTUME.LevelElseSet(DEF_COSTUME.SORT.SOCK, 2, DEF.STAGE / 100);

				if(DEF.STAGE % 10 == 9) {
					DEF.SAVE();
					if(DEF.STAGE % 100 == 99)
						DEF.SAVE_DEVICE();
				}
				else {
					DEF_Balancing.AllDataRefresh();
				}
			}
			if(!RootInit.m_Cheat) {
				// A new map index starts background effect index % 6. This is skipped when the
				// RootInit cheat flag is set, and m_MapIndex then stays unchanged.
				if(m_MapIndex != DEF.STAGE / MAP_CHANGE_GAB) {
					m_MapIndex = DEF.STAGE / MAP_CHANGE_GAB;
					int nEffect = m_MapIndex % 6;
					m_UIBackEffect.StartEffect(nEffect, nClear);
				}
			}
			RefreshMapInfo();
		}
	}

	//*************************** <-| Monster Part.
	void RefreshMapInfo() {
		// Map progress is ((kills + 5) % 5000) / 5000: 1245 kills give 0.25, shown as "25.0%". The
		// tiny offset is added before formatting with one decimal.
		float nGage = ((DEF.MonsterKillCount + 5) % 5000) / (float)5000;
		m_UIMapGage.fillAmount = nGage;
		
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append((((nGage + 0.000001f) * 100f).ToString("N1")));
		m_TempStr.Append("%");
		m_UIMapGagePercent.text = m_TempStr.ToString();
		m_UIMapGageName.text = field_background_effect.gMapName;
	}
	
	/// <summary>
	/// Sets the max HP, puts the monster at (5.87, 0.34) and loads its look. In dungeons it stops
	/// there and callers set m_EnemyHP. The Field path also applies the boss multiplier, updates
	/// records, events and missions, and fills HP.
	/// </summary>
	void LoadMonster(int nIndex, BigInteger nHP, bool nDungeon) {
		m_EnemyMaxHP = nHP;
		m_TempVec = m_UIMonster.transform.localPosition;

		m_TempVec.x = 5.87f;
		m_TempVec.y = 0.34f;
		m_UIMonster.transform.localPosition = m_TempVec;
		ChangeMonster(nIndex, nDungeon);

		//<-| Start Monster Level.
		if(nDungeon == false && (int)gMode == (int)MODE.Field) {
			if(DEF.CheckStageBoss == true) {
				m_EnemyMaxHP *= 3;
			}

			// A kill count divisible by 5 marks the first monster of a stage: the total stage
			// count and the best-stage records advance. The ranking stage moves only when it is
			// already above 0 and no rank packet is pending.
			if(DEF.MonsterKillCount % 5 == 0) {
				DEF.gTotalStage++;

				if(DEF.STAGE > DEF.gBestStage) {
					DEF.gBestStage = DEF.STAGE;
				}
				if(DEF.STAGE > DEF.gNewBestStage) {
					DEF.gNewBestStage = DEF.STAGE;
				}
				
				if(DEF.gRankPacket == 0 && DEF.STAGE > DEF.gRankingNowStage) {
					if(DEF.gRankingNowStage > 0)
						DEF.gRankingNowStage = DEF.STAGE;
				}
			}
			
			if(DEF.STAGE > 50) {
				DEF_EVENT.DoEvent(4);
			}
			if(DEF.STAGE > 100) {
				DEF_EVENT.DoEvent(6);
			}
			if(DEF.STAGE > 200) {
				DEF_EVENT.DoEvent(8);
			}
			// Events after 8 need a higher stage for each step: event 11 needs a stage above 200 +
			// 100 × 3 = 500.
			if(DEF.Event > 8 && DEF.STAGE > (200 + 100 * (DEF.Event - 8))) {
				DEF_EVENT.DoEvent(DEF.Event);
			}
			
			if(DEF.MonsterKillCount % 5 == 0) {
				// Missions 6 to 11 complete on entering stages 501, 1001, 1501, 2001, 2501 and
				// 3001.
				if(DEF.STAGE == 501) {
					DEF_MISSION.MissionComplete(6);
				}
				else if(DEF.STAGE == 1001) {
					DEF_MISSION.MissionComplete(7);
				}
				else if(DEF.STAGE == 1501) {
					DEF_MISSION.MissionComplete(8);
				}			
				else if(DEF.STAGE == 2001) {
					DEF_MISSION.MissionComplete(9);
				}
				else if(DEF.STAGE == 2501) {
					DEF_MISSION.MissionComplete(10);
				}			
				else if(DEF.STAGE == 3001) {
					DEF_MISSION.MissionComplete(11);
				}
			}

			m_EnemyHP = m_EnemyMaxHP;
			m_UIEnemyGage.fillAmount = 1;
			
			// Each new field monster starts with full HP, a full gauge, damage depth 1 and the
			// gauge shown.
			DEF.gDamageDepth = 1;
			m_UIEnemyGage.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// The manager button is fully opaque and touchable from event index 7; below that it is dimmed
	/// to 0.3 and the touch area is hidden.
	/// </summary>
	void DrawManagerIcon() {
		if(DEF.gEventIndex >= 7) {
			if(m_UIManagerBT.alpha < 1) {
				m_UIManagerBT.alpha = 1;
			}
			
			if(m_UIManagerBTTouch.gameObject.activeSelf == false) {
				m_UIManagerBTTouch.gameObject.SetActive(true);
			}
		}
		else {
			if(m_UIManagerBT.alpha == 1) {
				m_UIManagerBT.alpha = 0.3f;
			}
			
			if(m_UIManagerBTTouch.gameObject.activeSelf == true) {
				m_UIManagerBTTouch.gameObject.SetActive(false);
			}
		}
	}
	
	void DrawPackageState() {
		m_UIPackageState.text = pop_event_month.gWaitTime;
	}
	
	
	//*************************** <-| Hero Part.
	
	//***************** 글로벌 갱신변수
	int		m_ShowMonsterKillCount = -1;					//<-| 몬스터 처치숫자.
	/// <summary>
	/// Last drawn jewel total; DrawBagIcon recomputes the bag gauge only when DEF.getJewelTotal
	/// differs from it.
	/// </summary>
	private BigInteger m_ShowJewelTotal = new BigInteger("0");										//<-| 주얼합산[획득,사용,모든합치기.]
	private BigInteger m_TempJewelGage = new BigInteger("0");
	long m_ShowSoul = -1;							//<-| Soul 정보.
	long m_ShowRuby = -1;							//<-| Ruby Ruby.
	
	int		m_ShowBankLevel = -1;							//<-| 은행 레벨.
	public float 	m_TempHeroSpeed = 0.8f;
	
	private float m_NowSpeed = -1;
	
	/// <summary>
	/// The soul and ruby labels are rewritten only when their values change; the -1 start values
	/// force the first write.
	/// </summary>
	void DrawDungeonIcon() {

		if(m_ShowSoul != DEF.Soul) {
			m_ShowSoul = DEF.Soul;
			
			m_UISpirit.text = m_ShowSoul.ToString();
		}
		
		if(m_ShowRuby != DEF.Ruby) {
			m_ShowRuby = DEF.Ruby;
			
			m_UIRuby.text = m_ShowRuby.ToString();
		}
	}
	
	/// <summary>
	/// The shown bank level is one higher than the stored one, so 0 shows "LV.1". The wait sprite
	/// follows the coin auto-save flag.
	/// </summary>
	void DrawBankLevel() {
		if(m_ShowBankLevel != DEF.gBankLevel) {
			m_ShowBankLevel = DEF.gBankLevel;
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			m_TempStr.Append((DEF.gBankLevel + 1));
			m_UIBankLevel.text = m_TempStr.ToString();
		}
		
		if(pop_bank.gCoinAutoSave) {
			if(m_UIBankWait.gameObject.activeSelf == false) {
				m_UIBankWait.gameObject.SetActive(true);
			}
		}
		else {
			if(m_UIBankWait.gameObject.activeSelf == true) {
				m_UIBankWait.gameObject.SetActive(false);
			}
		}
	}

	void DrawSkillIcon() {
		// The skill icons stay null until Init creates them, so frames before Init return here.
		if(m_UISkillIcon == null) {
			return;
		}

		for(int nIdx = 0;nIdx < m_UISkillIcon.Length;nIdx ++) {
			m_UISkillIcon[nIdx].Draw();
		}

		m_POPPassiveSkill.RefreshTime();

		for (int nIdx = 0; nIdx < m_UISkillPassiveIcon.Length; nIdx++) {
			// A passive icon is yellow while its time is above 0 and grey otherwise.
			if (DEF.gSkillPassiveTime[nIdx] > 0) {
				m_UISkillPassiveIcon[nIdx].color = UG.COLOR(251, 233, 0);
			}
			else {
				m_UISkillPassiveIcon[nIdx].color = UG.COLOR(100, 100, 100);
			}
		}
	}
	
	int		m_CheckMove = 0;
	/// <summary>
	/// Moves the stage panel to y 515 plus the mission offset whenever that offset changes. The
	/// stage labels and gauge are redrawn only when the kill count changes.
	/// </summary>
	void DrawStageInfo() {
		if(m_CheckMove != field_event_mission.gMissionUIY) {
			m_CheckMove = field_event_mission.gMissionUIY;
			m_TempVec.Set(0, 515 + field_event_mission.gMissionUIY, 0);
			m_UIStageLevel.transform.localPosition = m_TempVec;
		}
		
		
		if(DEF.STAGE == 1) {
			if(m_UIStageBefore.gameObject.activeSelf)
				m_UIStageBefore.gameObject.SetActive(false);
		}
		else {
			if(!m_UIStageBefore.gameObject.activeSelf)
				m_UIStageBefore.gameObject.SetActive(true);
		}
		if(m_ShowMonsterKillCount != DEF.MonsterKillCount) {
			m_ShowMonsterKillCount = DEF.MonsterKillCount;
			//<-| 몬스터 사냥 표시.
			
			m_UIStageBefore.text = ((DEF.STAGE - 1) + "");
			m_UIStageNow.text = (DEF.STAGE + "");
			m_UIStageNext.text = ((DEF.STAGE + 1) + "");
			
			// Gauge from (kills + 1) % 5: 7 kills give 3, filling 0.6 in brown. A result of 0
			// fills the gauge and turns it gold.
			float nGage = (DEF.MonsterKillCount+1) % 5;
			if(nGage == 0) {
				m_UIStageNowGage.color = UG.COLOR(235f, 173f, 49f);
				nGage = 1;
			}
			else {
				m_UIStageNowGage.color = UG.COLOR(107f, 72f, 52f);
				nGage = nGage / 5f;
			}
			m_UIStageNowGage.fillAmount = nGage;
			
		}

		// The event ring appears only after more than 100 frames with manager level 1 and the
		// package ring value at 0. The frame counter is not reset when the condition ends.
		if(DEF.gManagerLevel == 1 && DEF.gPackageRing == 0) {
			if(m_UIEventRing.gameObject.activeSelf == false) {
				m_EventRingShowTimer++;
				if(m_EventRingShowTimer > 100) {
					m_UIEventRing.gameObject.SetActive(true);
				}
			}
		}
		else {
			if(m_UIEventRing.gameObject.activeSelf == true) {
				m_UIEventRing.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Manager weapon attachment is "weapon" plus the focus index + 1, capped at 17; nothing
	/// changes when no manager is focused (focus below 0).
	/// </summary>
	void ChangeManagerCostume() {
		if(DEF.gFocusManager >= 0) {
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("weapon");
			int nCheck = DEF.gFocusManager + 1;
			nCheck = nCheck > 17 ? 17 : nCheck;
			m_TempStr.Append(nCheck);
			if(m_ManagerSpine.skeleton.FindSlot("weapon") != null) {
				m_ManagerSpine.skeleton.SetAttachment("weapon", m_TempStr.ToString());
			}
		}
	}
	/// <summary>
	/// The normal sword is "Sword_" plus page_hero.gSword + 1, capped at 95. A soul sword is set
	/// only for list indexes 0 to 7, as "soul_sword_1" to "soul_sword_8".
	/// </summary>
	void ChangeSword(bool nSoulMode) {
		if(nSoulMode == false) {
			int nCheck = DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) + 1;
			nCheck = page_hero.gSword + 1;
			nCheck = nCheck > 95 ? 95 : nCheck;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("Sword_");
			m_TempStr.Append(nCheck);
			if(m_HeroSpine.skeleton.FindSlot("Sword") != null) {
				m_HeroSpine.skeleton.SetAttachment("Sword", m_TempStr.ToString());
			}
		}
		else {
			if(m_HeroSpine.skeleton.FindSlot("Sword") != null) {
				int nCheck = DEF.GetSoulWeaponInList_OLD(DEF.gSoulFocusSword);
				if(nCheck >= 0 && nCheck < 8) {
					m_TempStr.Remove(0, m_TempStr.Length);
					m_TempStr.Append("soul_sword_");
					m_TempStr.Append(nCheck+1);
					m_HeroSpine.skeleton.SetAttachment("Sword", m_TempStr.ToString());
				}
			}
		}
	}
	/// <summary>
	/// The defence index is weapon plus value + 1, capped at 11. On the macOS editor, or on iPhone
	/// with the device code check and cheat flag below, it comes from page_hero.gDefense instead.
	/// </summary>
	void ChangeDefence(bool nSoulMode) {
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("defense_");
		int nCheck = DEF.GetHeroWeaponPlus(DEF.WEAPON.DEFENCE) + 1;
		if(Application.platform == RuntimePlatform.OSXEditor || (Application.platform == RuntimePlatform.IPhonePlayer && DEF_DEVICE.gVERSION_CODE == "142" && RootInit.m_Cheat)) {
			nCheck = page_hero.gDefense + 1;
		}
		
		nCheck = nCheck > 11 ? 11 : nCheck;
		m_TempStr.Append(nCheck);
		if(m_HeroSpine.skeleton.FindSlot("defense_1") != null) {
			m_HeroSpine.skeleton.SetAttachment("defense_1", m_TempStr.ToString());
		}
	}
	void ChangeHelmet(bool nSoulMode) {
		// Index is focus + 2 with 2 and 3 swapped: focus 0 gives Helmet_3, focus 1 Helmet_2, and
		// focus 2 Helmet_4. ChangeArmor maps its index the same way.
		int nCostumeIndex = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.HELMET) + 2;
		if(nCostumeIndex == 2) {
			nCostumeIndex = 3;
		}
		else if(nCostumeIndex == 3) {
			nCostumeIndex = 2;
		}
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Helmet_");
		m_TempStr.Append(nCostumeIndex);
		
		if(m_HeroSpine.skeleton.FindSlot("Helmet_1") != null) {
			m_HeroSpine.skeleton.SetAttachment("Helmet_1", m_TempStr.ToString());
		}
	}
	void ChangeWing(bool nSoulMode) {
		if(nSoulMode == false) {
			// Wing index is focus + 1, so a focus of −1 gives 0 and clears the wing attachment.
			int nCostumeIndex = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.WING) + 1;
			
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("wing_");
			m_TempStr.Append(nCostumeIndex);
			if(m_HeroSpine.skeleton.FindSlot("wing") != null) {
				if(nCostumeIndex > 0) {
					m_HeroSpine.skeleton.SetAttachment("wing", m_TempStr.ToString());
				}
				else {
					m_HeroSpine.skeleton.SetAttachment("wing", null);
				}
			}
		}
	}
	/// <summary>
	/// One armor index is applied to all twelve arm, shoulder, body and leg slots. Unlike the other
	/// costume methods, it sets them without first checking that the slots exist.
	/// </summary>
	void ChangeArmor(bool nSoulMode) {
		int nCostumeIndex = DEF_COSTUME.getFocus(DEF_COSTUME.SORT.ARMOR) + 2;
		if(nCostumeIndex == 2) {
			nCostumeIndex = 3;
		}
		else if(nCostumeIndex == 3) {
			nCostumeIndex = 2;
		}
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_L_Lower_");
		m_TempStr.Append(nCostumeIndex);
	
		m_HeroSpine.skeleton.SetAttachment("Arm_L_Lower_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_R_Lower_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Arm_R_Lower_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_L_Upper_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Arm_L_Upper_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Arm_R_Upper_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Arm_R_Upper_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Shoulder_L_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Shoulder_L_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Shoulder_R_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Shoulder_R_1", m_TempStr.ToString());


		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Body_Upper_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Body_Upper_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Body_Lower_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Body_Lower_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_R_Upper_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Leg_R_Upper_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_R_Lower_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Leg_R_Lower_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_L_Upper_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Leg_L_Upper_1", m_TempStr.ToString());

		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("Leg_L_Lower_");
		m_TempStr.Append(nCostumeIndex);
		m_HeroSpine.skeleton.SetAttachment("Leg_L_Lower_1", m_TempStr.ToString());
	}
	
	public	void ChangeMonster(int nIndex, bool nDungeon) 
	{
		m_UIMonster.Load(nIndex, nDungeon);
	}
	
	/// <summary>
	/// Counts Update calls, and each second or more shows the count on the debug label. A count
	/// under 45, with more than 5 seconds since the last forced collection, forces another
	/// collection.
	/// </summary>
	void ShowDebug() {
		ttGCFrame += Time.deltaTime;
		ttTestFrame += Time.deltaTime;
		if(ttTestFrame >= 1) {
			m_UIDebug.text = ""+ttFPS;
				
			if(ttFPS < 45 && ttGCFrame > 5) {
				ttGCFrame = 0;
				System.GC.Collect();
				DEF.DEBUG("GC");
			}
			
			ttFPS = 0;
			ttTestFrame = 0;
		}
		else {
			ttFPS++;
		}
	}

	int ttFPS;
	float ttGCFrame = 0;
	float ttTestFrame = 0;

	int	m_TimeAlert;
	/// <summary>
	/// While the alert holds, the label changes colour every 20 frames, red then yellow, over a
	/// 40-frame cycle.
	/// </summary>
	void DrawFieldAlert() {
		if(CheckFieldAlert) {
			m_TimeAlert++;
			
			if(m_TimeAlert % 40 < 20) {
				m_UIFieldAlert.color = UG.COLOR(255, 0, 0);
			}
			else {
				m_UIFieldAlert.color = UG.COLOR(255, 255, 0);
			}
			
			if(m_UIFieldAlert.gameObject.activeSelf == false) {
				m_UIFieldAlert.gameObject.SetActive(true);
			}
		}
		else {
			if(m_UIFieldAlert.gameObject.activeSelf == true) {
				m_UIFieldAlert.gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// True only when the sword lock value is below 94, the jewel total has reached the bag's
	/// maximum, and m_ChangeTerm is exactly 0.
	/// </summary>
	bool CheckFieldAlert   
    {    
        get             
        {
			if(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) >= 94) {
				return false;
			}
			if(DEF.getJewelTotal < DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel)) {
				return false;
			}
			
			if(m_ChangeTerm != 0) {
				return false;
			}
			
			return true;
        }             
    }
		
    void DrawWeaponNewInfo() {
		// The hero tab shows the new badge only when the hero page reports something new, is
		// closed, is unlocked, and the event index is at least 2.
		if(m_PageHero.CheckNew() && !m_PageHero.gameObject.activeSelf && !m_UILock[1].gameObject.activeSelf
			&& DEF.gEventIndex >= 2) {
			if(m_UIButtonWeaponNew.gameObject.activeSelf == false) {
				m_UIButtonWeaponNew.gameObject.SetActive(true);
			}
		}
		else {
			if(m_UIButtonWeaponNew.gameObject.activeSelf == true) {
				m_UIButtonWeaponNew.gameObject.SetActive(false);
			}
		}
	}

    void DrawGuardNewInfo() {
		// The guard badge shows while a newly opened armor is pending (gOpen 0 or more) and the
		// guard page is closed.
		if(DEF_COSTUME.gOpen >= 0 && !m_PageGuard.gameObject.activeSelf) {
			if(m_UIButtonGuardNew.gameObject.activeSelf == false) {
				m_UIButtonGuardNew.gameObject.SetActive(true);
			}
		}
		else {
			if(m_UIButtonGuardNew.gameObject.activeSelf == true) {
				m_UIButtonGuardNew.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Bag gauge in thousandths: the total × 1000 is divided by the bag maximum, and up to four
	/// leading digits are read back over 1000, so 750 of 1000 gives 0.75. While the alert holds,
	/// the gauge is forced full and the arrow shows.
	/// </summary>
	void DrawBagIcon() {
		DEF.NoProblem_ver1002();
		if(m_ShowJewelTotal != DEF.getJewelTotal) {
			m_ShowJewelTotal = DEF.getJewelTotal;
			
			m_TempJewelGage = m_ShowJewelTotal * 1000;
			m_TempJewelGage /= DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel);
			
			int nLength = m_TempJewelGage.ToString().Length;
			nLength = nLength > 4 ? 4 : nLength;
			
			float nGage = int.Parse(m_TempJewelGage.ToString().Substring(0, nLength)) / (float)1000;
			
			if(!CheckFieldAlert) {
				m_UIBagGage.fillAmount = nGage;
				if(m_UIJewelArrow.gameObject.activeSelf) {
					m_UIJewelArrow.gameObject.SetActive(false);
				}
			}
			else {
				if(m_UIBagGage.fillAmount < 1) {
					m_UIBagGage.fillAmount = 1;
				}
				
				if(!m_UIJewelArrow.gameObject.activeSelf) {
					m_UIJewelArrow.gameObject.SetActive(true);
				}
			}
		}

		// Auto-change runs only while the sword value is below 94, and only when the sword lock is
		// below the best sword or the bag level is 12 or more. It fires once the gauge is full or
		// more than 5 seconds have passed.
		if(DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) < 94)
		{
			if(DEF.GetHeroWeaponLock(DEF.WEAPON.SWORD) < DEF.gBestSword || DEF.getJewelBagLevel >= 12)
			{
				m_ChangeTerm += Time.deltaTime;
				if(m_UIBagGage.fillAmount >= 1 || m_ChangeTerm > 5) {
					// When the bag is still full, each trigger counts up. After more than two in a
					// row, m_ChangeTerm becomes 0, which lets CheckFieldAlert show the alert;
					// before that it becomes 1, which hides it.
					if(DEF.getJewelTotal >= DEF_Balancing_Jewel.getJewelBagMax(DEF.getJewelBagLevel))
					{
						m_CheckJewelBagFull++;
						if(m_CheckJewelBagFull > 2) {
							m_ChangeTerm = 0;
						}
						else {
							m_ChangeTerm = 1;
						}
					}
					else
					{
						m_ChangeTerm = 0;
					}
					m_POPJewel.OnClick_ChangeStart();
				}
				else {
					m_CheckJewelBagFull = 0;
				}
			}
			else {
				m_ChangeTerm = 0;
			}
		}
		else {
			// −1 marks the sword value at 94 or more; any nonzero value keeps CheckFieldAlert
			// false.
			m_ChangeTerm = -1;
		}
	}

	/// <summary>
	/// Seconds since auto-change was last started, reset to 0 or 1 each time it fires;
	/// CheckFieldAlert also reads it as a gate.
	/// </summary>
	float	m_ChangeTerm;
	/// <summary>
	/// Counts auto-change triggers in a row that found the bag still full; it resets whenever a
	/// frame ends without a trigger.
	/// </summary>
	int		m_CheckJewelBagFull;
}

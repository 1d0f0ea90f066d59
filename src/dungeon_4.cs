/*
 * Runs a timed soul-dungeon fight between a Spine hero and a series of monsters, driven each frame
 * by Update. Init wires up the scene objects and two pools of damage numbers. Open then resets
 * stats, timer and rewards, and sets the static gStart flag that lets HeroAttack and MonsterAttack
 * fire on their own intervals. Each hit lowers HP at once and moves its gauge after a short
 * coroutine delay. A monster kill raises the shared DEF.gDungeonSoulGage entry and may roll a
 * reward, and NextMonster either spawns the next monster or opens the result. A fail, time-out or
 * result panel can start an automatic continue that spends base items and calls Open again.
 */
using UnityEngine;
using System.Collections;

public class dungeon_4 : MonoBehaviour
{
	/// <summary>
	/// Static pause flag read by both attack methods. Open and OnClick_Start set it; OnClick_Stop,
	/// hero death and time-out clear it.
	/// </summary>
	public static bool gStart = false;
	private UILabel m_UIMonsterLevel = null;
	private UISprite m_UIMonsterGage = null;
	private UISprite m_UIHeroGage = null;
	private Spine.Unity.SkeletonAnimation m_HeroSpine = null;
	private Monster m_UIMonster = null;
	
	// Plus GUI
	private pop_select_dungeon m_POPDungeon = null;
	private pop_dungeon4_result m_POPResult = null;
	private dungeon_4_reward_item m_UIReward = null;

	// Clear GUI
	private motion_button m_POPClear = null;
	private motion_button m_POPFail = null;
	private motion_button m_POPTimeOut = null;


	private effect_damage[] m_EffectHeroDamage = null; // 캐릭터가 몬스터에게
	private effect_damage[] m_EffectMonsterDamage = null; // 몬스터가 캐릭터에게
	
	// 몬스터 stata
	public long m_nowHeroATT = 0; // 능력치
	/// <summary>
	/// Open copies the hero stats and RefreshMonsterInfo sets the monster stats. Both crit rates
	/// are compared with a roll from 0 to 99, so they act as percentages.
	/// </summary>
	public long m_nowHeroCRT = 0; // 능력치
	public long m_nowHeroDEF = 0; // 능력치
	public long m_nowHeroCRTRate = 0; // 능력치
	public long m_nowMonsterATT = 0; // 능력치
	public long m_nowMonsterCRT = 0; // 능력치
	public long m_nowMonsterDEF = 0; // 능력치
	public long m_nowMonsterCRTRate = 0; // 능력치

	/// <summary>
	/// Current HP. Attacks run only while both values are above zero, and damage is subtracted
	/// without clamping.
	/// </summary>
	public long m_HeroHP = 0;
	public long m_MonsterHP = 0;
	
	// Daily Count
	private UILabel m_UICount = null;
	private UISprite m_UIGageBest = null;
	private UISprite m_UIGageNow = null;

	private UILabel m_UILevel = null;
	/// <summary>
	/// Rows of [reward sort, amount], filled by OpenReward at m_RewardIndex and passed to the
	/// result popup.
	/// </summary>
	private int[,] m_Reward = new int[10, 2];

	// Reward Info
	private UILabel m_UIBaseCount = null;
	private UILabel m_UIPlusCount = null;
	private UILabel m_UIPlusBlessCount = null;
	private UILabel m_UITime = null;

	private UISprite m_UIBaseEffect = null;
	private UISprite m_UIPlusEffect = null;
	private UISprite m_UIPlusBlessEffect = null;

	private UISprite m_UIIconBox = null;
	private UISprite m_UIIconBoxBack = null;
	private GameObject m_CameraDefault = null;

	private int m_BaseCount = 0;
	private int m_PlusCount = 0;
	private int m_PlusBlessCount = 0;
	private int m_CashCount = 0;
	private int m_SoulCount = 0;
	private int m_RubyCount = 0;

	// Continue Part
	private motion_pop m_POPContinue = null;
	private UILabel m_UIContinueBase = null;
	private UILabel m_UIContinueTime = null;

	private Vector3 m_TempVec = new Vector3();
	/// <summary>
	/// Server-time deadline in milliseconds for the current monster. Zero or below means no timer
	/// is running, and the time label is hidden.
	/// </summary>
	private long m_StartTime = -1;
	private int m_MonsterCount = 0;

	/// <summary>
	/// m_ShowGage climbs toward m_NowGage by 0.01 per frame, so the progress bar animates instead
	/// of jumping.
	/// </summary>
	private float m_ShowGage = 0;
	private float m_NowGage = 0;
	private int m_BoxCount = 0;

	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// Seconds of unpaused time since the hero's last swing, compared with a fixed interval in
	/// HeroAttack.
	/// </summary>
	private float m_AttackFrame = 0;
	private int m_RewardIndex = 0;
	private float m_MonsterAttackFrame = 0;
	/// <summary>
	/// Shared by two waits: the five-second continue countdown and the one-second auto-continue
	/// delay.
	/// </summary>
	private float m_ClearWaitFrame = 0;

	/// <summary>
	/// Delays between showing a damage number and applying its gauge change, so the bar moves when
	/// the number lands.
	/// </summary>
	private float MONSTER_EFFECT_TERM = 0.3f;
	private float HERO_EFFECT_TERM = 0.25f;

	/// <summary>
	/// Init must run first, because every UI reference comes from it. The per-run counters are
	/// reset before RefreshMonsterInfo, so the first monster uses stat index focus*10 + 0.
	/// </summary>
	public void Open()
	{
		gameObject.SetActive(true);

		// Setting
		gStart = true;

		// Result
		m_POPClear.gameObject.SetActive(false);
		m_POPFail.gameObject.SetActive(false);
		m_POPTimeOut.gameObject.SetActive(false);

		m_MonsterAttackFrame = 0;
		m_AttackFrame = 0;
		m_MonsterCount = 0;
		m_RewardIndex = 0;

		// Gage
		m_NowGage = DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus]/10.0f;
		m_ShowGage = m_NowGage;
		m_UICount.text = "0%";

		// Lv
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append("LV.");
		m_TempStr.Append((DEF.gDungeonSoulFocus+1).ToString());
		m_UILevel.text = m_TempStr.ToString();

		// Hero
		m_HeroSpine.gameObject.SetActive(true);
		m_HeroHP = HeroMaxHP;
		m_nowHeroATT = DEF_Balancing_SoulMode.nowATT;
		m_nowHeroCRT = DEF_Balancing_SoulMode.nowCRT;
		m_nowHeroDEF = DEF_Balancing_SoulMode.nowDEF;
		m_nowHeroCRTRate = DEF_Balancing_SoulMode.nowCRTRate;
		m_UIHeroGage.fillAmount = 1f;
		m_HeroSpine.state.SetAnimation(0, "wait", true);
		
		// Monster
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus].ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(10.ToString());
		m_UICount.text = m_TempStr.ToString();
		// The counters are already reset here, so MonsterMaxHP, read inside RefreshMonsterInfo,
		// uses count zero.
		m_UIMonster.Load(3, true);
		RefreshMonsterInfo();
		m_UIMonsterGage.fillAmount = 1f;
		m_UIMonster.SetState(Monster.DRAW.WAIT);
		m_UIMonsterLevel.text = "LV.1";
		m_TempVec = m_UIMonster.transform.localPosition;
		m_TempVec.x = 5.87f;
		m_UIMonster.transform.localPosition = m_TempVec;
		
		// Reward
		m_UIGageBest.fillAmount = 0; 
		m_BaseCount = 0;
		m_PlusCount = 0;
		m_PlusBlessCount = 0;
		m_CashCount = 0;
		m_SoulCount = 0;
		m_RubyCount = 0;
		m_UIBaseCount.text = "0";
		m_UIPlusCount.text = "0";
		m_UIPlusBlessCount.text = "0";

		pop_hero_soulweapon.ChangeSword(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeArmor(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeHelmet(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeShield(m_HeroSpine, true, -1, -1, false);
		pop_hero_soulweapon.ChangeWing(m_HeroSpine, true, -1, -1, false);

		m_StartTime = DEF.gServerTime + 11000; // 10초 타이머 + 몬스터 문구 1초 출력.

		// The reward preview icon shows the sort and grade set for the focused dungeon slot.
		int tSort = DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus];
		int tLevel = DEF.gDungeonSoulRewardLevel[DEF.gDungeonSoulFocus];
		int tGrade = DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus];
		m_UIIconBox.spriteName = DEF_Balancing_SoulMode.SpriteNameStone(tSort);
		m_UIIconBoxBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(tGrade);

		if(DEF.gManagerLevel == 1)
		{
			m_TempVec.Set(-60, 0, 0);
		}
		else
		{
			m_TempVec.Set(-60, 0, 0);
		}
		m_CameraDefault.transform.localPosition = m_TempVec;

		// Clear Wait Time
		m_ClearWaitFrame = 0;

		// Continue
		m_POPContinue.OnClick_Close();
	}
	
	/// <summary>
	/// Hides the fight and the hero, then asks the dungeon selection popup to refresh its reward
	/// icon.
	/// </summary>
	public void Close()
	{
		gameObject.SetActive(false);
		m_POPResult.Close();
		m_HeroSpine.gameObject.SetActive(false);
		m_POPClear.gameObject.SetActive(false);
		m_POPDungeon.RefreshRewardIcon();
	}
	
	public void OnClick_Start()
	{
		gStart = true;
	}
	
	public void OnClick_Stop()
	{
		gStart = false;
	}
	
	/// <summary>
	/// Continuing needs at least 10 base soul items and auto mode on. In that case the result-type
	/// panels are hidden and the continue countdown starts; otherwise the player leaves the
	/// dungeon.
	/// </summary>
	public void OnClick_Out()
	{
		// Continue Check
		if(DEF.gSoulItemBase >= 10 && DEF.gAutoDungeonSoul > 0)
		{
			// Close Result
			if(m_POPResult.gameObject.activeSelf == true)
			{
				m_POPResult.Close();
			}
			if(m_POPFail.gameObject.activeSelf == true)
			{
				m_POPFail.gameObject.SetActive(false);
			}
			if(m_POPTimeOut.gameObject.activeSelf == true)
			{
				m_POPTimeOut.gameObject.SetActive(false);
			}
			// Restarting from zero gives the countdown its full five seconds, even if the
			// auto-continue wait used part of this timer.
			m_ClearWaitFrame = 0;
			m_POPContinue.Play();
			m_UIContinueBase.text = DEF.gSoulItemBase.ToString();
		}
		else
		{
			m_POPDungeon.OnClick_Out_Dungeon();
		}
	}
	
	public void OnClick_Finish()
	{
		m_POPDungeon.OnClick_Out_Dungeon();
	}
	
	public void OnClick_GoHero()
	{
		m_POPDungeon.FastOut();
		m_POPDungeon.OnClick_GoSoulWeapon();
	}
	
	/// <summary>
	/// Called after every kill, directly or through OpenReward. Reads the global gauge, which the
	/// kill has already raised, labels the next monster, and starts NextMonster, which waits 0.8 s
	/// before spawning or finishing.
	/// </summary>
	public void OnClick_Next()
	{
		// Gage
		m_NowGage = DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus]/10.0f;
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus].ToString());
		m_TempStr.Append(" / ");
		m_TempStr.Append(10.ToString());
		m_UICount.text = m_TempStr.ToString();
		
		// Monster Lv
		if(m_MonsterCount < 10)
		{
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("LV.");
			m_TempStr.Append((m_MonsterCount+1).ToString());
			m_UIMonsterLevel.text = m_TempStr.ToString();
		}
		
		StartCoroutine(NextMonster());
		m_UIReward.Close();
	}
	
	public void StartEffectPlus(icon_soul_reward.SORT nReward)
	{
		StartCoroutine(EffectPlus(nReward));
	}
	
	/// <summary>
	/// Finds scene objects by fixed hierarchy paths, so renaming a node under UI Root or under this
	/// object breaks the lookups. Builds two pools of 20 damage-number clones from one template,
	/// which is then hidden.
	/// </summary>
	public void Init(pop_select_dungeon nPOPDungeon, page_field nPageField)
	{
		// POP
		m_POPDungeon = nPOPDungeon;

		// Camera
		m_CameraDefault = GameObject.Find("UI Root").transform.Find("Camera").Find("Camera").gameObject;

		// GUI
		m_HeroSpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_soul_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_UIMonster = GameObject.Find("UI Root").transform.Find("field").Find("monster").GetComponent<Monster>();
		m_UIHeroGage = this.transform.Find("hero_gage").GetComponent<UISprite>();
		m_UIMonsterGage = this.transform.Find("monster_gage").GetComponent<UISprite>();
		m_UIMonsterLevel = m_UIMonsterGage.transform.Find("level").GetComponent<UILabel>();

		// 캐릭터-> 몬스터
		m_EffectHeroDamage = new effect_damage[10*2];
		effect_damage tDefaultHeroDamage = GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
		for(int i=0; i<m_EffectHeroDamage.Length; i++)
		{
			m_EffectHeroDamage[i] = (effect_damage)Instantiate(tDefaultHeroDamage, tDefaultHeroDamage.transform.position, Quaternion.identity);
			m_EffectHeroDamage[i].transform.parent = tDefaultHeroDamage.transform.parent;
			m_EffectHeroDamage[i].transform.localScale = new Vector3(1, 1, 1);
			m_EffectHeroDamage[i].gameObject.SetActive(true);
			m_EffectHeroDamage[i].Init(i);
		}
		tDefaultHeroDamage.gameObject.SetActive(false);
		
		// 몬스터 -> 캐릭터
		m_EffectMonsterDamage = new effect_damage[10*2];
		effect_damage tDefaultMonsterDamage = GameObject.Find("UI Root").transform.Find("field").Find("effect_damage").GetComponent<effect_damage>();
		for(int i=0; i<m_EffectMonsterDamage.Length; i++)
		{
			m_EffectMonsterDamage[i] = (effect_damage)Instantiate(tDefaultMonsterDamage, tDefaultMonsterDamage.transform.position, Quaternion.identity);
			m_EffectMonsterDamage[i].transform.parent = tDefaultMonsterDamage.transform.parent;
			m_EffectMonsterDamage[i].transform.localScale = new Vector3(1, 1, 1);
			m_EffectMonsterDamage[i].gameObject.SetActive(true);
			m_EffectMonsterDamage[i].Init(i);
		}
		tDefaultMonsterDamage.gameObject.SetActive(false);

		m_UIReward = this.transform.Find("dungeon_4_reward_item").GetComponent<dungeon_4_reward_item>();
		m_UIReward.Init(this);
		
		m_POPResult = this.transform.Find("pop_dungeon4_result").GetComponent<pop_dungeon4_result>();
		m_POPResult.Init();
		
		// Count
		m_UICount = (UILabel)this.transform.Find("count").GetComponent<UILabel>();
		m_UIGageBest = (UISprite)m_UICount.transform.Find("gage_best").GetComponent<UISprite>();
		m_UIGageNow = (UISprite)m_UICount.transform.Find("gage_now").GetComponent<UISprite>();
		
		// Level
		m_UILevel = (UILabel)this.transform.Find("title").Find("level").GetComponent<UILabel>();
		
		// Result
		m_POPClear = this.transform.Find("clear").GetComponent<motion_button>();
		m_POPFail = this.transform.Find("fail").GetComponent<motion_button>();
		m_POPTimeOut = this.transform.Find("timeover").GetComponent<motion_button>();
		
		// Reward Info
		m_UIBaseCount = (UILabel)this.transform.Find("reward_base").GetComponent<UILabel>();
		m_UIPlusCount = (UILabel)this.transform.Find("reward_plus").GetComponent<UILabel>();
		m_UIPlusBlessCount = (UILabel)this.transform.Find("reward_plus_bless").GetComponent<UILabel>();
		m_UIBaseEffect = (UISprite)m_UIBaseCount.transform.Find("effect").GetComponent<UISprite>();
		m_UIPlusEffect = (UISprite)m_UIPlusCount.transform.Find("effect").GetComponent<UISprite>();
		m_UIPlusBlessEffect = (UISprite)m_UIPlusBlessCount.transform.Find("effect").GetComponent<UISprite>();
		m_UITime = (UILabel)this.transform.Find("time").GetComponent<UILabel>();
		
		// Icon Setting
		m_UIIconBox = (UISprite)this.transform.Find("icon_box").GetComponent<UISprite>();
		m_UIIconBoxBack = (UISprite)m_UIIconBox.transform.Find("back").GetComponent<UISprite>();

		// Continue
		m_POPContinue = (motion_pop)this.transform.Find("pop_continue").GetComponent<motion_pop>();
		m_UIContinueBase = (UILabel)m_POPContinue.transform.Find("base").GetComponent<UILabel>();
		m_UIContinueTime = (UILabel)m_POPContinue.transform.Find("time").GetComponent<UILabel>();
	}
	
	/// <summary>
	/// Timer, gauge and continue logic run every frame. Combat is skipped once the time-out panel
	/// is visible, so neither side keeps swinging after the clock runs out.
	/// </summary>
	void Update ()
	{
		UpdateTime();
		UpdateIngGage();
		UpdateContinue();

		if(m_POPTimeOut.gameObject.activeSelf == false)
		{
			UpdateHero();
			UpdateMonster();
		}
	}
	
	private void UpdateTime()
	{
		if(m_StartTime > 0)
		{
			if(m_UITime.gameObject.activeSelf == false)
			{
				m_UITime.gameObject.SetActive(true);
			}
			// Remaining milliseconds, truncated to whole seconds for display: 4567 becomes 4.
			long tTime = m_StartTime - DEF.gServerTime;
			if(tTime < 0)
			{
				// Setting -1 stops the timer, so this branch fires only once.
				m_StartTime = -1;
				m_HeroSpine.state.SetAnimation(0, "die", false);
				m_POPTimeOut.gameObject.SetActive(true);
				OnClick_Stop();
			}
			else
			{
				tTime = (long)((float)tTime * 0.001f);
				m_UITime.text = DEF.GetIngTimeFormat(tTime);
			}
		}
		else if(m_UITime.gameObject.activeSelf == true)
		{
			m_UITime.gameObject.SetActive(false);
		}
	}
	
	private void UpdateIngGage()
	{
		// Ing
		if(m_ShowGage < m_NowGage)
		{
			m_ShowGage += 0.01f;
			m_UIGageNow.fillAmount = (float)m_ShowGage;
		}
		else
		{
			m_UIGageNow.fillAmount = (float)m_NowGage;
		}
	}

	// -----------------------
	// 캐릭터 공격과 관련
	// -----------------------
	
	private void UpdateHero()
	{
		// LIVE
		if(m_HeroHP > 0 && m_MonsterHP > 0)
		{
			HeroAttack();
		}
	}

	/// <summary>
	/// Fires at most once per second of unpaused time. On a crit the hero's crit bonus is added;
	/// then monster defense is subtracted with a floor of zero. With ATT 100, CRT 50 and DEF 120, a
	/// normal hit deals 0 and a crit deals 30.
	/// </summary>
	private void HeroAttack()
	{
		// Play 체크
		if(gStart == false)
		{
			return;
		}
		
		// AttackFrame
		float tAttackTime = 1.0f;
		m_AttackFrame += Time.deltaTime;
		if(m_AttackFrame > tAttackTime)
		{
			m_AttackFrame = 0;
			m_HeroSpine.state.SetAnimation(0, "attack", false);
			m_HeroSpine.state.TimeScale = 1.0f;
			m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
			
			// ATTACK
			long tAttack = m_nowHeroATT;
			int tNormal = Random.Range(0,10000) % 100;
			int tCritical = 0;
			long tFinalAttack = 0;
			if(tNormal < m_nowHeroCRTRate)
			{
				tAttack += m_nowHeroCRT;
				tCritical = 1;
			}
			
			// Damage
			tFinalAttack = tAttack - m_nowMonsterDEF;
			tFinalAttack = tFinalAttack < 0 ? 0 : tFinalAttack;

			// Damage Effect
			for(int i=0; i<m_EffectHeroDamage.Length; i++)
			{
				if(m_EffectMonsterDamage[i].StartMotion(effect_damage.SORT.HERO, MONSTER_EFFECT_TERM, tFinalAttack, tCritical, false, false) == true)
				{
					StartCoroutine(RefreshMonsterGage(tFinalAttack));
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// HP drops immediately through MosterHP, so both attack loops stop on the frame the killing
	/// blow lands; only the bar waits 0.3 s. MosterHP runs before m_MonsterCount increments, so the
	/// fraction uses this monster's max HP.
	/// </summary>
	private IEnumerator RefreshMonsterGage(long tDamage)
	{
		float tGage = MosterHP(tDamage);
		yield return new WaitForSeconds(MONSTER_EFFECT_TERM);
		m_UIMonsterGage.fillAmount = tGage;
		if(m_MonsterHP <= 0)
		{
			m_UIMonsterGage.fillAmount = 0;
			m_UIMonster.SetState(Monster.DRAW.DIE);
			m_MonsterCount += 1;
			
			// Progress is stored per dungeon slot in the global gauge. NextMonster and the
			// continue payout both read it.
			DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus] += 1;
			m_StartTime = -1;

			// A 20 percent chance: rolls of 0 to 1999 out of 10000 open a reward before moving on.
			int tProb = Random.Range(0, 10000);
			if(tProb < 2000)
			{
				StartCoroutine(OpenReward());
			}
			else
			{
				OnClick_Next();
			}
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Waits 0.8 s, rolls a reward and stores it in the current m_Reward row. It then moves to the
	/// next monster and flashes the matching counter. The index is incremented only after the row
	/// is used.
	/// </summary>
	private IEnumerator OpenReward()
	{
		yield return new WaitForSeconds(0.8f);
		int[] tReward = MakeReward();
		m_Reward[m_RewardIndex, 0] = tReward[0];
		m_Reward[m_RewardIndex, 1] = tReward[1];
		
		OnClick_Next();
		StartEffectPlus((icon_soul_reward.SORT)(m_Reward[m_RewardIndex, 0]));
		m_RewardIndex += 1;
		
		yield return null;
	}
	
	/// <summary>
	/// After an attack or hit animation, returns to the looping wait pose at half speed. The die
	/// animation is not matched, so it is left as it is.
	/// </summary>
	private void AnimationCompletedEventHandler (Spine.TrackEntry nEntry)
	{
		if(nEntry.Animation.Name.StartsWith("attack") == true)
		{
			m_HeroSpine.state.SetAnimation(0, "wait", true);
			m_HeroSpine.state.TimeScale = 0.5f;
		}
		else if(nEntry.Animation.Name.StartsWith("damage") == true)
		{
			m_HeroSpine.state.SetAnimation(0, "wait", true);
			m_HeroSpine.state.TimeScale = 0.5f;
		}
	}
	
	// -----------------------
	// 몬스터 공격
	// -----------------------
	private void UpdateMonster()
	{
		// LIVE
		if(m_MonsterHP > 0 && m_HeroHP > 0)
		{
			MonsterAttack();
		}
	}
	
	/// <summary>
	/// Uses the same scheme as HeroAttack on a 0.88 s interval, with hero defense subtracted from
	/// monster attack.
	/// </summary>
	private void MonsterAttack()
	{
		// Play 체크
		if(gStart == false)
		{
			return;
		}

		// AttackFrame
		float tAttackTime = 0.88f;
		m_MonsterAttackFrame += Time.deltaTime;
		if(m_MonsterAttackFrame > tAttackTime)
		{
			m_MonsterAttackFrame = 0;
			m_UIMonster.SetState(Monster.DRAW.ATTACK);
			
			// ATTACK
			long tAttack = m_nowMonsterATT;
			int tNormal = Random.Range(0,10000) % 100;
			int tCritical = 0;
			long tFinalAttack = 0;
			if(tNormal < m_nowMonsterCRTRate)
			{
				tAttack += m_nowMonsterCRT;
				tCritical = 1;
			}
			
			// Damage
			tFinalAttack = tAttack - m_nowHeroDEF;
			tFinalAttack = tFinalAttack < 0 ? 0 : tFinalAttack;

			// Damage Effect
			for(int i=0; i<m_EffectHeroDamage.Length; i++)
			{
				if(m_EffectHeroDamage[i].StartMotion(effect_damage.SORT.MONSTER, HERO_EFFECT_TERM, tFinalAttack, tCritical, false, false) == true)
				{
					StartCoroutine(RefreshHeroGage(tFinalAttack));
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Stops both sides before the delay so no more swings fire. After 0.25 s the bar updates. On
	/// death, the die animation plays for 1 s before the timer is cleared and the fail panel shows.
	/// </summary>
	private IEnumerator RefreshHeroGage(long tDamage)
	{
		// Gage calc
		float tGage = HeroHP(tDamage);
		if(m_HeroHP <= 0) // 전투 끝
		{
			OnClick_Stop();
		}
		
		yield return new WaitForSeconds(HERO_EFFECT_TERM);
		m_UIHeroGage.fillAmount = tGage;
		if(m_HeroHP <= 0) // 실패
		{
			m_HeroSpine.state.SetAnimation(0, "die", false);
			m_HeroSpine.state.TimeScale = 1.0f;
			m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
			yield return new WaitForSeconds(1.0f);
			m_StartTime = -1;
			m_POPFail.gameObject.SetActive(true);
		}
		else
		{
			// Zero-damage hits, such as when defense exceeds attack, skip the flinch animation.
			if(tDamage > 0)
			{
				m_HeroSpine.state.SetAnimation(0, "damage", false);
				m_HeroSpine.state.TimeScale = 1.0f;
				m_HeroSpine.state.Complete += AnimationCompletedEventHandler;
			}
		}
		yield return null;
	}
	
	/// <summary>
	/// Runs 0.8 s after a kill. Ten stored kills on the slot end the run with the result popup.
	/// Otherwise monsters keep spawning until ten are beaten this session, each with a fresh 11 s
	/// timer and reset attack intervals.
	/// </summary>
	private IEnumerator NextMonster()
	{
		yield return new WaitForSeconds(0.8f);
		if(DEF.gDungeonSoulGage[DEF.gDungeonSoulFocus] >= 10) // 종료
		{
			m_POPResult.Open(m_Reward, m_MonsterCount);
		}
		else
		{
			// 1~10 체크
			if(m_MonsterCount < 10)
			{
				m_StartTime = DEF.gServerTime + 11000; // 10초 타이머 + 몬스터 문구 1초 출력.
				// The spawn uses the updated m_MonsterCount, so stats and max HP come from index
				// focus*10 + count: focus 2 after three kills reads index 23.
				m_UIMonster.Load(3, true);
				RefreshMonsterInfo();
				m_UIMonsterGage.fillAmount = 1;
				m_UIMonster.SetState(Monster.DRAW.WAIT);
				m_MonsterAttackFrame = 0;
				m_AttackFrame = 0;
			}
			else
			{
				m_POPClear.gameObject.SetActive(true);
				m_POPClear.Play();
				yield return new WaitForSeconds(1.5f);
			}
		}

		yield return null;
	}
	
	/// <summary>
	/// Ten steps, 0.03 s apart, fade the chosen glow up and then down. Alpha goes 0.1 to 0.4 over
	/// steps 1 to 4, is 0.5 at step 5 and falls to 0 at step 10. The counter labels are written
	/// only after the flash.
	/// </summary>
	private IEnumerator EffectPlus(icon_soul_reward.SORT nReward)
	{
		int tTimer = 0;
		do
		{
			float tAlpha = 0;
			tTimer += 1;
			if(tTimer < 5)
			{
				tAlpha = 0.1f * tTimer;	
			}
			else
			{
				tAlpha = 0.5f - (0.1f * (tTimer-5));
			}
			
			if(nReward == icon_soul_reward.SORT.PLUS)
			{
				m_UIPlusEffect.alpha = tAlpha;
			}
			else if(nReward == icon_soul_reward.SORT.PLUS_BLESS)
			{
				m_UIPlusBlessEffect.alpha = tAlpha;
			}
			else
			{
				m_UIBaseEffect.alpha = tAlpha;
			}
			yield return new WaitForSeconds(0.03f);
		}while(tTimer < 10);

		m_UIPlusCount.text = m_PlusCount.ToString();
		m_UIPlusBlessCount.text = m_PlusBlessCount.ToString();
		m_UIBaseCount.text = m_BaseCount.ToString();
		
		yield return null;
	}
	
	/// <summary>
	/// Must run after m_MonsterCount changes, because max HP and every stat are looked up by
	/// focus*10 + count.
	/// </summary>
	void RefreshMonsterInfo()
	{
		m_MonsterHP = MonsterMaxHP;
		m_nowMonsterATT = DEF_Balancing_SoulMode.nowMonsterATT(DEF.gDungeonSoulFocus*10 + m_MonsterCount);
		m_nowMonsterCRT = DEF_Balancing_SoulMode.nowMonsterCRT(DEF.gDungeonSoulFocus*10 + m_MonsterCount);
		m_nowMonsterDEF = DEF_Balancing_SoulMode.nowMonsterDEF(DEF.gDungeonSoulFocus*10 + m_MonsterCount);
		m_nowMonsterCRTRate = DEF_Balancing_SoulMode.nowMonsterCRTRate(DEF.gDungeonSoulFocus*10 + m_MonsterCount);
	}
	
	/// <summary>
	/// Subtracts the damage and returns the remaining HP as a fraction of max for the gauge: 1000
	/// max with 750 left gives 0.75.
	/// </summary>
	private float HeroHP(long nDamage)
	{
		m_HeroHP -= nDamage;
		float tHP = m_HeroHP;
		tHP /= HeroMaxHP;
		return tHP;
	}
	
	private float MosterHP(long nDamage)
	{
		m_MonsterHP -= nDamage;
		float tHP = m_MonsterHP;
		tHP /= MonsterMaxHP;
		return tHP;
	}
	
	/// <summary>
	/// Depends on m_MonsterCount, so its value changes as soon as a kill increments the count.
	/// </summary>
	private long MonsterMaxHP
	{
		get
		{
			return DEF_Balancing_SoulMode.nowMonsterHP(DEF.gDungeonSoulFocus*10 + m_MonsterCount);
		}
	}
	
	private long HeroMaxHP
	{
		get
		{
			return DEF_Balancing_SoulMode.nowHP;
		}
	}
	
	/// <summary>
	/// Rolls 0 to 999. Below 800 (80 percent) gives one Plus item; anything else gives one Plus
	/// Bless. Both the global stock and this run's counter grow, and the returned pair is [sort,
	/// amount].
	/// </summary>
	private int[] MakeReward()
	{
		int[] tReward = new int[2];
		int tProb = Random.Range(0, 100000) % 1000;
		if(tProb < 800) // Plus
		{
			tReward[0] = (int)icon_soul_reward.SORT.PLUS;
			tReward[1] = 1;
			DEF.gSoulItemPlus += tReward[1];
			m_PlusCount += 1;
		}
		else // PLUS_BLESS
		{
			tReward[0] = (int)icon_soul_reward.SORT.PLUS_BLESS;
			tReward[1] = 1;
			DEF.gSoulItemPlusBless += tReward[1];
			m_PlusBlessCount += 1;
		}
		
		return tReward;
	}
	
	/// <summary>
	/// While the continue popup is open, counts down five seconds and then pays out. A gauge of ten
	/// is reset and turned into a soul stone for the slot, 10 base items are spent, data is saved,
	/// and Open restarts the run. Otherwise, with enough items and auto mode on, a visible fail,
	/// result or time-out panel triggers OnClick_Out after one second.
	/// </summary>
	private void UpdateContinue()
	{
		if(m_POPContinue.gameObject.activeSelf == true)
		{
			m_ClearWaitFrame += Time.deltaTime;
			if(m_POPContinue.gameObject.activeSelf == true)
			{
				// Counts down whole seconds: after 2.7 s it shows 3.
				m_UIContinueTime.text = (5 - (int)m_ClearWaitFrame).ToString();
				if(m_ClearWaitFrame > 5)
				{
					// Get Reward
					int tFocus = DEF.gDungeonSoulFocus;
					if(DEF.gDungeonSoulGage[tFocus] >= 10)
					{
						DEF.gDungeonSoulGage[tFocus] = 0;
						DEF.GetSoulStoneList((DEF.SoulStone)DEF.gDungeonSoulRewardSort[tFocus]).Add(new struct_soulstone(DEF.gDungeonSoulRewardLevel[tFocus]));
						m_POPDungeon.ChangeSoulDungeonReward();
					}

					// Spent on every continue, whether or not the gauge paid out.
					DEF.gSoulItemBase -= 10;
					DEF.SAVE();
                    DEF.SAVE_DEVICE();

					Open();
				}
			}
		}
		else
		{
			// Auto Continue
			if(DEF.gSoulItemBase >= 10 && DEF.gAutoDungeonSoul > 0)
			{
				if(m_POPFail.gameObject.activeSelf == true || 
				   m_POPResult.gameObject.activeSelf == true || 
				   m_POPTimeOut.gameObject.activeSelf == true)
				{
					m_ClearWaitFrame += Time.deltaTime;
					if(m_ClearWaitFrame > 1f)
					{
						m_ClearWaitFrame = 0;
						OnClick_Out();
					}
				}
			}
		}
	}
}

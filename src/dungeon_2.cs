using UnityEngine;
using ScottGarland;

/// <summary>
/// One run of the infinity dungeon, opened by pop_select_dungeon after page_field.GoDungeon(1).
/// Each kill moves DEF.gDungeon2Meter on by one and brings a stronger monster; reaching the
/// level's count readies the soul reward the lobby pays out, and the run goes on until the monsters
/// wear the hero's HP (the shield's dungeon time, as in dungeon_1) down. With auto on, a defeat
/// re-enters on a ticket while tickets last.
/// </summary>
public class dungeon_2 : MonoBehaviour
{
	public static bool gStart = false;
	public static BigInteger gDungeon2MaxHP = 0;

	private page_field m_PageField = null;
	private pop_select_dungeon m_POPDungeon = null;
	private Spine.Unity.SkeletonAnimation m_HeroSpine = null;

	private UISprite m_UIHeroGage = null;
	private UILabel m_UITime = null;
	private UILabel m_UIMeter = null;
	private motion_pop m_POPFail = null;

	private BigInteger m_HeroHP = 0;
	private BigInteger m_HeroMaxHP = 0;
	private float m_MonsterAttackFrame = 0f;
	private float m_NextFrame = 0f;
	private float m_AutoFrame = 0f;
	private bool m_Out = false;
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public void Open()
	{
		gameObject.SetActive(true);
		m_Out = false;
		StartRun();
	}

	public void Close()
	{
		gStart = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// A monster killed just before leaving still counts.
	/// </summary>
	public void OnClick_Out()
	{
		m_Out = true;
		if(gStart && m_PageField.MonsterHP <= 0)
		{
			NextMonster();
		}
		gStart = false;
		DEF.SAVE();
		m_POPDungeon.OnClick_Out_Dungeon();
	}

	void Awake()
	{
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_POPDungeon = transform.parent.GetComponent<pop_select_dungeon>();
		m_HeroSpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_UIHeroGage = transform.Find("hero_gage").GetComponent<UISprite>();
		m_UITime = transform.Find("time").GetComponent<UILabel>();
		m_UIMeter = transform.Find("meter").GetComponent<UILabel>();
		m_POPFail = transform.Find("fail").GetComponent<motion_pop>();
	}

	/// <summary>
	/// A new run keeps the monster in front of the hero and starts the hero at full HP.
	/// </summary>
	private void StartRun()
	{
		m_POPFail.OnClick_Close();
		DEF_Balancing_Weapon.setWeaponDefense();
		m_HeroMaxHP = DEF_Balancing_Weapon.getWeaponDefense();
		m_HeroHP = m_HeroMaxHP;
		m_UIHeroGage.fillAmount = 1f;
		m_HeroSpine.state.SetAnimation(0, "wait", true);
		m_MonsterAttackFrame = 0f;
		m_NextFrame = 0f;
		m_AutoFrame = 0f;
		RefreshMeter();
		gStart = true;
	}

	void Update()
	{
		if(gStart == false)
		{
			UpdateAuto();
			return;
		}

		// A dead monster waits 0.8 s for its fade before the next one comes.
		if(m_PageField.MonsterHP <= 0)
		{
			if(m_NextFrame == 0f)
			{
				m_PageField.MonsterSetState(Monster.DRAW.DIE);
			}
			m_NextFrame += Time.deltaTime;
			if(m_NextFrame > 0.8f)
			{
				m_NextFrame = 0f;
				NextMonster();
			}
			return;
		}

		BigInteger tATT = DEF_Balancing_Monster.getDungeon1_ATT((int)DEF.gDungeon2Meter);
		m_MonsterAttackFrame += Time.deltaTime;
		if(m_MonsterAttackFrame > 1f)
		{
			m_MonsterAttackFrame = 0f;
			m_PageField.MonsterAttack();
			m_HeroHP -= tATT;
			m_HeroHP = m_HeroHP > 0 ? m_HeroHP : 0;
			m_UIHeroGage.fillAmount = DEF_String.Gage(m_HeroHP, m_HeroMaxHP);
		}
		m_UITime.text = ((m_HeroHP + tATT - 1) / tATT).ToString();
		if(m_HeroHP <= 0)
		{
			gStart = false;
			m_HeroSpine.state.SetAnimation(0, "die", false);
			m_POPFail.Play();
			DEF.SAVE();
		}
	}

	/// <summary>
	/// The next monster has the HP of the meter it stands at, one past the one just killed.
	/// page_field.Dungeon2_NextMonster counts the kill on the meter and saves.
	/// </summary>
	private void NextMonster()
	{
		DEF.gDungeon2Meter++;
		gDungeon2MaxHP = DEF_Balancing_Monster.getDungeon2_MaxHP;
		if(DEF.gDungeon2Reward == 0 && DEF.gDungeon2Meter >= DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV))
		{
			DEF.gDungeon2Reward = DEF_Balancing_Monster.getDungeon2_Reward;
		}
		DEF.gDungeon2Meter--;
		m_PageField.Dungeon2_NextMonster(gDungeon2MaxHP);
		RefreshMeter();
	}

	private void RefreshMeter()
	{
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(DEF.gDungeon2Meter);
		m_TempStr.Append(" / ");
		m_TempStr.Append(DEF_Balancing_Monster.getDungeon2_Count(DEF.gDungeon2LV));
		m_UIMeter.text = m_TempStr.ToString();
	}

	/// <summary>
	/// After the defeat popup has shown for 1 s, auto mode spends a ticket and runs again.
	/// </summary>
	private void UpdateAuto()
	{
		if(m_Out || m_POPFail.gameObject.activeSelf == false || DEF.gAutoDungeon2 == 0 || DEF.DungeonTicket <= 0)
		{
			return;
		}
		m_AutoFrame += Time.deltaTime;
		if(m_AutoFrame > 1f)
		{
			DEF.UseDungeonTicket();
			DEF.gAverageDungeon++;
			DEF.SAVE();
			StartRun();
		}
	}
}

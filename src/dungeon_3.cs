using UnityEngine;
using ScottGarland;

/// <summary>
/// One run of the boss dungeon, opened by pop_select_dungeon after page_field.GoDungeon(2). The
/// boss cannot be beaten (page_field never lowers its HP); every hero hit that lands pays the
/// stage's monster gold, and the run ends when the boss has worn down the hero's HP (the shield's
/// dungeon time, as in dungeon_1). The gold is paid at the end, as the result shows. With auto on,
/// the run re-enters on a ticket while tickets and the daily count last.
/// </summary>
public class dungeon_3 : MonoBehaviour
{
	public static bool gStart = false;

	private page_field m_PageField = null;
	private pop_select_dungeon m_POPDungeon = null;
	private Spine.Unity.SkeletonAnimation m_HeroSpine = null;

	private UISprite m_UIHeroGage = null;
	private UILabel m_UITime = null;
	private UILabel m_UIReward = null;
	private motion_pop m_POPTimeOut = null;
	private UILabel m_UITimeOutReward = null;

	private BigInteger m_HeroHP = 0;
	private BigInteger m_HeroMaxHP = 0;
	private BigInteger m_Gold = 0;
	private bool m_HitLast = false;
	private float m_MonsterAttackFrame = 0f;
	private float m_AutoFrame = 0f;
	private bool m_Out = false;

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
	/// Leaving in the middle pays the gold earned so far.
	/// </summary>
	public void OnClick_Out()
	{
		m_Out = true;
		if(gStart)
		{
			End();
		}
		m_POPDungeon.OnClick_Out_Dungeon();
	}

	void Awake()
	{
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_POPDungeon = transform.parent.GetComponent<pop_select_dungeon>();
		m_HeroSpine = GameObject.Find("UI Root").transform.Find("field").Find("hero_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
		m_UIHeroGage = transform.Find("hero_gage").GetComponent<UISprite>();
		m_UITime = transform.Find("time").GetComponent<UILabel>();
		m_UIReward = transform.Find("reward").GetComponent<UILabel>();
		m_POPTimeOut = transform.Find("timeover").GetComponent<motion_pop>();
		m_UITimeOutReward = m_POPTimeOut.transform.Find("reward").GetComponent<UILabel>();
	}

	private void StartRun()
	{
		m_POPTimeOut.OnClick_Close();
		DEF_Balancing_Weapon.setWeaponDefense();
		m_HeroMaxHP = DEF_Balancing_Weapon.getWeaponDefense();
		m_HeroHP = m_HeroMaxHP;
		m_UIHeroGage.fillAmount = 1f;
		m_HeroSpine.state.SetAnimation(0, "wait", true);
		m_Gold = 0;
		m_UIReward.text = "0";
		m_HitLast = false;
		m_MonsterAttackFrame = 0f;
		m_AutoFrame = 0f;
		gStart = true;
	}

	void Update()
	{
		if(gStart == false)
		{
			UpdateAuto();
			return;
		}

		// page_field raises GetDamageEnd when a hero swing lands on the boss; each rise is one hit.
		bool tHit = m_PageField.GetDamageEnd;
		if(tHit && m_HitLast == false)
		{
			m_Gold += DEF_Balancing_Monster.getMonsterGold;
			m_UIReward.text = DEF_String.ShowShort(m_Gold.ToString());
		}
		m_HitLast = tHit;

		BigInteger tATT = DEF_Balancing_Monster.getDungeon1_ATT(DEF.gDungeon3Count);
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
			End();
		}
	}

	private void End()
	{
		gStart = false;
		DEF.PlusCoin(m_Gold);
		m_UITimeOutReward.text = DEF_String.ShowShort(m_Gold.ToString());
		m_HeroSpine.state.SetAnimation(0, "die", false);
		m_POPTimeOut.Play();
		DEF.SAVE();
	}

	/// <summary>
	/// After the result has shown for 1 s, auto mode spends a ticket on the next of the day's runs.
	/// </summary>
	private void UpdateAuto()
	{
		if(m_Out || m_POPTimeOut.gameObject.activeSelf == false || DEF.gAutoDungeonBoss == 0
			|| DEF.DungeonTicket <= 0 || DEF.gDungeon3Count >= DEF_Balancing_Monster.getDungeon3_Max)
		{
			return;
		}
		m_AutoFrame += Time.deltaTime;
		if(m_AutoFrame > 1f)
		{
			DEF.gDungeon3Count++;
			DEF.UseDungeonTicket();
			DEF.gAverageDungeon++;
			DEF.SAVE();
			StartRun();
		}
	}
}

using UnityEngine;
using ScottGarland;

/// <summary>
/// One run of the time (memory) dungeon, opened by pop_select_dungeon after page_field.GoDungeon(0).
/// The hero fights the level's monster; its HP carries over between runs in DEF.gDungeon1HP. The
/// hero's HP is the shield's dungeon time: the monster takes getDungeon1_ATT of it once a second,
/// so the run lasts HP / ATT seconds. A kill readies the soul reward that the lobby pays out.
/// </summary>
public class dungeon_1 : MonoBehaviour
{
	public static bool gStart = false;

	private page_field m_PageField = null;
	private pop_select_dungeon m_POPDungeon = null;
	private Spine.Unity.SkeletonAnimation m_HeroSpine = null;

	private UISprite m_UIHeroGage = null;
	private UILabel m_UITime = null;
	private UILabel m_UIDamage = null;
	private motion_pop m_POPClear = null;
	private UILabel m_UIClearReward = null;
	private motion_pop m_POPTimeOut = null;

	private BigInteger m_HeroHP = 0;
	private BigInteger m_HeroMaxHP = 0;
	private BigInteger m_StartHP = 0;
	private float m_MonsterAttackFrame = 0f;

	public void Open()
	{
		gameObject.SetActive(true);
		m_POPClear.OnClick_Close();
		m_POPTimeOut.OnClick_Close();

		DEF_Balancing_Weapon.setWeaponDefense();
		m_HeroMaxHP = DEF_Balancing_Weapon.getWeaponDefense();
		m_HeroHP = m_HeroMaxHP;
		m_UIHeroGage.fillAmount = 1f;
		m_MonsterAttackFrame = 0f;

		m_StartHP = m_PageField.MonsterHP;
		m_UIDamage.text = "0";
		gStart = true;
	}

	public void Close()
	{
		gStart = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Leaving in the middle keeps the damage dealt so far.
	/// </summary>
	public void OnClick_Out()
	{
		if(gStart)
		{
			End(false);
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
		m_UIDamage = transform.Find("damage").GetComponent<UILabel>();
		m_POPClear = transform.Find("clear").GetComponent<motion_pop>();
		m_UIClearReward = m_POPClear.transform.Find("reward").GetComponent<UILabel>();
		m_POPTimeOut = transform.Find("timeover").GetComponent<motion_pop>();
	}

	void Update()
	{
		if(gStart == false)
		{
			return;
		}

		// The hero's and pets' hits land on page_field's monster; its HP is kept as the level's.
		DEF.gDungeon1HP = m_PageField.MonsterHP;
		pop_select_dungeon.gTimeDungeonHP = DEF_String.Gage(DEF.gDungeon1HP, m_PageField.MonsterMaxHP);
		m_UIDamage.text = DEF_String.ShowShort((m_StartHP - DEF.gDungeon1HP).ToString());
		if(DEF.gDungeon1HP <= 0)
		{
			End(true);
			return;
		}

		if(m_PageField.MonsterGetState() != Monster.DRAW.DIE)
		{
			m_MonsterAttackFrame += Time.deltaTime;
		}
		BigInteger tATT = DEF_Balancing_Monster.getDungeon1_ATT(DEF.gDungeon1LV);
		if(m_MonsterAttackFrame > 1f)
		{
			m_MonsterAttackFrame = 0f;
			m_PageField.MonsterAttack();
			m_HeroHP -= tATT;
			m_HeroHP = m_HeroHP > 0 ? m_HeroHP : 0;
			m_UIHeroGage.fillAmount = DEF_String.Gage(m_HeroHP, m_HeroMaxHP);
		}
		// Seconds left: the hits the hero can still take.
		m_UITime.text = ((m_HeroHP + tATT - 1) / tATT).ToString();
		if(m_HeroHP <= 0)
		{
			End(false);
		}
	}

	/// <summary>
	/// A kill sets the reward (the lobby's reward button then replaces entry until it is taken);
	/// otherwise time is out.
	/// </summary>
	private void End(bool nClear)
	{
		gStart = false;
		if(nClear)
		{
			DEF.gDungeon1HP = 0;
			DEF.gTimeDungeonReward = DEF_Balancing_Monster.getDungeon1_Reward;
			pop_select_dungeon.gTimeDungeonHP = 0f;
			m_PageField.MonsterSetState(Monster.DRAW.DIE);
			m_UIClearReward.text = DEF.gTimeDungeonReward.ToString();
			m_POPClear.Play();
		}
		else
		{
			m_HeroSpine.state.SetAnimation(0, "die", false);
			m_POPTimeOut.Play();
		}
		DEF.SAVE();
	}
}

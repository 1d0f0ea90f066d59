using UnityEngine;

/// <summary>
/// The box a beaten soul-dungeon monster leaves: the soul stone this monster's gauge pays out. It
/// shows on each kill and dungeon_4 closes it when the next monster is called.
/// </summary>
public class dungeon_4_reward_item : MonoBehaviour
{
	private dungeon_4 m_Dungeon = null;
	private UISprite m_UIIcon = null;
	private UISprite m_UIIconBack = null;
	private bool m_Shown = false;

	public void Init(dungeon_4 nDungeon)
	{
		m_Dungeon = nDungeon;
		m_UIIcon = transform.Find("icon").GetComponent<UISprite>();
		m_UIIconBack = m_UIIcon.transform.Find("back").GetComponent<UISprite>();
		Close();
	}

	public void Close()
	{
		m_UIIcon.gameObject.SetActive(false);
	}

	void Update()
	{
		if(m_Dungeon == null)
		{
			return;
		}
		// m_Shown stays set until a living monster is back, so a closed box does not come back
		// during the wait before the next one.
		if(m_Dungeon.m_MonsterHP > 0)
		{
			m_Shown = false;
		}
		else if(m_Shown == false && m_Dungeon.m_HeroHP > 0)
		{
			m_Shown = true;
			m_UIIcon.spriteName = DEF_Balancing_SoulMode.SpriteNameStone(DEF.gDungeonSoulRewardSort[DEF.gDungeonSoulFocus]);
			m_UIIconBack.spriteName = DEF_Balancing_SoulMode.SpriteNameStoneBack(DEF.gDungeonSoulRewardGrade[DEF.gDungeonSoulFocus]);
			m_UIIcon.gameObject.SetActive(true);
		}
	}
}

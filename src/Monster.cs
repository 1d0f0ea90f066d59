using UnityEngine;

/// <summary>
/// The enemy at UI Root/field/monster, shared by the field, dungeons 1 to 3 and the soul dungeon.
/// Load picks the sprite and shows it waiting; SetState plays a short frame-counted motion: ATTACK
/// lunges at the hero and DAMAGE flinches, both back to WAIT, and DIE fades out in 10 frames and
/// stays hidden until the next Load, well before page_field brings the next monster.
/// </summary>
public class Monster : MonoBehaviour
{
	public enum DRAW { WAIT = 0, ATTACK, DAMAGE, DIE }

	private DRAW m_State = DRAW.WAIT;
	private int m_Timer = 0;
	private Vector3 m_BaseVec;
	private Vector3 m_TempVec;
	private SpriteRenderer m_UIMonster;
	private field m_Field;

	public DRAW GetState { get { return m_State; } }

	/// <summary>
	/// nIndex is the stage monster (from 1) in the field. In a dungeon it is the dungeon: 0 time, 1
	/// infinity (sprite by meter), 2 boss, 3 soul (sprite by the focused soul monster).
	/// </summary>
	public void Load(int nIndex, bool nDungeon)
	{
		if(nDungeon == false)
		{
			m_UIMonster.sprite = m_Field.getMonster((nIndex - 1) % m_Field.m_Monster.Length);
		}
		else if(nIndex == 0)
		{
			m_UIMonster.sprite = m_Field.getMonsterDungeon1();
		}
		else if(nIndex == 1)
		{
			m_UIMonster.sprite = m_Field.getMonsterDungeon2((int)(DEF.gDungeon2Meter % m_Field.m_MonsterDungeon2.Length));
		}
		else if(nIndex == 2)
		{
			m_UIMonster.sprite = m_Field.getMonsterDungeon3();
		}
		else
		{
			m_UIMonster.sprite = m_Field.getMonsterSoulDungeon(DEF.gDungeonSoulFocus);
		}

		// A field boss is drawn a third larger.
		float tScale = (nDungeon == false && DEF.CheckStageBoss) ? 1.3f : 1f;
		m_TempVec.Set(tScale, tScale, 1f);
		transform.localScale = m_TempVec;

		m_State = DRAW.WAIT;
		m_Timer = 0;
		m_UIMonster.color = UG.COLOR(255f, 255f, 255f, 1f);
	}

	/// <summary>
	/// A dead monster only leaves DIE for WAIT, which is how the soul dungeon restarts it.
	/// </summary>
	public void SetState(DRAW nState)
	{
		if(m_State == DRAW.DIE && nState != DRAW.WAIT)
		{
			return;
		}
		if(m_Timer > 0 && (m_State == DRAW.ATTACK || m_State == DRAW.DAMAGE))
		{
			transform.localPosition = m_BaseVec;
		}
		m_State = nState;
		m_BaseVec = transform.localPosition;
		m_Timer = (nState == DRAW.WAIT) ? 0 : 1;
		m_UIMonster.color = UG.COLOR(255f, 255f, 255f, 1f);
	}

	void Awake()
	{
		m_UIMonster = transform.GetComponent<SpriteRenderer>();
		m_Field = GameObject.Find("UI Root").transform.Find("field").GetComponent<field>();
	}

	void Update()
	{
		if(m_Timer <= 0)
		{
			return;
		}
		m_Timer++;
		m_TempVec = m_BaseVec;
		if(m_State == DRAW.ATTACK)
		{
			// Steps 0.06 toward the hero for 4 frames and back for 4.
			int tFrame = m_Timer - 1;
			m_TempVec.x -= 0.06f * (tFrame <= 4 ? tFrame : 8 - tFrame);
			if(tFrame >= 8)
			{
				Finish();
				return;
			}
			transform.localPosition = m_TempVec;
		}
		else if(m_State == DRAW.DAMAGE)
		{
			// A red flinch of 0.03 away from the hero for 5 frames.
			m_TempVec.x += 0.03f;
			transform.localPosition = m_TempVec;
			m_UIMonster.color = UG.COLOR(255f, 120f, 120f, 1f);
			if(m_Timer > 6)
			{
				Finish();
			}
		}
		else if(m_State == DRAW.DIE)
		{
			float tAlpha = 1f - (m_Timer - 1) * 0.1f;
			m_UIMonster.color = UG.COLOR(255f, 255f, 255f, tAlpha > 0f ? tAlpha : 0f);
			if(tAlpha <= 0f)
			{
				m_Timer = 0;
			}
		}
	}

	void Finish()
	{
		transform.localPosition = m_BaseVec;
		m_UIMonster.color = UG.COLOR(255f, 255f, 255f, 1f);
		m_State = DRAW.WAIT;
		m_Timer = 0;
	}
}

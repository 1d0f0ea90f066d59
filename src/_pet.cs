using UnityEngine;

/// <summary>
/// One of the nine field pets cloned from UI Root/field/_pet. Clone nIdx shows the nIdx-th owned
/// pet in the field (State 0), counted the way scroll_item_pet counts them, and hits the monster
/// through page_field.PetAttack once every getPet_SPD seconds while the field allows attacks.
/// </summary>
public class _pet : MonoBehaviour
{
	private int m_Index = 0;
	private struct_save_pet m_Pet = null;
	private float m_Speed = 6f;
	private float m_AttackFrame = 0f;
	private int m_JumpTimer = 0;
	private page_field m_PageField = null;
	private UISprite m_UIImage = null;
	private Vector3 m_TempVec;
	private System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	public void Init(int nIdx)
	{
		m_Index = nIdx;
		m_PageField = GameObject.Find("UI Root").transform.Find("screen_game").Find("page_field").GetComponent<page_field>();
		m_UIImage = transform.GetComponent<UISprite>();
		m_Pet = null;
	}

	/// <summary>
	/// Returns whether this slot has a pet. nReLoad redraws the pet even when it is the same one,
	/// as after a super change.
	/// </summary>
	public bool RefreshInfo(bool nReLoad)
	{
		struct_save_pet tPet = null;
		int tCount = 0;
		for(int i = 0; i < DEF.gPetList.Length; i++)
		{
			if(DEF.gPetList[i].Index >= 0 && DEF.gPetList[i].State == 0)
			{
				if(tCount == m_Index)
				{
					tPet = DEF.gPetList[i];
					break;
				}
				tCount++;
			}
		}

		if(tPet == null)
		{
			m_Pet = null;
			gameObject.SetActive(false);
			return false;
		}

		gameObject.SetActive(true);
		if(nReLoad || tPet != m_Pet)
		{
			m_Pet = tPet;
			m_AttackFrame = 0f;

			// Same sprite rule as pet_icon: a changed pet of index ending in 5 uses the next one.
			m_TempStr.Remove(0, m_TempStr.Length);
			m_TempStr.Append("pet_");
			m_TempStr.Append((m_Pet.Index % 10 == 5 && m_Pet.IsChange) ? m_Pet.Index + 1 : m_Pet.Index);
			m_UIImage.spriteName = m_TempStr.ToString();

			// Three rows of three behind the hero.
			m_TempVec.Set(4.75f - (m_Index % 3) * 0.22f, 0.28f + (m_Index / 3) * 0.1f, 0f);
			transform.localPosition = m_TempVec;
		}
		m_Speed = DEF_Balancing_Pet.getPet_SPD(m_Pet);
		return true;
	}

	void Update()
	{
		if(m_Pet == null)
		{
			return;
		}

		if(m_JumpTimer > 0)
		{
			// A 6-frame hop of 0.02 per frame up and down on each attack.
			m_JumpTimer++;
			m_TempVec = transform.localPosition;
			m_TempVec.y += (m_JumpTimer <= 4) ? 0.02f : -0.02f;
			transform.localPosition = m_TempVec;
			if(m_JumpTimer >= 7)
			{
				m_JumpTimer = 0;
			}
		}

		m_AttackFrame += Time.deltaTime;
		if(m_AttackFrame < m_Speed)
		{
			return;
		}
		m_AttackFrame = 0f;
		if(m_PageField.CanIAttak())
		{
			m_PageField.PetAttack(DEF_Balancing_Pet.getPet_ATT(m_Pet), DEF_Balancing_Pet.getPet_CRT(m_Pet), DEF_Balancing_Pet.getPet_SuperCRT(m_Pet));
			m_JumpTimer = 1;
		}
	}
}

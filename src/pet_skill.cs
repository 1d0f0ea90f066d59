/*
 * Fills one row of a pet's skill list: the icon sprite, a description with the pet's skill values
 * filled in, a level label, an enhanced marker, a tip line, and dimming while the skill is still
 * locked. Refresh must run after Awake has found the child widgets. It stores the pet and row
 * index in fields first, because SkillTextMake reads them from there. The enhanced marker's active
 * state is set early in Refresh and then drives the level label color and the tip's {C} and {P}
 * values, so that block must stay ahead of them.
 */
using UnityEngine;
using System.Text;

public class pet_skill : MonoBehaviour 
{
	/// <summary>
	/// Pet currently shown; null until the first Refresh, and while it is null SkillTextMake
	/// returns the description unchanged.
	/// </summary>
	private struct_save_pet m_Pet = null;
	/// <summary>
	/// Row index; it serves as the skill slot for SKILL_INDEX and SKILL_EFFECT and as the index
	/// into DEF.SKILL_LEVEL and DEF.SKILL_PLUS.
	/// </summary>
	private int m_ListIndex = 0;

	private UISprite m_UIIcon;		//스킬 아이콘.
	private UISprite m_UILock;		//잠금 아이콘.
	private UILabel m_UITip;		//스킬 레벨 개방 경고 텍스트.
	private UILabel m_UISkill;		//스킬 텍스트.
	private UILabel m_UILevel;		//옵션 레벨.
	private UISprite m_UISuper;		//강화 여부.
	
	private Vector3 m_TempVec;
	/// <summary>
	/// Reused builder for sprite names and the level label; each use clears it first.
	/// </summary>
	private StringBuilder m_TempStr = new StringBuilder();
	private StringBuilder m_TempStrTerm = new StringBuilder();

	/// <summary>
	/// nI is the pet's skill slot; with nJustInfo true the lock-based dimming at the end is skipped
	/// and the icon and text stay at full white.
	/// </summary>
	public void Refresh(struct_save_pet nPet, int nI, bool nJustInfo)
	{
		m_Pet = nPet;
		m_ListIndex = nI;

		int PetIndex=nPet.Index;
		int SkillIndex = Datamanager.getPetInfo(PetIndex).SKILL_INDEX(nI);

		// Slots 6 and 7 share one fixed sprite; every other slot uses "skill_" plus its skill
		// index, so index 12 gives "skill_12".
		if(nI == 6 || nI == 7)
		{
			m_UIIcon.spriteName = "skill_53";
		}
		else
		{
			m_TempStr.Remove(0,m_TempStr.Length);
			m_TempStr.Append("skill_");
			m_TempStr.Append(SkillIndex.ToString());
			m_UIIcon.spriteName = m_TempStr.ToString();
		}

		m_UISkill.text = SkillTextMake(DEF.getSkillText(SkillIndex));

		// The row is marked enhanced when the pet's super level exceeds this slot. Example: super
		// level 3 marks slots 0, 1 and 2, but while LevelUPReady is set, slot 2 (super level minus
		// one) is left unmarked.
		if(m_Pet.SuperLevel(m_Pet.Exp) > m_ListIndex)
		{
			if(m_Pet.LevelUPReady)
			{
				if(m_Pet.SuperLevel(m_Pet.Exp)-1==m_ListIndex)
				{
					m_UISuper.gameObject.SetActive(false);
				}
				else
				{
					m_UISuper.gameObject.SetActive(true);
				}
			}
			else
			{	
				m_UISuper.gameObject.SetActive(true);
			}
		}
		else
		{
			m_UISuper.gameObject.SetActive(false);
		}

		//옵션 레벨 디스플레이.
		m_TempStr.Remove(0,m_TempStr.Length);
		// A color tag is prepended only for enhanced rows, with a different tag when IsChange is
		// set; plain rows get just "LV." plus the slot's required level.
		if(m_UISuper.gameObject.activeSelf)
		{
			if(m_Pet.IsChange)
			{
				m_TempStr.Append("[00FFEAFF]");	//충생펫.
			}
			else
			{
				m_TempStr.Append("[FF00F8FF]");
			}
			
		}
		m_TempStr.Append("LV.");
		m_TempStr.Append(DEF.SKILL_LEVEL[nI].ToString());
		m_UILevel.GetComponent<UILabel>().text = m_TempStr.ToString();

		// While the pet's Plus is below this slot's requirement, the before-text shows that
		// requirement in {L}; otherwise the after-text is used, which also takes a color tag in
		// {C}. Both fill {P} by one rule: 8 for enhanced IsChange pets, 4 for other enhanced rows,
		// 2 for plain rows.
		if(DEF.SKILL_PLUS[nI]>nPet.Plus)
		{
			//줄에 텍스트 박기.
			string tt=GLOBAL.PET_DOUBLE_TEXT_BEFORE;
			tt=tt.Replace("{L}", DEF.SKILL_PLUS[nI].ToString());

			if(m_UISuper.gameObject.activeSelf)
			{
				if(m_Pet.IsChange)
				{
					tt=tt.Replace("{P}", "8");
				}
				else
				{
					tt=tt.Replace("{P}", "4");
				}
			}
			else
			{
				tt=tt.Replace("{P}", "2");
			}

			m_UITip.text = tt;
		}
		else
		{
			//+ 수치 반영 텍스트.
			string tt=GLOBAL.PET_DOUBLE_TEXT_AFTER;
			
			if(m_UISuper.gameObject.activeSelf)
			{
				if(m_Pet.IsChange)
				{
					tt=tt.Replace("{C}", "[00FFEAFF]");
					tt=tt.Replace("{P}", "8");
				}
				else
				{
					tt=tt.Replace("{C}", "[FF00F8FF]");
					tt=tt.Replace("{P}", "4");
				}
			}
			else
			{
				tt=tt.Replace("{C}", "[ADF140]");
				tt=tt.Replace("{P}", "2");
			}
			m_UITip.text = tt;
		}

		// Colors are reset to white on every call because the row is reused and may still carry
		// the dark tint from an earlier pet.
		m_UIIcon.color = UG.COLOR(255,255,255);
		m_UISkill.GetComponent<UILabel>().color = UG.COLOR(255,255,255);
		if(!nJustInfo)
		{
			//칼라링.
			
			if(nPet.Level<DEF.SKILL_LEVEL[nI] || nI>nPet.Skill)
			{
				// 색 어둡게.
				m_UIIcon.color = UG.COLOR(100,100,100);
				m_UISkill.GetComponent<UILabel>().alpha = 0.3f;
				if(m_UISuper.gameObject.activeSelf)
				{
				}
			}
			else
			{
				//색 밝게.
				m_UIIcon.alpha = 1f;
				m_UISkill.GetComponent<UILabel>().alpha = 1f;
			}
		}
	}

	/// <summary>
	/// Replaces placeholders in a skill description: value tokens all take this slot's SKILL_EFFECT
	/// for the stored pet, and name tokens take fixed strings from GLOBAL.
	/// </summary>
	public string SkillTextMake(string nStr)//메세지 치환.
	{
		string ret = nStr;

		if(m_Pet!=null)
		{
			int petIndex = m_Pet.Index;
	
			// A negative pet index returns the text untouched.
			if(petIndex < 0)
				return ret;
	
			// Percent tokens scale the effect by 100 and round to a whole number, so 0.1234
			// becomes 12.34 and shows as "12". The braces keep tokens such as {ATT} and {ATT_D}
			// from matching each other.
			ret = ret.Replace("{SHOP_SELL}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{MONSTER_JEWEL}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{MONSTER_GOLD}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{EMBLE}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{ATT}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{CRT}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{ATT_D}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{CRT_D}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			// Rate tokens keep one decimal through the N1 format instead of rounding to an
			// integer; the added 0.00001 lifts products that float error leaves just under a
			// rounding boundary, and 0.1234 shows as "12.3".
			ret = ret.Replace("{CRT_RATE}", (Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f + 0.00001f).ToString("N1"));
			ret = ret.Replace("{JEWEL}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{PET_ATT}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{PET_ATT_ALL}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{PET_CRT}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{PET_CRT_ALL}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{3SHOP_RING}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{3JELWE_RING}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{3HEROATT_RING}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{4EMBLE_RING}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{5ALL_RING}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{6ALL_RING}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f).ToString());
			ret = ret.Replace("{PET_RATE}", (Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f + 0.00001f).ToString("N1"));
			ret = ret.Replace("{PET_RATE_ALL}", (Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*100.0f + 0.00001f).ToString("N1"));
			// These two tokens use the raw effect without percent scaling, rounded to a whole
			// number, so 2.6 shows as "3".
			ret = ret.Replace("{ALL_1}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*1.0f).ToString());
			ret = ret.Replace("{ALL_2}", Mathf.Round(Datamanager.getPetInfo(petIndex).SKILL_EFFECT(m_Pet,m_ListIndex)*1.0f).ToString());
			
			// Name tokens are replaced after the value tokens; their opening brace and prefix keep
			// them from matching any value token, since {PS3_EMBLE} does not contain {EMBLE}.
			ret = ret.Replace("{PS3_EMBLE}", GLOBAL.PET_SKILL_NAME_PS3_EMBLE);
			ret = ret.Replace("{PS3_SHOP_SELL_GOLD}", GLOBAL.PET_SKILL_NAME_PS3_SHOP_SELL_GOLD);
			ret = ret.Replace("{PS3_MONSTER_JEWEL}", GLOBAL.PET_SKILL_NAME_PS3_MONSTER_JEWEL);
			ret = ret.Replace("{PS3_MONSTER_GOLD}", GLOBAL.PET_SKILL_NAME_PS3_MONSTER_GOLD);
			ret = ret.Replace("{PS_ALL2}", GLOBAL.PET_SKILL_NAME_PS_ALL2);
			ret = ret.Replace("{PS_ALL4}", GLOBAL.PET_SKILL_NAME_PS_ALL4);
			ret = ret.Replace("{PS2_HERO_ATT}", GLOBAL.PET_SKILL_NAME_PS2_HERO_ATT);
			ret = ret.Replace("{PS2_HERO_SPD}", GLOBAL.PET_SKILL_NAME_PS2_HERO_SPD);
			ret = ret.Replace("{PS2_HERO_CRT}", GLOBAL.PET_SKILL_NAME_PS2_HERO_CRT);
			ret = ret.Replace("{PS2_HERO_ATT_DUNGEON}", GLOBAL.PET_SKILL_NAME_PS2_HERO_ATT_DUNGEON);
			ret = ret.Replace("{PS2_HERO_CRT_RATE}", GLOBAL.PET_SKILL_NAME_PS2_HERO_CRT_RATE);
			ret = ret.Replace("{PS2_HERO_CRT_DUNGEON}", GLOBAL.PET_SKILL_NAME_PS2_HERO_CRT_DUNGEON);
			ret = ret.Replace("{PS1_PET_ATT_ME}", GLOBAL.PET_SKILL_NAME_PS1_PET_ATT_ME);
			ret = ret.Replace("{PS1_PET_CRT_RATE_ME}", GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_RATE_ME);
			ret = ret.Replace("{PS1_PET_CRT_ME}", GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_ME);
			ret = ret.Replace("{PS1_PET_ATT_WE}", GLOBAL.PET_SKILL_NAME_PS1_PET_ATT_WE);
			ret = ret.Replace("{PS1_PET_CRT_RATE_WE}", GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_RATE_WE);
			ret = ret.Replace("{PS1_PET_CRT_WE}", GLOBAL.PET_SKILL_NAME_PS1_PET_CRT_WE);
			ret = ret.Replace("{PS5_3SHOP_RING}", GLOBAL.PET_SKILL_NAME_PS5_3SHOP_RING);
			ret = ret.Replace("{PS5_3JELWE_RING}", GLOBAL.PET_SKILL_NAME_PS5_3JELWE_RING);
			ret = ret.Replace("{PS5_3HEROATT_RING}", GLOBAL.PET_SKILL_NAME_PS5_3HEROATT_RING);
			ret = ret.Replace("{PS5_4EMBLE_RING}", GLOBAL.PET_SKILL_NAME_PS5_4EMBLE_RING);
			ret = ret.Replace("{PS5_5ALL_RING}", GLOBAL.PET_SKILL_NAME_PS5_5ALL_RING);
			ret = ret.Replace("{PS5_6ALL_RING}", GLOBAL.PET_SKILL_NAME_PS5_6ALL_RING);
		}
	

		return ret;
	}
	
	// Use this for initialization
	void Awake () 
	{
		// Children are looked up by name, and a missing child makes Find return null so
		// GetComponent throws; the prefab's child names must match these strings.
		m_UIIcon = this.transform.Find("skill_icon").GetComponent<UISprite>();
		m_UITip = this.transform.Find("tip").GetComponent<UILabel>();
		m_UISkill = this.transform.Find("skill").GetComponent<UILabel>();
		m_UILevel = this.transform.Find("level").GetComponent<UILabel>();
		m_UISuper = this.transform.Find("super_effect").GetComponent<UISprite>();
	}
}

/*
 * Builds a pet's fixed skill table from its numeric index and computes the live strength of one
 * skill slot for a saved pet. SetInfo fills eight slots, each a skill id and a base effect; the
 * family of values is chosen by the index, and most values are scaled by its ones digit.
 * SKILL_EFFECT then multiplies a slot's base by factors read from the struct_save_pet passed in
 * (Plus, Level, Skill, Exp) and by global wing and dimension values. SetInfo must run first, or
 * every slot reads zero.
 */
using UnityEngine;

public class struct_pet_info {

	// 정보

	private int m_Index = 0;
	private string m_Name;
	private int m_SkillSort = 0;
	/// <summary>
	/// Slots 0-5 hold the family skills and slots 6 and 7 the two shared skills; m_SkillEffect is
	/// aligned with this array by slot.
	/// </summary>
	private int[] m_SkillIndex = new int[8];
	private float[] m_SkillEffect = new float[8];

	public struct_pet_info(){}

	// 저장

	public void SetInfo( int nIndex ){
		m_Index = nIndex;
		// Ones digit of the index: for index 23 this is 3, so a 0.2 base becomes 0.6.
		int lv = m_Index % 10; // 레벨만큼 보정값
		if( m_Index == 11 || m_Index == 12 || m_Index == 13 || m_Index == 14 || m_Index == 15 ){
			m_SkillSort = 30;
			SetSkill( 0, 32, 0.1f * lv ); 
			SetSkill( 1, 36, 0.2f * lv ); 
			SetSkill( 2, 35, 0.2f * lv ); 
			SetSkill( 3, 35, 0.5f * lv ); 
			SetSkill( 4, 32, 0.5f * lv ); 
			SetSkill( 5, 31, 0.1f * lv ); 
		}else if( m_Index == 21 || m_Index == 22 || m_Index == 23 || m_Index == 24 || m_Index == 25 ){
			m_SkillSort = 20;
			SetSkill( 0, 21, 0.2f * lv );
			SetSkill( 1, 25, 0.01f * lv );
			SetSkill( 2, 23, 0.5f * lv );
			SetSkill( 3, 24, 0.2f * lv );
			SetSkill( 4, 26, 0.4f * lv );
			SetSkill( 5, 21, 1.0f * lv );
		}else if( m_Index == 31 || m_Index == 32 || m_Index == 33 || m_Index == 34 || m_Index == 35 ){
			m_SkillSort = 10;
			SetSkill( 0, 11, 0.2f * lv );
			SetSkill( 1, 12, 0.02f * lv );
			SetSkill( 2, 16, 0.3f * lv );
			SetSkill( 3, 13, 0.5f * lv );
			SetSkill( 4, 11, 0.6f * lv );
			SetSkill( 5, 14, 1.2f * lv );
		}else if( m_Index == 45 ){
			m_SkillSort = 40;
			SetSkill( 0, 35, 0.2f * lv );
			SetSkill( 1, 32, 0.4f * lv );
			SetSkill( 2, 16, 0.5f * lv );
			SetSkill( 3, 23, 1.0f * lv );
			SetSkill( 4, 23, 2.0f * lv );
			SetSkill( 5, 14, 1.5f * lv );
		}else if( m_Index == 55 ){
			m_SkillSort = 50;
			SetSkill( 0, 51, 0.2f );
			SetSkill( 1, 52, 0.2f );
			SetSkill( 2, 53, 0.2f );
			SetSkill( 3, 54, 0.1f );
			SetSkill( 4, 55, 0.2f );
			SetSkill( 5, 56, 0.2f );
		}
		// Slots 6 and 7 are set for every index. An index matching no branch leaves slots 0-5 with
		// their previous values, which are zero on a new object.
		SetSkill( 6, 1000, 2.0f );
		SetSkill( 7, 2000, 2.0f );
	}
	public int SKILL_INDEX( int nIndex ){
		return m_SkillIndex[nIndex];
	}
	public int SKILL_SORT{
		get{ return m_SkillSort; }
	}
	public float SKILL_EFFECT( struct_save_pet nPet, int nIndex ){
		// The base doubles when the pet's Plus reaches DEF.SKILL_PLUS for this slot, and the plus
		// flag records that for the later bonuses.
		float effect = 0.0f;
		bool plus = false;
		// 기본 + 강화
		if( DEF.SKILL_PLUS[nIndex] <= nPet.Plus ){
			effect = m_SkillEffect[nIndex] * 2.0f; // 강화일 시
			plus = true;
		}else{
			effect = m_SkillEffect[nIndex];
		}

		// 보정
		if( nIndex < 6 ){
			// 각성기 [2배]
			if( nPet.Level >= DEF.SKILL_LEVEL[6] && 6 <= nPet.Skill ){
				// This awakening step runs only when Level reaches DEF.SKILL_LEVEL[6] and Skill is
				// at least 6. If Plus also meets DEF.SKILL_PLUS[6], the factor is x4 instead of
				// x2, with another x2 once the super level from Exp exceeds 6.
				if( DEF.SKILL_PLUS[6] <= nPet.Plus ){ // 강화치 마스터한 소울에 추가로 각성기 보너스
					effect *= 4.0f;
					plus = true;
					if( nPet.SuperLevel( nPet.Exp ) > 6 ){
						effect *= 2.0f;
					}
				}else{
					effect *= 2.0f;
				}
			}
			// 스페셜 [2배]
			if( nPet.Level >= DEF.SKILL_LEVEL[7] && 7 <= nPet.Skill ){
				// The special tier uses the same pattern with index 7 and stacks with the
				// awakening step. A slot qualifying fully for both gets 4*2*4*2 = x64 from these
				// two steps alone.
				if( DEF.SKILL_PLUS[7] <= nPet.Plus ){ // 강화치 마스터한 소울에 추가로 스페셜 보너스
					effect *= 4.0f;
					plus = true;
					if( nPet.SuperLevel( nPet.Exp ) > 7 ){
						effect *= 2.0f;
					}
				}else{
					effect *= 2.0f;
				}
			}
		}
		// 강화치 스킬 레벨 보너스
		if( plus ){
			// These doublings apply only if an earlier step set plus. A super level above the slot
			// index doubles the value, and IsChange doubles it again. For example, Exp 12 gives
			// super level 4, so slots 0-3 double and slots 4-7 do not.
			if( nIndex < nPet.SuperLevel( nPet.Exp ) )effect *= 2.0f;
			if( nPet.IsChange )effect *= 2.0f;
		}			

		// 날개 보정
		if( nIndex < 6 ){
			// The sort comes from Datamanager's info for the saved pet's Index, not from this
			// object's m_SkillSort. Sort 40 gets neither the dimension percentage nor the wing
			// step, and sort 50 gets only the wing step.
			int sort = Datamanager.getPetInfo( nPet.Index ).SKILL_SORT;
			if( sort == 10 ){
				int quarter = pop_dimention.GetValue(5);
				if( quarter > 0 ){
					// A percentage increase: a value of 25 raises 0.6 to 0.75.
					effect += effect * 0.01f * quarter;
				}
			}else if( sort == 20 ){
				int half = pop_dimention.GetValue(4);
				if( half > 0 ){
					effect += effect * 0.01f * half;
				}
			}else if( sort == 30 ){
				int three = pop_dimention.GetValue(3);
				if( three > 0 ){
					effect += effect * 0.01f * three;
				}
			}

			// 강화단계
			if( sort == 10 ){
				int wing_Level = DEF_COSTUME.GET_WING_LEVEL( 9 ); // 강화횟수
				if( wing_Level > 0 ){
					if( wing_Level < 10 ){
						// Wing levels 1-9 scale the value to 150% plus 10 points per level above
						// 1. Level 3 gives 170, so 0.6 becomes 1.02. Level 10 or more is a flat
						// x4.
						effect *= ( 150 + ((wing_Level - 1) *10) );
						effect /= 100.0f;
					}else{
						effect *= 4.0f;
					}
				}
			}else if( sort == 20 ){
				int wing_Level = DEF_COSTUME.GET_WING_LEVEL( 10 ); // 강화횟수
				if( wing_Level > 0 ){
					if( wing_Level < 10 ){
						effect *= ( 150 + ((wing_Level - 1) *10) );
						effect /= 100.0f;
					}else{
						effect *= 4.0f;
					}
				}
			}else if( sort == 30 ){
				int wing_Level = DEF_COSTUME.GET_WING_LEVEL( 11 ); // 강화횟수
				if( wing_Level > 0 ){
					if( wing_Level < 10 ){
						effect *= ( 150 + ((wing_Level - 1) *10) );
						effect /= 100.0f;
					}else{
						effect *= 4.0f;
					}
				}
			}else if( sort == 50 ){
				int wing_Level = DEF_COSTUME.GET_WING_LEVEL( 12 ); // 강화횟수
				if( wing_Level > 0 ){
					if( wing_Level < 10 ){
						effect *= ( 150 + ((wing_Level - 1) *10) );
						effect /= 100.0f;
					}else{
						effect *= 4.0f;
					}
				}
			}
		}

		return effect;
	}

	public string Name{
		get{ return "PET"; }
	}
	public int Grade{
		// Ones digit of the index: index 23 has grade 3.
		get{ return m_Index%10; }
	}
	public int Sort{
		// Tens digit of the index: index 23 has sort 2, and index 55 has sort 5.
		get{ return m_Index/10; }
	}
	/// <summary>
	/// Maps sorts 1, 2, 3 and 4 to 2, 1, 0 and 3. Any other sort, including 5, returns 4.
	/// </summary>
	public int StoneSort(){
		if( Sort == 1 )return 2;
		if( Sort == 2 )return 1;
		if( Sort == 3 )return 0;
		if( Sort == 4 )return 3;
		return 4;
	}
	/// <summary>
	/// There is no bounds check, so nIndex must be 0-7.
	/// </summary>
	private void SetSkill( int nIndex, int nSkill, float nPercent ){
		m_SkillIndex[nIndex] = nSkill;
		m_SkillEffect[nIndex] = nPercent;
	}
}

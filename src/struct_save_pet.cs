/*
 * Holds one saved pet's changing progress: level, enhancement (Plus), state, unlocked skill count,
 * evolution experience and an attack value. Exp is mapped to a super level through fixed
 * triangular thresholds. Crossing a threshold raises a ready flag, which the caller clears with
 * LevelUPFinish. Grade, Sort and StoneSort are looked up through Datamanager's pet info for Index.
 */
using UnityEngine;
using ScottGarland;

public class struct_save_pet {

	// 레벨, 강화, 스킬, 상태

	private int mIndex;
	private int mLevel;
	private int mPlus;
	private int mState;
	private int mSkill;
	public const int SUPER_CHANGE_EXP = 1000;

	public BigInteger gATT = new BigInteger(400L);

	public struct_save_pet(){}
	/// <summary>
	/// Skill -1 means no tier is unlocked, because SKILL_EFFECT compares Skill against 6 and 7.
	/// </summary>
	public void Init( int nIndex ){
		mIndex = nIndex;
		mLevel = 1;
		mPlus = 0;
		mState = 0;
		mExp = 0;
		mSkill = -1;
	}
	
	public void LoadPlus( int nPlus ){
		mPlus = nPlus;
	}
	public void LoadLevel( int nLevel ){
		mLevel = nLevel;
	}
	public void LoadState( int nState ){
		mState = nState;
	}
	public void LoadSkill( int nSkill ){
		mSkill = nSkill;
	}

	public int Level{ get{ return mLevel; } }
	public int Plus{ get{ return mPlus; } }
	public int State{ get{ return mState; } }
	public int Skill{ get{ return mSkill; } }

	public void LevelUP(){ mLevel++;}
	public void MoveToField(){ mState = 0; mLevel = 1; mSkill = -1;}
	public void MoveToSave(){ mState = 1; mLevel = 1; mSkill = -1;}
	public void SkillUP(){ mSkill++; }
	public void PlusUP(){
		mPlus++;
		// Level resets only when the increment lands exactly on zero, which requires Plus to have
		// been -1.
		if( mPlus == 0 ){
			mLevel = 1;
		}
	}

	public void Load( int nIndex ){mIndex = nIndex;}

	// 진화
	private int mExp;
	bool m_ReadyButton = false;

	public void LoadExp( int nExp ){ mExp = nExp; }
	
	public int Index{ get{ return mIndex; } }
	public int Exp{ get{ return mExp; } }
	
	public void ExpUP( int nExp ){ // 경험 성장
		int lv = mExp;
		mExp += nExp;
		// Super levels before and after are compared, so exp gained within one tier leaves the
		// flag alone. For example, Exp 5 plus 2 reaches 7, crossing the threshold of 6 (level 2 to
		// 3). The flag stays set until LevelUPFinish.
		if( SuperLevel(mExp) > SuperLevel(lv) ){
			m_ReadyButton = true; // 레벨 Up 준비
		}
	}
	public int ExpByLevelUpReady{ // 레벨 Up 준비
		get{ 
			int lv = SuperLevel(Exp);
			// Exp counted from the previous tier's threshold. Exp 12 is super level 4 and the
			// threshold for level 3 is 6, so this gives 6, while ExpByLevelUpAfter gives 12 - 10 =
			// 2.
			int exp = SuperLevelExpBounce(lv-1);
			return ( Exp - exp );
		}
	} 
	public int ExpByLevelUpAfter{ // 레벨 Up 준비
		get{ 
			int lv = SuperLevel(Exp);
			int exp = SuperLevelExpBounce(lv);
			return (Exp - exp );
		}
	} 
	public bool LevelUPReady{ // 레벨 Up 준비
		get{ 
			return m_ReadyButton;
		} 
	}
	public void LevelUPFinish(){// 레벨 Up 준비
		m_ReadyButton = false;
	}

	public void SuperChange(){ mExp = SUPER_CHANGE_EXP; } // 초월
	
	public int SuperLevel( int nExp ){
		// Exp of 1000 or more yields 100 rather than 9. SuperChange sets Exp to exactly 1000, so
		// it also makes IsChange true.
		if( nExp >= SuperLevelExpBounce( 9 ) )return 100;
		if( nExp >= SuperLevelExpBounce( 8 ) )return 8;
		if( nExp >= SuperLevelExpBounce( 7 ) )return 7;
		if( nExp >= SuperLevelExpBounce( 6 ) )return 6;
		if( nExp >= SuperLevelExpBounce( 5 ) )return 5;
		if( nExp >= SuperLevelExpBounce( 4 ) )return 4;
		if( nExp >= SuperLevelExpBounce( 3 ) )return 3;
		if( nExp >= SuperLevelExpBounce( 2 ) )return 2;
		if( nExp >= SuperLevelExpBounce( 1 ) )return 1;
		return 0;
	}

	/// <summary>
	/// Levels 0-8 give 0, 1, 3, 6, 10, 15, 21, 28 and 36. Any other level, including 9 and negative
	/// levels, falls through to SUPER_CHANGE_EXP.
	/// </summary>
	public int SuperLevelExpBounce( int nLevel ){
		if( nLevel == 0 )return 0;
		if( nLevel == 1 )return 1;
		if( nLevel == 2 )return 3;
		if( nLevel == 3 )return 6;
		if( nLevel == 4 )return 10;
		if( nLevel == 5 )return 15;
		if( nLevel == 6 )return 21;
		if( nLevel == 7 )return 28;
		if( nLevel == 8 )return 36;
		return SUPER_CHANGE_EXP;
	}
	public bool IsChange{
		get{ 
			if( Exp >= SUPER_CHANGE_EXP ) return true;
			return false;
		}
	}
	public Color SpeedGageColor{
		get{ return UG.COLOR(255, 150, 0); }
	}

	public int Grade{ get{ return Datamanager.getPetInfo( Index ).Grade; } }
	public int Sort{ get{ return Datamanager.getPetInfo( Index ).Sort; } }
	public int StoneSort{ get{ return Datamanager.getPetInfo( Index ).StoneSort(); } }



	public void setATT(BigInteger nATT)
	{
		gATT = nATT;
	}
	
	public BigInteger getATT {
		get { return gATT; }
	}
}

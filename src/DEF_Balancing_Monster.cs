/*
 * Computes balance figures from shared game state and caches them in static fields. SetMonsterGold
 * runs a long chain of percentage multipliers over the village income and stores the result, which
 * getMonsterGold only returns, so it must be called again whenever an input changes. getMonsterHP
 * keeps a stage-scaled base value between calls, then applies costume and skill reductions to a
 * copy. The dungeon getters rebuild their HP from scratch on each read. gDivide is a scratch
 * divisor shared by all of them and is reset to 1 before each use.
 */
using UnityEngine;

//몬스터밸런싱
using ScottGarland;
public class DEF_Balancing_Monster : MonoBehaviour {

	/// <summary>
	/// Holds the last result of SetMonsterGold; reading getMonsterGold before any call yields this
	/// initial zero.
	/// </summary>
	public static BigInteger m_MonsterGold		= new BigInteger( "0" );
	/// <summary>
	/// Cached stage HP base; it is only rebuilt in full while m_Stage is negative.
	/// </summary>
	public static BigInteger gMonsterHPOffset	= new BigInteger();
	public static BigInteger gMonsterHP		= new BigInteger();
	public static BigInteger gDivide		= new BigInteger();
	/// <summary>
	/// Stage that gMonsterHPOffset was last built for; -1 forces a full rebuild on the next
	/// getMonsterHP read.
	/// </summary>
	public static int m_Stage = -1;
	public static BigInteger gDungeon1HP		= new BigInteger();
	public static BigInteger gDungeon2HP		= new BigInteger();

	public static void SetMonsterGold()
	{
		// Starts from half the village per-second total, e.g. 1000 becomes 500.
		m_MonsterGold = DEF_Balancing_Village.getVillage_Total_Second();
		m_MonsterGold *= 50;
		m_MonsterGold /= 100;
		double total = Datamanager.getPetSkillAbillity( 36 );
		double total2 = DEF_Accesory.getAccesoryAbillity( 36 );
		double total3 = DEF_Balancing_Emble.getHeroUpgradeEffect( 10, DEF.getHeroUpgrade( 10 ) );

		m_MonsterGold = DEF_Balancing_Emble.SetHonorEmbleEffect( m_MonsterGold,  DEF_Balancing_Emble.HONOR_EMBLE.MONGOLD );

		// Each bonus fraction becomes an integer percent, truncated by the long cast, e.g. 0.257
		// gives 125, then the /100 floors. Integer division after every step means the order of
		// these steps changes the low digits.
		m_MonsterGold *= ( long )( ( 1.0 + total) * 100.0 );
		m_MonsterGold /= 100;
		m_MonsterGold *= ( long )( ( 1.0 + total2 ) * 100.0 );
		m_MonsterGold /= 100;
		m_MonsterGold *= ( long )( ( 1.0 + total3) * 100.0 );
		m_MonsterGold /= 100;
		long lSoul = DEF.getStoneValue(DEF.SoulStone.MONGOLD);
		// A stone value of 30 scales gold by 130/100; zero or negative skips the step.
		if ( lSoul > 0 ) {
			m_MonsterGold *= (100 + lSoul );
			m_MonsterGold /= 100;
		}
		
		if( Datamanager.CheckSkillPassiveTime( Datamanager.PASSIVE.MONGOLD ) > 0 )
		{
			m_MonsterGold *= ( long )10;
		}
		
		
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 9 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.ARMOR, 9 ) ) {
			// The long assignment with no cast means this is integer division, so an upgrade of
			// 1250 gives 12*10+100 = 220 percent; the cap below holds it at 300.
			long lSetPer9 = ( DEF.getHeroUpgrade( 10 )/100) * 10 + 100;
			lSetPer9 = lSetPer9 > 300 ? 300 : lSetPer9;
			m_MonsterGold *= lSetPer9;
			m_MonsterGold /= 100;
		}
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 10 ) > 0 ) {
			m_MonsterGold *= ( 1 + DEF.gCheckArmor11 );
		}
		
		int nSet10 = 0;
		// Pants sets 0-2 and 6-9 add 10 percent per level, while sets 3 and 5 add 100 percent per
		// level, e.g. set 3 at level 2 multiplies by 300/100.
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 10 );
			m_MonsterGold /= 100;
		}
		nSet10 = 1;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 10 );
			m_MonsterGold /= 100;
		}
		nSet10 = 2;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 10 );
			m_MonsterGold /= 100;
		}
		nSet10 = 3;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 100 );
			m_MonsterGold /= 100;
		}
		nSet10 = 5;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 100 );
			m_MonsterGold /= 100;
		}
		nSet10 = 6;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 10);
			m_MonsterGold /= 100;
		}
		nSet10 = 7;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 10);
			m_MonsterGold /= 100;
		}
		nSet10 = 8;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 10);
			m_MonsterGold /= 100;
		}
		nSet10 = 9;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			m_MonsterGold *= ( 100 + DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) * 10 );
			m_MonsterGold /= 100;
		}
		//타임 특수옷
		nSet10 = 11;
		// From here on the level test is ">= 0", so level zero passes and the set check alone
		// decides; the full set quadruples gold, otherwise it doubles.
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			if(DEF_COSTUME.CheckFullSet_11())
			{
				m_MonsterGold *= 4;
			}else{
				m_MonsterGold *= 2;
			}
		}

		nSet10 = 12;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			if(DEF_COSTUME.CheckFullSet_12())
			{
				m_MonsterGold *= 200;
			}else{
				m_MonsterGold *= 110;
			}
			m_MonsterGold /= 100;
		}
		nSet10 = 13;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) {
			if(DEF_COSTUME.CheckFullSet_13())
			{
				m_MonsterGold *= 300;
			}else{
				m_MonsterGold *= 150;
			}
			m_MonsterGold /= 100;
		}
		nSet10 = 14;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{
			if(DEF.gManagerLevel == 0)
			{
				m_MonsterGold *= 200;
			}else{
				m_MonsterGold *= 220;
			}
			m_MonsterGold /= 100;
		}

		nSet10 = 15;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{
			// 400 percent normally, 150 when the manager level is 0, plus 200 more with the full
			// set, so the range is 150 to 600.
			int temp = 400;
			if(DEF.gManagerLevel == 0)
			{
				temp = 150;
			}
			if(DEF_COSTUME.CheckFullSet(nSet10))
			{
				temp += 200;
			}
			m_MonsterGold *= temp;
			m_MonsterGold /=100;	
		}

		nSet10 = 16;
		// This bonus only applies while DEF.STAGE is at most 1000.
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) && DEF.STAGE <=1000 ) 
		{		
			if ( DEF_COSTUME.CheckFullSet(nSet10) ) 
			{
				m_MonsterGold *= 400;
			}
			else
			{
				m_MonsterGold *= 130;
			}
			m_MonsterGold /=100;	
		}
		nSet10 = 17;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			int temp = 200;
			m_MonsterGold *= temp;
			m_MonsterGold /=100;	
			
		}

		nSet10 = 18;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			// No change (100) unless the sword plus is at least 39; then 200, or 400 with the full
			// set.
			int temp = 100;
			if ( DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) >= 39 ) {
				temp = 200;
				if ( DEF_COSTUME.CheckFullSet(nSet10) ) 
				{
					temp = 400;
				}
			}
			m_MonsterGold *= temp;
			m_MonsterGold /=100;	
		}

		nSet10 = 19;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			int temp = 100;
			int nCount = 0;
			// Scans 14 accessory slots; each filled slot with grade 3 or more adds 10 percent,
			// plus 10 more each if the set-19 armor and helmet have a level. Five such slots with
			// both pieces give 100+5*30 = 250.
			for ( int i = 0; i < 14; i++ ) {
				int nIndex = DEF.getAccesorySetting(i, -1);
				if ( nIndex >= 0 ) {
					if ( DEF.getAccesoryGrade(DEF.AccesoryList(nIndex)) >= 3 ) {
						nCount++;
						temp += 10;
						if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nSet10 ) > 0 ) {
							temp += 10;
						}
						if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nSet10 ) > 0 ) {
							temp += 10;
						}
					}
				}
			}
			m_MonsterGold *= temp;
			m_MonsterGold /=100;	
		}
		nSet10 = 20;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			m_MonsterGold *= 400;
			m_MonsterGold /=100;	
		}

		nSet10 = 21;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			if ( DEF_COSTUME.CheckFullSet(nSet10) ) 
			{
				m_MonsterGold *= 400;
			}
			else
			{
				m_MonsterGold *= 200;
			}
			m_MonsterGold /=100;	
		}


		nSet10 = 22;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			int temp = 0;
			// A soul stone value of 100 or more adds 20 percent to either branch, e.g. full set
			// gives 420.
			if(DEF.getStoneValue(DEF.SoulStone.MONGOLD) >= 100)
			{
				temp = 20;
			}
			
			if ( DEF_COSTUME.CheckFullSet(nSet10) ) 
			{
				m_MonsterGold *= (400 + temp);
			}
			else
			{
				m_MonsterGold *= (300 + temp);
			}
			m_MonsterGold /=100;	
		}

		nSet10 = 23;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			if ( DEF_COSTUME.CheckFullSet(nSet10) ) 
			{
				m_MonsterGold *= 400;
			}
			else
			{
				m_MonsterGold *= 200;
			}
			m_MonsterGold /=100;	
		}

		nSet10 = 24;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			if ( DEF_COSTUME.CheckFullSet(nSet10) ) 
			{
				// 2100/100 multiplies gold by 21, the partial set by 11.
				m_MonsterGold *= 2100;
			}
			else
			{
				m_MonsterGold *= 1100;
			}
			m_MonsterGold /=100;	
		}
		
	
		nSet10 = 27;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			// The larger bonus depends on sets 25 and 26 both being full, not on set 27 itself.
			if ( DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26())
			{
				m_MonsterGold *= 400;
			}
			else
			{
				m_MonsterGold *= 150;
			}
			m_MonsterGold /=100;	
		}
		
		nSet10 = 28;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			if ( DEF.KnightSoul >= 10000)
			{
				m_MonsterGold *= 2100;
			}
			else
			{
				m_MonsterGold *= 1100;
			}
			m_MonsterGold /=100;	
		}

		nSet10 = 29;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			// The indices evaluate to 0 through 3, so any of the first four passive timers running
			// selects 11x over 6x.
			if ( DEF.gSkillPassiveTime[5-5+0] > 0 || DEF.gSkillPassiveTime[5-5+1] > 0 || DEF.gSkillPassiveTime[5-5+2] > 0 || DEF.gSkillPassiveTime[5-5+3] > 0 )
			{
				m_MonsterGold *= 1100;
			}
			else
			{
				m_MonsterGold *= 600;
			}
			m_MonsterGold /=100;	
		}

		
		nSet10 = 30;
		if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nSet10 ) >= 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.PANTS, nSet10 ) ) 
		{		
			int nCounter = 0;
			// Counts wing entries above zero; five or more give 11x, otherwise 6x.
			for(int i = 0; i < DEF.gCostumeWing.Length; i++)
			{
				if(DEF.gCostumeWing[i] > 0)
				{
					nCounter++;
				}
			}

			if ( nCounter >= 5)
			{
				m_MonsterGold *= 1100;
			}
			else
			{
				m_MonsterGold *= 600;
			}
			m_MonsterGold /=100;	
		}
	



		int m_pScroll = DEF_COSTUME.GET_WING_LEVEL(18);
		if(m_pScroll>0){
				// Wing levels 1-9 give 200+50*(level-1) percent, e.g. level 3 gives 300 and level
				// 9 gives 600; level 10 and up jumps to a flat 10x.
				if(m_pScroll<10){
					m_MonsterGold *=  200 + 50*(m_pScroll-1);
					m_MonsterGold /= 100;					
				}else{
					m_MonsterGold *= 10;				
				}
		}	
		
		// The ranking buff is applied last, on the fully multiplied value.
		m_MonsterGold *= (100 + DEF_Balancing.RankingBuff_MonsterGold( DEF.gRankingLevel ));
		m_MonsterGold /= 100;
	}
	
	public static BigInteger getMonsterGold
	{
		get
		{
			return m_MonsterGold;
		}
	}

	
	public static BigInteger getMonsterHP
	{
		get
		{			
			// A full rebuild starts at 4200 and multiplies one growth factor per stage below
			// DEF.STAGE. The factors are 120 for stages 0-19, 115 for 20-39, 110 for 40-59, 105 up
			// to 1500 and 107 above. Dividing once at the end avoids repeated truncation: at stage
			// 2 this gives 4200*120*120/10000 = 6048.
			if ( m_Stage < 0 ) {
				DEF.DEBUG( "################### RESET ################### : "+DEF.STAGE );
				gDivide							= 1;
				gMonsterHPOffset				= 2100;
				gMonsterHPOffset				*= 2;
				m_Stage			= DEF.STAGE;
				for ( int i = 0; i < m_Stage; i++ ) {
					if ( i < 20 ) {
						gMonsterHPOffset		*= 120;
					}
					else if ( i < 40 ) {
						gMonsterHPOffset		*= 115;
					}
					else if ( i < 60 ) {
						gMonsterHPOffset		*= 110;
					}
					else if ( i > 1500 ) {
						gMonsterHPOffset		*= 107;
					}
					else {
						gMonsterHPOffset		*= 105;
					}
					gDivide						*= 100;
				}	
				gMonsterHPOffset				/= gDivide;
			}
			else if ( m_Stage < DEF.STAGE ) {
				if ( m_Stage < 20 ) {
					gMonsterHPOffset		*= 120;
				}
				else if ( m_Stage < 40 ) {
					gMonsterHPOffset		*= 115;
				}
				else if ( m_Stage < 60 ) {
					gMonsterHPOffset		*= 110;
				}
				else if ( m_Stage > 1500 ) {
					gMonsterHPOffset		*= 107;
				}
				else {
					gMonsterHPOffset		*= 105;
				}
				gMonsterHPOffset				/= 100;
				m_Stage			= DEF.STAGE;
			}				
			// Later reductions work on gMonsterHP, so the cached offset stays unreduced for the
			// next stage step.
			gMonsterHP				= gMonsterHPOffset;
			int nSet10 = 3;
			// The set-3 armor cuts HP when it is awakened, or when any of the four boosts is
			// active in Field mode.
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nSet10 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.ARMOR, nSet10 ) ) {
				bool bCheck = false;
				if ( DEF_COSTUME.getAwake( DEF_COSTUME.SORT.ARMOR, nSet10 ) ) {
					bCheck = true;
				}
				else {
					if ( Datamanager.gATTUse || Datamanager.gSPDUse || Datamanager.gJewelUse || Datamanager.gPETUse ) {
						//스테이지
						if ( page_field.gMode == page_field.MODE.Field ) {
							bCheck = true;
						}
					}					
				}
				if ( bCheck ) {
					int nPer = ( int )DEF_COSTUME.getAbillity( DEF_COSTUME.SORT.ARMOR, nSet10 );
					// The cut is limited to 30 percent: an ability of 45 gives 55, which is raised
					// to 70.
					nPer = 100 - nPer;
					nPer = nPer < 70 ? 70 : nPer;
					gMonsterHP *= nPer;
					gMonsterHP /= 100;
				}

			}

			int nSkillCount = 0;
			if ( Datamanager.SkillUse( Datamanager.SKILL.ATT ) ) {
				nSkillCount++;
				// The attack-skill reduction has no floor, unlike the other skills below, which
				// never leave less than 50 percent.
				int nTemp = pop_dimention.GetValue(12);
				if ( nTemp > 0 ) {
					gMonsterHP *= ( 100 - nTemp );
					gMonsterHP /= 100;
				}
			}
			if ( Datamanager.SkillUse( Datamanager.SKILL.SPEED ) ) {
				nSkillCount++;
				int nTemp = pop_dimention.GetValue(13);
				if ( nTemp > 0 ) {
					nTemp = 100 - nTemp;
					// E.g. a value of 20 leaves 80 percent, while 70 would be raised to the 50
					// percent floor.
					nTemp = nTemp < 50 ? 50 : nTemp;
					gMonsterHP *= nTemp;
					gMonsterHP /= 100;
				}
			}
			if ( Datamanager.SkillUse( Datamanager.SKILL.JEWEL ) ) {
				nSkillCount++;
				int nTemp = pop_dimention.GetValue(14);
				if ( nTemp > 0 ) {
					nTemp = 100 - nTemp;
					nTemp = nTemp < 50 ? 50 : nTemp;
					gMonsterHP *= nTemp;
					gMonsterHP /= 100;
				}
			}
			if ( Datamanager.SkillUse( Datamanager.SKILL.PET ) ) {
				nSkillCount++;
				int nTemp = pop_dimention.GetValue(15);
				if ( nTemp > 0 ) {
					nTemp = 100 - nTemp;
					nTemp = nTemp < 50 ? 50 : nTemp;
					gMonsterHP *= nTemp;
					gMonsterHP /= 100;
				}
			}
			// Extra reductions apply when three, and then all four, skills are active; with all
			// four, both blocks run.
			if ( nSkillCount >= 3 ) {
				int nTemp = pop_dimention.GetValue(16);
				if ( nTemp > 0 ) {
					nTemp = 100 - nTemp;
					nTemp = nTemp < 50 ? 50 : nTemp;
					gMonsterHP *= nTemp;
					gMonsterHP /= 100;
				}
			}
			if ( nSkillCount >= 4 ) {
				int nTemp = pop_dimention.GetValue(17);
				if ( nTemp > 0 ) {
					nTemp = 100 - nTemp;
					nTemp = nTemp < 50 ? 50 : nTemp;
					gMonsterHP *= nTemp;
					gMonsterHP /= 100;
				}
			}
			
			return gMonsterHP;	
		}
	}

	public static BigInteger getDungeon1_MaxHP
	{
		get
		{
			// Dungeon 1 repeats the stage growth curve for LV*30+50 steps, starting at 2100
			// instead of the stage's 4200, then triples the result. Level 0 uses 50 steps.
			int len							= DEF.gDungeon1LV * 30 + 50;
			
			gDivide							= 1;
			gDungeon1HP					= 2100;
			//시작 적용
			for ( int i = 0; i < len; i++ ) {
				if ( i < 20 ) {
					gDungeon1HP		*= 120;
				}
				else if ( i < 40 ) {
					gDungeon1HP		*= 115;
				}
				else if ( i < 60 ) {
					gDungeon1HP		*= 110;
				}
				else if ( i > 1500 ) {
					gDungeon1HP		*= 107;
				}
				else {
					gDungeon1HP		*= 105;
				}
				gDivide				*= 100;
			}
			gDungeon1HP				/= gDivide;
			gDungeon1HP				*= 3;
			return gDungeon1HP;
		}
	}

	public static BigInteger getDungeon2_MaxHP
	{
		get
		{
			// Steps grow by 3 per meter up to 400 and by 30 beyond. Both formulas give 1470 at 400
			// meters, and 410 meters gives 1770; the result is doubled.
			long lTemp = DEF.gDungeon2Meter * 3 + 270;
			if ( DEF.gDungeon2Meter > 400 ) {
				lTemp = 1470 + ( DEF.gDungeon2Meter - 400 ) * 30; 
			}
			gDivide							= 1;
			gDungeon2HP					= 2100;
			//시작 적용
			for ( int i = 0; i < lTemp; i++ ) {
				if ( i < 20 ) {
					gDungeon2HP		*= 120;
				}
				else if ( i < 40 ) {
					gDungeon2HP		*= 115;
				}
				else if ( i < 60 ) {
					gDungeon2HP		*= 110;
				}
				else if ( i > 1500 ) {
					gDungeon2HP		*= 107;
				}
				else {
					gDungeon2HP		*= 105;
				}
				gDivide				*= 100;
			}
			gDungeon2HP				/= gDivide;
			gDungeon2HP				*= 2;
			return gDungeon2HP;
		}
	}

	public static int getDungeon2_Count(int nLevel)
	{
		// Level 0 gives 10, and each level adds 10.
		return (nLevel + 1 ) * 10;
	}
	public static BigInteger getDungeon1_ATT(int nCount)
	{
		// Returns 66 whatever nCount is, converted to BigInteger on return.
		int result = 66;			
		return result;	
	}

	public static int getDungeon1_Reward
	{
		get
		{
			// Grows by 3 per level from 2 and caps at 300: level 99 gives 299, level 100 gives
			// 302, which is clamped to 300.
			int nResult = 2 + DEF.gDungeon1LV * 3;
			nResult		 = nResult > 300 ? 300 : nResult;
			
			return nResult;
		}
	}

	public static int getDungeon2_Reward
	{
		get
		{
			// Level plus 5, capped at 20, so level 15 and above all give 20.
			int nResult = DEF.gDungeon2LV + 5;
			nResult		 = nResult > 20 ? 20 : nResult;
			return nResult;
		}
	}
	public static int getDungeon3_Max
	{
		get
		{
			int nTemp = 10;
			// Starts at 10; from best stage 1520, each 20 stages past 1500 add 1 up to 100, e.g.
			// 1600 gives 15.
			if ( DEF.gNewBestStage >= 1520 ) {
				int nPlus = ( DEF.gNewBestStage - 1500 ) / 20;
				nTemp += nPlus;
				nTemp = nTemp > 100 ? 100 : nTemp;
			}
			int nItem = DEF.gRankingItem[1];
			// At most five ranking items count, 5 each, and the total is capped at 125, e.g. 15
			// plus 3 items gives 30.
			nItem = nItem > 5 ? 5 : nItem;
			nTemp += nItem * 5;
			nTemp = nTemp > 125 ? 125 : nTemp;
			return nTemp;
		}
	}
}

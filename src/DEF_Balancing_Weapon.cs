/*
 * Computes the hero's equipment numbers for sword, necklace and armor: sword attack, critical
 * damage, armor defense, enhancement gold costs and extra material counts. Attack, critical damage
 * and defense are built by setters (setWeaponSword, setCritical, setWeaponDefense). Each setter
 * reads the current enhancement level through DEF.GetHeroWeaponPlus, applies upgrade, pet,
 * accessory, soul stone and costume multipliers in a fixed order, and stores the result in a
 * static field that the matching getter returns unchanged. setCritical starts from gWeaponSword,
 * so setWeaponSword has to run first whenever critical damage should reflect the latest attack.
 * Costs and material counts are computed on demand from hard-coded per-level tables, then cut by
 * upgrade discounts capped at 90% and by stacked costume reductions. Large values use
 * ScottGarland.BigInteger with integer multiply-then-divide steps, so each percentage step drops
 * its remainder.
 */
using UnityEngine;
using System.Text;

/// <summary>
/// All members are static, so the cached results in the fields are shared by every caller and
/// change only when a setter or a method that writes a scratch field runs.
/// </summary>
public class DEF_Balancing_Weapon
{

	#region Static 변수.

	// 검 일반 공격력.
	public static ScottGarland.BigInteger gWeaponSwordBaseATT = 265;

	// 방어구 추가 방어력.
	public static ScottGarland.BigInteger gWeaponDefense = 0;
	/// <summary>
	/// Scratch value for getDefenseDEF, which overwrites it with 2000 on each call and returns it
	/// as the result; setWeaponDefense stores that result in gWeaponDefense.
	/// </summary>
	public static ScottGarland.BigInteger gTempDefense = 0;

	// 새로 변경되는 검 공격력.
	public static ScottGarland.BigInteger gWeaponSword = 0;

	// 치명타 데미지.
	public static ScottGarland.BigInteger gCritical = 0;
	/// <summary>
	/// Refilled from gCritical by getCritical on every call and then multiplied by the random and
	/// costume factors, so gCritical itself keeps the unrandomized base between calls.
	/// </summary>
	public static ScottGarland.BigInteger gReCritical = 0;

	public static StringBuilder m_TempStr = new StringBuilder();

	#endregion

	#region 무기 강화 시스템

	/// <summary>
	/// Besides capping levels through MAX, the value 11 of MAX_DEFENSE and the value 15 of
	/// MAX_NECKLESS are also passed as costume indexes in the gold-cost and material code below.
	/// </summary>
	public const int MAX_SWORD		= 95;// 검
	public const int MAX_NECKLESS	= 15;// 목걸이
	public const int MAX_DEFENSE	= 11;// 갑옷

	public const float WEAPON_GRADE_EFFECT = 0.1f;
	/// <summary>
	/// Critical multiplier that getCritical uses for costume armor index 4 when getAwake reports it
	/// awakened; the unawakened multiplier there is 30.
	/// </summary>
	private const int tBalancing = 50;

	/// <summary>
	/// Any sort other than SWORD or NECKLESS, including DEFENCE, falls through to MAX_DEFENSE.
	/// </summary>
	public static int MAX( DEF.WEAPON nSort )
	{
		if ( nSort == DEF.WEAPON.SWORD )		return ( MAX_SWORD );
		if ( nSort == DEF.WEAPON.NECKLESS )		return ( MAX_NECKLESS );

		return ( MAX_DEFENSE );
	}

	// 종류, 인덱스(2차원 인덱스)
	public static string getName( DEF.WEAPON nSort, int nIndex )
	{
		// The index is passed straight into the name table for the chosen sort; DEFENCE and any
		// unmatched sort read GLOBAL.NAME_DEFENSE.
		if ( nSort == DEF.WEAPON.SWORD )
		{
			return( GLOBAL.NAME_SWORD[nIndex] );
		}
		else if ( nSort == DEF.WEAPON.NECKLESS )
		{
			return( GLOBAL.NAME_NECKLACE[nIndex] );
		}
		else
		{
			return( GLOBAL.NAME_DEFENSE[nIndex] );
		}
	}

	////////////////////////////////////////////////////////////////////////////목걸이
	
	public static int getWeaponNeckless( int nPlus )
	{
		// 기존에 방식에서 현상유지 되게 수정
		int nCount = 100 + (int)(10.0f*nPlus);

		// Each level adds 10 to a base of 100, so +0 gives 100 and +3 gives 130; the float product
		// is cast to int before the addition.
		return( nCount );
	}
	
	////////////////////////////////////////////////////////////////////////////방어구	
	
	// 방어력.
	public static ScottGarland.BigInteger getWeaponDefense()
	{
		// Returns the value cached by setWeaponDefense, so it stays unchanged after a level or
		// upgrade change until that setter runs again.
		return( gWeaponDefense );
	}
	
	/// <summary>
	/// Recomputes armor defense from the current DEFENCE enhancement level and caches it for
	/// getWeaponDefense.
	/// </summary>
	public static void setWeaponDefense()
	{
		int nPlus = DEF.GetHeroWeaponPlus( DEF.WEAPON.DEFENCE );

		// Storing the value here rather than in the getter means defense reflects the level and
		// upgrade at the time of this call.
		gWeaponDefense	= getDefenseDEF( nPlus );

	}

	/// <summary>
	/// Starts from 2000, compounds a 10% rise per level, then scales by one plus half of hero
	/// upgrade effect 22. For nPlus 2 and an effect of 0.2: 2000 goes to 2200 and then 2420;
	/// fEffect is 1.1 and becomes 110, and 2420 * 110 / 100 gives 2662.
	/// </summary>
	public static ScottGarland.BigInteger getDefenseDEF( int nPlus )
	{
		// Resetting the scratch value first keeps results from a previous call out of this one.
		gTempDefense = 2000;

		// 10퍼 인상.
		for ( int i = 0; i < nPlus; i++ )
		{
			// Multiplying before dividing keeps integer precision; each level's remainder is
			// dropped, so the result can fall slightly below 2000 * 1.1^nPlus.
			gTempDefense *= 110;
			gTempDefense /= 100;
		}
		
		// fEffect is one plus half of hero upgrade effect 22, so an effect of 0.3 adds 15%
		// defense.
		double fEffect = 1;
		
		fEffect += DEF_Balancing_Emble.getHeroUpgradeEffect( 22, DEF.getHeroUpgrade(22) ) / 2.0;
		
		
		fEffect *= 100;
		// The int cast truncates the percentage to a whole number, so fractions of a percent of
		// the bonus are lost.
		gTempDefense *= (int)fEffect;
		gTempDefense /= 100;
		
		return ( gTempDefense );
		
	}
	
	/// <summary>
	/// Formats ten times the level as text, so +4 yields "40"; this is the same per-level step that
	/// getWeaponNeckless adds to its base of 100.
	/// </summary>
	public static string getSPDString( int nPlus )
	{
		string gText   = ((int)(10.0f*nPlus)).ToString();
		return( gText );
	}
	
	////////////////////////////////////////////////////////////////////////////검

	// 공격력.
	public static ScottGarland.BigInteger getWeaponSword()
	{
		// Returns the attack cached by setWeaponSword; callers see a new value only after that
		// setter is called again.
		return( gWeaponSword );
	}

	/// <summary>
	/// Builds the final sword attack in stages. The stages are base attack for the current level, a
	/// combined upgrade, pet skill and accessory factor, the honor emblem step, soul stones, and
	/// then mode-dependent skill and costume multipliers. The order matters because each stage
	/// divides with truncation. setCritical later copies the finished gWeaponSword as its own base.
	/// </summary>
	public static void setWeaponSword()
	{
		// 현재 검.
		int nPlusTemp = DEF.GetHeroWeaponPlus( DEF.WEAPON.SWORD );

		// 복합연산.
		gWeaponSword	= getSwordATT( nPlusTemp );

		// Each factor is one plus a bonus fraction, so a bonus of 0.1 becomes 1.1 and later 110
		// percent.
		double fItemUpgradeEmble      = DEF_Balancing_Emble.getHeroUpgradeEffect( 7, DEF.getHeroUpgrade(7) ) + 1;
		double fItemUpgradePetSkill   = Datamanager.getPetSkillAbillity( 21 ) + 1;
		double fItemUpgradeAccessory = DEF_Accesory.getAccesoryAbillity(21) +1;
		
		
		// All three percentages are multiplied in before a single division by 100 * 100 * 100 =
		// 1000000, so rounding happens once. With base 1000, an upgrade factor of 1.1 and the
		// other two at 1.0: 1000 * 110 * 100 * 100 / 1000000 = 1100. The long cast truncates each
		// factor to a whole percent.
		gWeaponSword*= (long)( fItemUpgradeEmble*100);
		
		gWeaponSword*= (long)( fItemUpgradePetSkill*100);
		gWeaponSword*= (long)( fItemUpgradeAccessory*100 );	

		gWeaponSword/= 1000000;
		

		// 명예의 배지 - [ATT] < 0 > 공격력
		gWeaponSword = DEF_Balancing_Emble.SetHonorEmbleEffect( gWeaponSword , DEF_Balancing_Emble.HONOR_EMBLE.ATT );


		/////////////////////////////////
		// 소울석
		long nSoulCount = DEF.getStoneValue( DEF.SoulStone.ATT );
		// 소울석
		if ( nSoulCount > 0 )
		{
			// A stone value of 50 turns this into * 150 / 100, a 50% rise; zero or negative values
			// skip the step.
			gWeaponSword *= 100 + (int)nSoulCount;
			gWeaponSword /= 100;
		}

		/////////////////////////////////
		
		///////////////////////////////////////
		// 스킬에 의한 추가 데미지.
		if(page_field.gMode != page_field.MODE.SoulDungeon)
		{
			// Outside the soul dungeon, hero upgrade effect 8 is applied at one-decimal precision.
			// A value of 1.25 becomes 12, so attack is scaled by 12 / 10 = 1.2 and the extra 0.05
			// is dropped.
			double	value	 = DEF_Balancing_Emble.getHeroUpgradeEffect( 8, DEF.getHeroUpgrade(8) ) + 1; 		
			
			gWeaponSword*= (long)(value*10);
			gWeaponSword/= 10;
		}

		////////////////////////////////////////
		// 코스튬 - PS-X1 약점 간파
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 5 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 5) )
		{
			// Sums Skill + 1 over every pet whose Skill is zero or more, so entries with Skill -1
			// or below add nothing. For pets with Skill 0 and 2 the sum is 1 + 3 = 4, and attack
			// is then scaled by (100 + 4 * 20) / 100 = 1.8.
			int nEquip	= 0;
			for ( int i = 0; i < DEF.gPetList.Length; i ++ )
			{
				int nLevel = DEF.gPetList[i].Skill + 1;
				if ( nLevel > 0 )
				{
					// 장착한 훈련사 레벨
					nEquip	+= nLevel;
				}
			}

			if ( nEquip > 0 )
			{
				gWeaponSword *= 100 + nEquip * 20;
				gWeaponSword /= 100;
			}
		}
		////////////////////////////////////////
		
		////////////////////////////////////////
		// 코스튬 - 몬스터 처단
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 6 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 6) )
		{
	    	if ( page_field.gMode != page_field.MODE.SoulDungeon )
		    {
				// Outside the soul dungeon, a full set 6 triples attack after all the earlier
				// steps.
				gWeaponSword *= 3;
			}
		}
        ///////////////////////////////////

		// 글로리쉴드
		if ( page_field.gMode != page_field.MODE.SoulDungeon  )
		{
			// Pet skill 24 is applied as a whole percent, truncated by the int cast, in every mode
			// except the soul dungeon.
			double fUpgrade	= Datamanager.getPetSkillAbillity( 24 ) + 1;
			gWeaponSword *= (int)( fUpgrade * 100 );
			gWeaponSword /= 100;
			
			// 몬스터 처단 보스,서먼 공격력 3배
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 5 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 5) )
			{
				// Costume armor index 5 has already scaled attack by trainer levels above; when it
				// is worn outside the soul dungeon it also triples the result here.
				gWeaponSword *= 3;
			}          
		}
		else
		{
			// 감시_25
			int nIndex	= 25;		
			// In the soul dungeon, costume index 25 pieces stack instead. Armor and helmet each
			// give * 1.5, or * 2 when CheckFullSet_25 is true. Shirt, pants and sock each give *
			// 1.2, or * 1.5 with the full set. With all five pieces and the full set, the combined
			// factor is 2 * 2 * 1.5 * 1.5 * 1.5 = 13.5 before truncation.
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet_25() == true )
				{
					gWeaponSword *= 200;
				}
				else
				{
					gWeaponSword *= 150;
				}
				gWeaponSword /= 100;
			}

			// 감시_25
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet_25() == true )
				{
					gWeaponSword *= 200;
				}
				else
				{
					gWeaponSword *= 150;
				}
				gWeaponSword /= 100;
			}
			// Shirt, pants and sock are tested with LevelElse(...) >= 0 rather than Level(...) >
			// 0, so a level of zero here still counts.
			if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT, nIndex ) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet_25() == true )
				{
					gWeaponSword *= 150;
				}
				else
				{
					gWeaponSword *= 120;
				}
				gWeaponSword /= 100;
			}
	      	if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, nIndex ) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.PANTS, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet_25() == true )
				{
					gWeaponSword *= 150;
				}
				else
				{
					gWeaponSword *= 120;
				}
				gWeaponSword /= 100;
			}
			if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SOCK, nIndex ) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SOCK, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet_25() == true )
				{
					gWeaponSword *= 150;
				}
				else
				{
					gWeaponSword *= 120;
				}
				gWeaponSword /= 100;
			}   
			
			
			// 코스튬 - 감시 날개 - 무기 강화 레벨
			int nCostumeIndex = 21;
			// Wings 21 to 26 each need a higher sword level, from +80 for wing 21 up to +85 for
			// wing 26. A wing at level 1 to 9 scales attack by 150 + 10 * (level - 1) percent, so
			// level 1 gives 150% and level 9 gives 230%. Level 10 or above triples it. Each
			// qualifying wing multiplies on top of the ones before it.
			int nCostumeLevel = DEF_COSTUME.GET_WING_LEVEL( nCostumeIndex );
			if ( nCostumeLevel > 0 && nPlusTemp >= 80 )
			{
		        if ( nCostumeLevel < 10 )
		        {
					gWeaponSword *= 150 + 10 * ( nCostumeLevel - 1 );
					gWeaponSword /= 100;
		        }
		        else
		        {
		        	// Level 10 and above jumps to 300%, past the 240% that the stepped formula
		        	// would give at level 10.
		        	gWeaponSword *= 3;
		        }
			}
			
			// 코스튬 - 감시 날개 - 무기 강화 레벨
			nCostumeIndex = 22;
			nCostumeLevel = DEF_COSTUME.GET_WING_LEVEL( nCostumeIndex );
			// Same rule as wing 21 at one sword level higher; only the wing index and the
			// threshold change between these blocks.
			if ( nCostumeLevel > 0 && nPlusTemp >= 81 )
			{
		        if ( nCostumeLevel < 10 )
		        {		        
					gWeaponSword *= 150 + 10 * ( nCostumeLevel - 1 );
					gWeaponSword /= 100;
				}
				else
				{
		        	gWeaponSword *= 3;
				}
			}

			// 코스튬 - 감시 날개 - 무기 강화 레벨
			nCostumeIndex = 23;
			nCostumeLevel = DEF_COSTUME.GET_WING_LEVEL( nCostumeIndex );
			if ( nCostumeLevel > 0 && nPlusTemp >= 82 )
			{
		        if ( nCostumeLevel < 10 )
		        {		        
					gWeaponSword *= 150 + 10 * ( nCostumeLevel - 1 );
					gWeaponSword /= 100;
				}
				else
				{
		        	gWeaponSword *= 3;
				}
			}
			
			// 코스튬 - 감시 날개 - 무기 강화 레벨
			nCostumeIndex = 24;
			nCostumeLevel = DEF_COSTUME.GET_WING_LEVEL( nCostumeIndex );
			if ( nCostumeLevel > 0 && nPlusTemp >= 83 )
			{
		        if ( nCostumeLevel < 10 )
		        {		        
					gWeaponSword *= 150 + 10 * ( nCostumeLevel - 1 );
					gWeaponSword /= 100;
				}
				else
				{
		        	gWeaponSword *= 3;
				}
			}
			
			// 코스튬 - 감시 날개 - 무기 강화 레벨
			nCostumeIndex = 25;
			nCostumeLevel = DEF_COSTUME.GET_WING_LEVEL( nCostumeIndex );
			if ( nCostumeLevel > 0 && nPlusTemp >= 84 )
			{
		        if ( nCostumeLevel < 10 )
		        {		        
					gWeaponSword *= 150 + 10 * ( nCostumeLevel - 1 );
					gWeaponSword /= 100;
				}
				else
				{
		        	gWeaponSword *= 3;
				}
			}

			// 코스튬 - 감시 날개 - 무기 강화 레벨
			nCostumeIndex = 26;
			nCostumeLevel = DEF_COSTUME.GET_WING_LEVEL( nCostumeIndex );
			if ( nCostumeLevel > 0 && nPlusTemp >= 85 )
			{
		        if ( nCostumeLevel < 10 )
		        {		        
					gWeaponSword *= 150 + 10 * ( nCostumeLevel - 1 );
					gWeaponSword /= 100;
				}
				else
				{
		        	gWeaponSword *= 3;
				}
			}
		}
	}	

	/// <summary>
	/// Returns a per-call critical value: it copies the base from setCritical into gReCritical and
	/// multiplies in conditional costume factors, one of them random. Two calls with the same state
	/// can therefore return different numbers. gCritical is not changed here, so repeated calls do
	/// not compound.
	/// </summary>
	public static ScottGarland.BigInteger getCritical()
	{
		gReCritical = gCritical;

		// 코스튬 - 감시-모드카운터
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 4 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 4) && DEF.STAGE % 2 == 0 )
		{
			// Helmet index 4 triples critical damage only when DEF.STAGE is even; on odd stages
			// this step is skipped.
			gReCritical *= 3;
		}

		// 코스튬 - 블러드 스피릿.
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 4 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 4) )
		{
			// 밸런스값.
			int nBalance = 30;
			// The multiplier defaults to 30 and is raised to tBalancing (50) once this costume is
			// awakened.
			if ( DEF_COSTUME.getAwake( DEF_COSTUME.SORT.ARMOR, 4 ) == true )nBalance = tBalancing;

			// 블러드 스피릿.
			int nRatio = (int)DEF_COSTUME.getAbillity( DEF_COSTUME.SORT.ARMOR, 4 );
			// Random.Range with int bounds excludes the upper bound, so this draws 0 to 9999, and
			// the modulo spreads that evenly over 0 to 199. The multiplier applies when the
			// costume ability exceeds the draw. An ability of 20 fires on draws 0 to 19, a 10%
			// chance, and an ability above 199 fires on every call.
			int nCount = UnityEngine.Random.Range(0, 10000)%200;
			if ( nRatio > nCount )
			{
				gReCritical *= nBalance;
			}
		}

		// 코스튬 - PS-X3 데미지 면역.
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 2 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 2) && DEF.gCostumeAutoStatic[2] > 0 )
		{
			// 레벨  X 2 적용.
			if ( DEF_COSTUME.getAwake( DEF_COSTUME.SORT.ARMOR, 2 ) == true )
			{
				// The factor grows with gCostumeAutoStatic[2]: a value of 3 gives 2 + 3 = 5,
				// doubled to 10 when awakened. The step requires that value to be above zero; a
				// value of 1 gives a factor of 3, or 6 when awakened.
				gReCritical *= (2+DEF.gCostumeAutoStatic[2])*2;
			}
			else
			{
          		gReCritical *= (2+DEF.gCostumeAutoStatic[2]);				
			}
          }

		return( gReCritical );
	}
	
	/// <summary>
	/// Rebuilds the critical base from the current gWeaponSword, so it must run after
	/// setWeaponSword to pick up new attack. It applies pet skill 23, accessory 23 and hero upgrade
	/// 5 together, then the honor emblem, soul stones and helmet costume steps. It stores the
	/// result for getCritical.
	/// </summary>
	public static void setCritical()
	{
		// Copying attack as the starting point means every attack bonus above also raises critical
		// damage.
		gCritical = gWeaponSword;

		double value		= Datamanager.getPetSkillAbillity(23) + 1;
		double fAccessory   = DEF_Accesory.getAccesoryAbillity(23) + 1;
		double fUpgrade		= DEF_Balancing_Emble.getHeroUpgradeEffect(5, DEF.getHeroUpgrade(5) ) + 1;
	
		// Same single-division pattern as the sword: with all three factors at 1.2, 120 * 120 *
		// 120 = 1728000, so the base rises by 1.728 before truncation.
		gCritical *= (long)( value * 100 );
		gCritical *= (long)( fAccessory * 100 );
		gCritical *= (long)( fUpgrade * 100 );
		gCritical /= 1000000;

		// 명예의 배지 - [CRT] < 5 > 치명타 대미지
		gCritical = DEF_Balancing_Emble.SetHonorEmbleEffect( gCritical, DEF_Balancing_Emble.HONOR_EMBLE.CRT );


		// Same soul-stone rule as attack: a value of n scales by (100 + n) / 100.
		long nSoulCount = DEF.getStoneValue( DEF.SoulStone.CRT );
		// 소울석
		if ( nSoulCount > 0 )
		{
			gCritical *= 100 + (int)nSoulCount;
			gCritical /= 100;
		}

		////////////////////////////////////////
		// 코스튬 - 사냥 추적2 세트
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 5 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 5) )
		{
			// Sums trainer levels the same way as the armor index 5 attack step. Here the multiply
			// also runs when the sum is 0, where * 100 / 100 leaves the value unchanged.
			int nEquip	= 0;
			for ( int i = 0; i < DEF.gPetList.Length; i ++ )
			{
				int nLevel = DEF.gPetList[i].Skill + 1;
				if ( nLevel > 0 )
				{
					// 장착한 훈련사 레벨
					nEquip	+= nLevel;
				}
			}

			// Two pets with Skill 1 add 2 + 2 = 4, giving * 180 / 100.
			gCritical *= 100 + nEquip * 20;
			gCritical /= 100;
		}
		////////////////////////////////////////

		////////////////////////////////////////
		// 코스튬 - 짜릿함이 그리워진다
		if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 6 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 6) )
		{
	    	// Helmet index 6 triples critical damage outside the soul dungeon only.
	    	if ( page_field.gMode != page_field.MODE.SoulDungeon )
		    {
				gCritical *= 3;
			}
		}
	}

	// 검 공격력.
	public static ScottGarland.BigInteger getSwordATT( int nPlus )
	{
		// Base attack at +0 is 265. Each of the nPlus levels multiplies by a percentage chosen
		// from a five-step cycle on i % 5 (290, 310, 300, 280, 320) and then divides by 100.
		gWeaponSwordBaseATT = 265;

		// For nPlus 2: 265 * 290 / 100 = 768, then 768 * 310 / 100 = 2380. Each step's remainder
		// is dropped, and nPlus of 0 or less returns 265.
		for ( int i = 0; i < nPlus; i ++ )
		{
                      int nValue = 290;
			if ( i % 5 == 0 )
			{
				// 0%
				nValue = 290;
			}
			else if ( i % 5 == 1 )
			{
				// 10% 업.
				nValue = 310;
			}
			else if ( i % 5 == 2 )
			{
				// 5% 업.
				nValue = 300;
			}
			else if (i % 5 == 3 )
			{
				// 10% 다운.
				nValue = 280;
			}
			else
			{
				// 10% 업.
				nValue = 320;
			}
			
			// 59강 이상 3배수
                      if ( i >= 59 )
			{
				// From the 60th step on (i of 59 or more) the chosen percentage is tripled, so a
				// 290 step becomes 870 and that level multiplies attack by 8.7 instead of 2.9.
				nValue *= 3;
			}
                    
                      gWeaponSwordBaseATT *= nValue;
			gWeaponSwordBaseATT /= 100;
		}
		return(gWeaponSwordBaseATT);
	}

	// Gold - Sword.
	public static ScottGarland.BigInteger getWeapon_UpGold( DEF.WEAPON nWeaponSort )
	{  
		// Routes to the cost property for the sort, and unmatched sorts get the necklace cost.
		// Each property recomputes on every read from the current level.
		if ( nWeaponSort == DEF.WEAPON.SWORD )
		{
			return( gWeaponUpGoldSword );
		}
		else if ( nWeaponSort == DEF.WEAPON.DEFENCE )
		{
			return( gWeaponUpGoldDefense );
		}
		else if ( nWeaponSort == DEF.WEAPON.NECKLESS )
		{
			return( gWeaponUpGoldNeckless );
		}
		return ( gWeaponUpGoldNeckless );
	}

	//---검 강화는 장비 강화와 계산법이 다르기때문에 별도로 수정함.
	public static ScottGarland.BigInteger gWeaponUpGoldSword
	{
		get
		{
			// 하트 - 장비강화 비용
			// 검 강화 비용.
			ScottGarland.BigInteger nCash;

			// Table cost for the current sword level, before any reductions.
			int nPlus = DEF.GetHeroWeaponPlus( DEF.WEAPON.SWORD );
			nCash = getWeaponUpGoldSword( nPlus );

		    // Hero upgrade 23 is a discount fraction; as a percent it is capped at 90, so this
		    // step leaves at least 10% of the cost. An effect of 0.35 gives 35 and a factor of 65
		    // / 100.
		    double fCostRatio = DEF_Balancing_Emble.getHeroUpgradeEffect( 23, DEF.getHeroUpgrade(23) );
		    fCostRatio *= 100;
		    fCostRatio = fCostRatio > 90 ? 90 : fCostRatio;
		    
		    nCash *= (long)( 100 - fCostRatio );
		    nCash /= 100;

			// 코스튬 - 사냥_10 세트 - 검강화비용 감소
			if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT, 10 ) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.SHIRT, 10) )
			{
				// 기본이 80%
				int nBalance = 80;
				// Counts owned shirts over indexes 0 to 30 with LevelElse >= 0; ten or more drops
				// the factor from 80% to 50%.
				int nCount = 0;
				for ( int i = 0; i < 31; i ++ )
				{
					if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.SHIRT, i ) >= 0 )
					{
						nCount ++;
					}
				}
				// 사냥 마무리 갑옷을 모두 습득시 - 50% Cash Down
				if ( nCount >= 10 )
				{
					nBalance = 50;
				}
				// With ten or more shirts owned, a cost of 1000 becomes 500; with fewer, it
				// becomes 800.
				nCash *= nBalance;
				nCash /= 100;
			}

			// 코스튬 - 감시_11 세트 - 장비강화비용 감소
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, DEF_Balancing_Weapon.MAX_DEFENSE ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, DEF_Balancing_Weapon.MAX_DEFENSE) )
			{
				// From here on, each worn helmet set multiplies the cost by its own percentage, so
				// discounts stack. A 70% step followed by a 50% step leaves 35% of the earlier
				// cost, less truncation.
				if ( DEF_COSTUME.CheckFullSet_11() == true )
				{
					nCash *= 30;
				}
				else
				{
					nCash *= 70;
				}
				nCash /= 100;
			}

			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 12 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 12) )
			{
				if ( DEF_COSTUME.CheckFullSet_12() == true )
				{
					nCash *= 50;
				}
				else
				{
					nCash *= 70;
				}
				nCash /= 100;
			}
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 13 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, 13) )
			{
				if ( DEF_COSTUME.CheckFullSet_13() == true )
				{
					nCash *= 30;
				}
				else
				{
					nCash *= 50;
				}
				nCash /= 100;
			}

			// 코스튬 - 시련_10%, 보석강화비용,상시
			int nIndex = 14;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				// The discount depends on DEF.gManagerLevel: 50% remains when it is 0 and 40%
				// otherwise.
				if ( DEF.gManagerLevel == 0 )
				{
					// 보스전,던전전투 C _50
					nCash *= 50;
				}
				else
				{
					// 감시,몬스터처단 C _40
					nCash *= 40;
				}
				nCash /= 100;
			}

			// 코스튬 보스관리자, 무기강화비용 하향
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, MAX_NECKLESS ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, MAX_NECKLESS) )
			{
				if ( DEF_COSTUME.CheckFullSet( MAX_NECKLESS ) == true )
				{
					nCash *= 20;
				}
				else
				{
					nCash *= 50;
				}
				nCash /= 100;
			}

			nIndex = 16;
			// 코스튬 어사신, 무기강화비용 하향
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) && DEF.STAGE <= 1000 )
			{
				// Index 16 applies only while DEF.STAGE is 1000 or less.
				nCash *= 20;
				nCash /= 100;
			}

			// 코스튬 인간학살기, 장비강화비용 하향
			nIndex = 17;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				nCash *= 80;
				nCash /= 100;
			}

			// 코스튬 만가지 사냥 - X8
			nIndex = 18;
			// Index 18 halves the cost only once the sword is +39 or higher.
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) && DEF.GetHeroWeaponPlus( DEF.WEAPON.SWORD ) >= 39 )
			{
				nCash *= 50;
				nCash /= 100;
			}

			// 코스튬 - 몬스터_20 세트
			nIndex = 19;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				nCash *= 80;
				nCash /= 100;
			}

			// 코스튬 - 몬스터_25 세트
			nIndex = 20;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				nCash *= 50;
				nCash /= 100;
			}

			// 코스튬 - 사냥_22 세트
			nIndex = 21;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					nCash *= 10;
				}
				else
				{
					nCash *= 20;
				}
				nCash /= 100;
			}

			// 코스튬 사냥 보스관리_23 무기강화 비용 하락
			nIndex = 22;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					nCash *= 30;
				}
				else
				{
					nCash *= 50;
				}
				nCash /= 100;
			}

			// 코스튬 감시_24 세트
			nIndex = 23;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					nCash *= 10;
				}
				else
				{
					nCash *= 60;
				}
				nCash /= 100;
			}

			// 코스튬 최대치 저항/사냥_25 세트
			nIndex = 24;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				// Index 24 first cuts the cost to 10%, and the full set takes off a further 20%,
				// leaving 8% of the earlier cost.
				nCash *= 10;
				nCash /= 100;

				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
						nCash *= 8;
						nCash /= 10;
				}
			}

			// 코스튬 계승의 카리스_27 세트 / 500넘으면 30%
			nIndex = 27;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				// Index 27 gives 30% only when both CheckFullSet_25 and CheckFullSet_26 hold, and
				// 90% otherwise.
				if ( DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26() )
				{
					nCash *= 30;
				}
				else
				{
					nCash *= 90;
				}
				nCash /= 100;
			}

			// 코스튬 계승의 무예_28 세트 / 700넘으면 하락
			nIndex = 28;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				nCash *= 10;
				nCash /= 100;
				// A DEF.KnightSoul of 10000 or more takes a further 20% off the 10% already
				// applied, leaving 8%.
				if ( DEF.KnightSoul >= 10000 )
				{
					nCash *= 8;
					nCash /= 10;
				}
			}

			// 코스튬 계승 광전사의 패시브_29 세트
			nIndex = 29;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				nCash *= 10;
				nCash /= 100;

				// Any of the first four passive skill timers above zero halves the cost again.
				if ( DEF.gSkillPassiveTime[0] > 0 || DEF.gSkillPassiveTime[1] > 0 || DEF.gSkillPassiveTime[2] > 0 || DEF.gSkillPassiveTime[3] > 0 )
				{
					nCash *= 50;
					nCash /= 100;
				}
			}

			// 코스튬 계승 엘리멘탈의 의지_30 세트 - Wing
			nIndex = 30;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.HELMET, nIndex) )
			{
				nCash *= 10;
				nCash /= 100;

				// Counts wing entries above zero in DEF.gCostumeWing; five or more halves the cost
				// on top of the 10% step.
				int nTemp = 0;
				for ( int i = 0; i < DEF.gCostumeWing.Length; i ++ )
				{
					if ( DEF.gCostumeWing[i] > 0 )
					{
						nTemp ++;
					}
				}
				if ( nTemp >= 5 )
				{
					nCash *= 50;
					nCash /= 100;
				}
			}


	        // The repeated multiply-then-divide steps can bring a small cost down sharply. At +0,
	        // two 10% steps take 1580 to 158 and then to 15.
	        return ( nCash );
		}
	}

	public static ScottGarland.BigInteger gWeaponUpGoldNeckless	
	{
		get
		{
			// 하트 -목걸이 강화비용
			// 무기 강화 비용.
			ScottGarland.BigInteger nCash;

			int nPlus = DEF.GetHeroWeaponPlus( DEF.WEAPON.NECKLESS );
			// Necklace cost reuses the sword table at three times the necklace level, so +2 reads
			// row 6 (1495130400) before the discount from hero upgrade 24.
			nCash = getWeaponUpGoldSword( nPlus * 3 );
			double fCostRatio = DEF_Balancing_Emble.getHeroUpgradeEffect( 24, DEF.getHeroUpgrade(24) );
			fCostRatio *= 100;
			// The discount percent is capped at 90, as for the sword.
			fCostRatio = fCostRatio > 90 ? 90 : fCostRatio;

			nCash *=(long)( 100 - fCostRatio );
			nCash /= 100;

			return ( nCash );
		}
	}

	public static ScottGarland.BigInteger gWeaponUpGoldDefense
	{
		get
		{
			// 하트 -방어구강화 비용
			// 무기 강화 비용.
			ScottGarland.BigInteger nCash;

			int nPlus = DEF.GetHeroWeaponPlus( DEF.WEAPON.DEFENCE );
			// Armor cost follows the necklace rule: it reads the sword table at three times the
			// armor level and discounts by hero upgrade 25.
			nCash = getWeaponUpGoldSword( nPlus * 3 );
			double fCostRatio = DEF_Balancing_Emble.getHeroUpgradeEffect( 25, DEF.getHeroUpgrade(25) );
			fCostRatio *= 100;
			fCostRatio = fCostRatio > 90 ? 90 : fCostRatio;

			nCash *= (long)( 100 - fCostRatio );
			nCash /= 100;

			return ( nCash );
		}
	}

	// 검 강화 비용.
	public static ScottGarland.BigInteger getWeaponUpGoldSword( int nPlus )
	{
		// Fixed costs for levels 0 to 39 are built from decimal strings because most of them
		// exceed the range of long.
		switch ( nPlus )
		{
		case 0:		// 검 - 0.
			return new ScottGarland.BigInteger("1580");
		case 1:		// 검 - 1.
			return new ScottGarland.BigInteger("20590");
		case 2:		// 검 - 2.
			return new ScottGarland.BigInteger("432430");
		case 3:		// 검 - 3.
			return new ScottGarland.BigInteger("6486480");
		case 4:		// 검 - 4.
			return new ScottGarland.BigInteger("19459440");
		case 5:		// 검 - 5.
			return new ScottGarland.BigInteger("408648200");
		case 6:		// 검 - 6.
			return new ScottGarland.BigInteger("1495130400");
		case 7:		// 검 - 7.
			return new ScottGarland.BigInteger("12426956000");
		case 8:		// 검 - 8.
			return new ScottGarland.BigInteger("137134780000");
		case 9:		// 검 - 9.
			return new ScottGarland.BigInteger("1108482780000");
		case 10:	// 검 - 10.
			return new ScottGarland.BigInteger("12688175010000");
		case 11:	// 검 - 11.
			return new ScottGarland.BigInteger("251096775510000");
		case 12:	// 검 - 12.
			return new ScottGarland.BigInteger("2553290926530000");
		case 13:	// 검 - 13.
			return new ScottGarland.BigInteger("38299358897950000");
		case 14:	// 검 - 14.
			return new ScottGarland.BigInteger("344694230081550000");
		case 15:	// 검 - 15.
			return new ScottGarland.BigInteger("1034082090244700000");
		case 16:	// 검 - 16.
			return new ScottGarland.BigInteger("12408993082936000000");
		case 17:	// 검 - 17.
			return new ScottGarland.BigInteger("553751271326010000000");
		case 18:	// 검 - 18.
			return new ScottGarland.BigInteger("23732198771115000000000");
		case 19:	// 검 - 19.
			return new ScottGarland.BigInteger("751519561085300000000000");
		case 20:	// 검 - 20.
			return new ScottGarland.BigInteger("20060784443412000000000000");
		case 21:	// 검 - 21.
			return new ScottGarland.BigInteger("1003039722170600000000000000");
		case 22:	// 검 - 22.
			return new ScottGarland.BigInteger("75151956108530000000000000000");
		case 23:	// 검 - 23.
			return new ScottGarland.BigInteger("1500303972217060000000000000000");
		case 24:	// 검 - 24.
			return new ScottGarland.BigInteger("30060784443412000000000000000000");
		case 25:	// 검 - 25.
			return new ScottGarland.BigInteger("601215688868240000000000000000000");
		case 26:	// 검 - 26.
			return new ScottGarland.BigInteger("1202431577736500000000000000000000");
		case 27:	// 검 - 27.
			return new ScottGarland.BigInteger("24048621554730000000000000000000000");
		case 28:	// 검 - 28.
			return new ScottGarland.BigInteger("487879884027133000000000000000000000");
		case 29:	// 검 - 29.
			return new ScottGarland.BigInteger("5578798840271330000000000000000000000");
		case 30:	// 검 - 30.
			return new ScottGarland.BigInteger("67787988402713300000000000000000000000");
		case 31:	// 검 - 31.
			return new ScottGarland.BigInteger("587879884027133000000000000000000000000");
		case 32:	// 검 - 32.
			return new ScottGarland.BigInteger("6478798840271330000000000000000000000000");
		case 33:	// 검 - 33.
			return new ScottGarland.BigInteger("72787988402713300000000000000000000000000");
		case 34:	// 검 - 34.
			return new ScottGarland.BigInteger("617879884027133000000000000000000000000000");
		case 35:	// 검 - 35.
			return new ScottGarland.BigInteger("7278798840271330000000000000000000000000000");
		case 36:	// 검 - 36.
			return new ScottGarland.BigInteger("61787988402713300000000000000000000000000000");
		case 37:	// 검 - 37.
			return new ScottGarland.BigInteger("737879884027133000000000000000000000000000000");
		case 38:	// 검 - 38.
			return new ScottGarland.BigInteger("6178798840271330000000000000000000000000000000");
		case 39:	// 검 - 39.
			return new ScottGarland.BigInteger("72787988402713300000000000000000000000000000000");
		default:	// 검 - 39 이상.            
			// Past +39, each extra level multiplies the +39 cost by 10 for the first 19 levels (up
			// to +58) and by 100 after that. For +60 there are 21 steps, 19 of * 10 and 2 of *
			// 100, a factor of 10^23. A negative nPlus also lands here, runs no steps and returns
			// the +39 cost.
			ScottGarland.BigInteger nValue = new ScottGarland.BigInteger("72787988402713300000000000000000000000000000000");
			for(int i=0, cnt=nPlus-39 ; i < cnt ; ++i)  	
			{
	               if(i < 19) 
		                nValue *= 10;
	                else
		                nValue *= 100;
			}					      
			
			return(nValue);
		}
	}

	// 강화 비율.
	// 숑아이템 석궁의 혼 : 유저 행동에 따른 % 증감
	public static float getWeapon_UpCrash( DEF.WEAPON nWeaponSort )
	{  
        // The result is 0 whatever the sort.
        float nPercent = 0;

     	return( nPercent );
	}
	
	// 캐쉬 요구수치
	// 추가 숑아이템의 석궁의 혼
	public static int getWeapon_UpCash( DEF.WEAPON nWeapon )
	{  
		// Turns the current level into a cash count: sword +5 needs (5 + 1) * 10 = 60, while
		// necklace or armor +5 needs (5 + 1) * 20 = 120.
		int	nCash		= DEF.GetHeroWeaponPlus( nWeapon );
		
		if ( nWeapon == DEF.WEAPON.SWORD )
		{
			nCash	= ( nCash + 1 ) * 10;
		}
		else
		{
			nCash	= ( nCash + 1 ) * 20;
		}
		
		return ( nCash );
	}

	// 강화에 따른 추가 재료-(재료, 수량), (재료, 수량), (재료, 수량)
	// 0:필요없음.
	public static ScottGarland.BigInteger[,] getNeedWeaponUPCount( DEF.WEAPON nWeapon )
	{
		// Gets an array built by the initializer in getNeedWeaponUPCountBase on each call, so the
		// in-place reductions below change only this copy. Only row 0 column 1, the quantity, is
		// reduced, and only for the sword; necklace and armor arrays are returned as built.
		ScottGarland.BigInteger[,] nValue = getNeedWeaponUPCountBase( nWeapon );

		// 코스튬 - 지게무기 강화 재료 감소
		if ( nWeapon == DEF.WEAPON.SWORD )
		{
			// 슬롯 20개 채우기
			if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, 10 ) >= 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.PANTS, 10) )
			{
				// Counts owned pants over indexes 0 to 30; ten or more lowers the factor from 8 /
				// 10 to 5 / 10.
				int nBalance = 8;
				int nCount = 0;
				for ( int i = 0; i < 31; i ++ )
				{
					if ( DEF_COSTUME.LevelElse( DEF_COSTUME.SORT.PANTS, i ) >= 0 )
					{
						nCount ++;
					}
				}
				// 사냥 하의 모두 습득시 - 50% Cash Down
				if ( nCount >= 10 )
				{
					nBalance = 5;
				}
				// Quantity steps use tenths instead of percents: a quantity of 30000 becomes 30000
				// * 8 / 10 = 24000.
				nValue[0,1] *= nBalance;
				nValue[0,1] /= 10;
			}

	        // 코스튬 - 감시_11 세트 - 장비강화재료 감소
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, DEF_Balancing_Weapon.MAX_DEFENSE ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, DEF_Balancing_Weapon.MAX_DEFENSE) )
			{
				if ( DEF_COSTUME.CheckFullSet_11() == true )
				{
					// Each further worn armor set stacks multiplicatively on the quantity, roughly
					// in the order of the helmet sets in gWeaponUpGoldSword, with each factor
					// given in tenths.
					nValue[0,1] *= 3;
				}
				else
				{
					nValue[0,1] *= 7;
				}
				nValue[0,1] /= 10;
			}

			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 12 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 12) )
			{
				if ( DEF_COSTUME.CheckFullSet_12() == true )
				{
					nValue[0,1] *= 5;
				}
				else
				{
					nValue[0,1] *= 7;
				}
				nValue[0,1] /= 10;
			}
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 13 ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, 13) )
			{
				if ( DEF_COSTUME.CheckFullSet_13() == true )
				{
					nValue[0,1] *= 3;
				}
				else
				{
					nValue[0,1] *= 5;
				}
				nValue[0,1] /= 10;
			}

			// 코스튬 - 시련_10%~, 보석강화재료, 상시
			int nIndex = 14;
			// Same gManagerLevel split as the cost code: 5 / 10 when it is 0, and 4 / 10
			// otherwise.
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				if ( DEF.gManagerLevel == 0 )
				{
					// 보스전,던전전투 C _50%
					nValue[0,1] *= 5;
				}
				else
				{
					// 감시,몬스터처단 C _40%
					nValue[0,1] *= 4;
				}
				nValue[0,1] /= 10;
			}

			// 코스튬 - 보스관리자, 무기강화 재료 하향
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, MAX_NECKLESS ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, MAX_NECKLESS) )
			{
				if ( DEF_COSTUME.CheckFullSet( MAX_NECKLESS ) == true )
				{
					nValue[0,1] *= 2;
				}
				else
				{
					nValue[0,1] *= 5;
				}
				nValue[0,1] /= 10;
			}

			nIndex = 16;
			// 코스튬 - 어사신, 무기강화 재료 하향
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) && DEF.STAGE <= 1000 )
			{
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					nValue[0,1] *= 2;
				}
				else
				{
					nValue[0,1] *= 9;
				}
				nValue[0,1] /= 10;
			}

			// 코스튬 - 인간학살기, 장비강화 재료 하향
			nIndex = 17;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				nValue[0,1] *= 8;
				nValue[0,1] /= 10;
			}

			// 코스튬 - 사냥_18 세트 - 공격력 강화 재료 감소.
			nIndex = 18;
			// Like the helmet step for index 18, this halves the quantity only from sword +39
			// upward.
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) && DEF.GetHeroWeaponPlus( DEF.WEAPON.SWORD ) >= 39 )
			{
				nValue[0,1] *= 5;
				nValue[0,1] /= 10;
			}

			// 코스튬 - 보스/감시_20 세트 - 장비강화 재료 감소.
			nIndex = 19;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				nValue[0,1] *= 8;
				nValue[0,1] /= 10;
			}

			// 코스튬 - 감시몰이_25 세트 - 장비강화 재료 감소.
			nIndex = 20;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				nValue[0,1] *= 5;
				nValue[0,1] /= 10;
			}

			// 코스튬 - 사냥_22 세트 - 장비강화 재료 대폭강하
			nIndex = 21;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					// With the full index 21 set the quantity drops to one tenth; otherwise it
					// drops to two tenths.
					nValue[0,1] *= 1;
				}
				else
				{
					nValue[0,1] *= 2;
				}
				nValue[0,1] /= 10;
			}

			// 코스튬 사냥 보스관리_23 무기강화 재료 하락
			nIndex = 22;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					nValue[0,1] *= 3;
				}
				else
				{
					nValue[0,1] *= 5;
				}
				nValue[0,1] /= 10;
			}

			// 코스튬 보스관리 + 고급검강화, 보급cash 로 강화화기 재료 감소
			nIndex = 23;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					nValue[0,1] *= 1;
				}
				else
				{
					nValue[0,1] *= 6;
				}
				nValue[0,1] /= 10;
			}

			// 코스튬 사냥_25 세트 지게무기 강화재료 감소
			nIndex = 24;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				// Index 24 keeps a tenth of the quantity, and the full set then takes off another
				// 20%, so 10000 becomes 1000 and then 800.
				nValue[0,1] *= 1;
				nValue[0,1] /= 10;

				// 10%만 들기
				if ( DEF_COSTUME.CheckFullSet( nIndex ) == true )
				{
					nValue[0,1] *= 8;
					nValue[0,1] /= 10;
				}
			}

			// 코스튬 계승 이단심문관_27 세트
			nIndex = 27;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				if ( DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26() )
				{
					nValue[0,1] *= 3;
				}
				else
				{
					nValue[0,1] *= 9;
				}
				nValue[0,1] /= 10;
			}

			// 코스튬 계승 마검사_28 세트
			nIndex = 28;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				nValue[0,1] *= 1;
				nValue[0,1] /= 10;
				// Same KnightSoul threshold of 10000 as the cost code.
				if ( DEF.KnightSoul >= 10000 )
				{
					nValue[0,1] *= 8;
					nValue[0,1] /= 10;
				}
			}

			// 코스튬 계승 광전사의 패시브_29 세트
			nIndex = 29;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				nValue[0,1] *= 1;
				nValue[0,1] /= 10;

				// Same passive-timer check as the cost code: any of the first four timers above
				// zero halves the quantity.
				if ( DEF.gSkillPassiveTime[0] > 0 || DEF.gSkillPassiveTime[1] > 0 || DEF.gSkillPassiveTime[2] > 0 || DEF.gSkillPassiveTime[3] > 0 )
				{
					nValue[0,1] *= 5;
					nValue[0,1] /= 10;
				}
			}

			// 코스튬 계승 엘리멘탈의 의지_30 세트 - Wing
			nIndex = 30;
			if ( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, nIndex ) > 0 && DEF_COSTUME.CHECK_SET(DEF_COSTUME.SORT.ARMOR, nIndex) )
			{
				nValue[0,1] *= 1;
				nValue[0,1] /= 10;

				int nTemp = 0;
				for ( int i = 0; i < DEF.gCostumeWing.Length; i ++ )
				{
					if ( DEF.gCostumeWing[i] > 0 )
					{
						nTemp ++;
					}
				}
				if ( nTemp >= 5 )
				{
					nValue[0,1] *= 5;
					nValue[0,1] /= 10;
				}
			}
		}
		// For the sword, the base method returns an array at every level, so the indexing above
		// always finds a row 0.
		return( nValue );
	}

	// 강화에 따른 추가 재료-(재료, 수량), (재료, 수량), (재료, 수량)
	// 0:필요없음.
	public static ScottGarland.BigInteger[,] getNeedWeaponUPCountBase( DEF.WEAPON nWeapon )
	{
		// Each returned array has three rows of (item, quantity). Only row 0 carries data, and
		// rows 1 and 2 hold -1 pairs. Row 0 column 0 picks the material and column 1 says how many
		// are needed.
		int nPlus = DEF.GetHeroWeaponPlus( nWeapon );

		// 검일 경우.
		if ( nWeapon == DEF.WEAPON.SWORD )
		{
			switch ( nPlus )
			{
			case 0:
				{
					// At +0 the sword needs 1500 of item 0; the item index rises every few levels
					// and stays at 8 from +32 on.
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 0, 1500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰
					return ( nValue );
				}
			case 1:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 0, 2500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰
					return ( nValue );
				}
			case 2:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 0, 3500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰
					return ( nValue );
				}
			case 3:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 0, 5000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 4:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 1, 5000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 5:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 1, 7500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 6:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 1, 10000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 7:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 1, 15000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 8:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 2, 12500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 9:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 2, 15000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 10:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 2, 17500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 11:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 2, 20000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 12:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 3, 17500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 13:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 3, 20000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 14:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 3, 22500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 15:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 3, 25000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
					
				}
	        case 16:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 4, 22500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 17:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 4, 25000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 18:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 4, 27500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 19:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 4, 30000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 20:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 5, 27500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 21:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 5, 30000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 22:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 5, 32500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 23:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 5, 35000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 24:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 6, 32500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 25:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 6, 35000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 26:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 6, 37500 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 27:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 6, 40000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 28:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 7, 35000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 29:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 7, 45000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 30:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 7, 60000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 31:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 7, 75000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 32:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 5000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 33:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 15000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 34:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 45000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 35:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 135000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 36:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 400000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 37:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 1200000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 38:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 6000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 39:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 30000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 40:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 150000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 41:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 750000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 42:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 3750000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 43:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 19000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 44:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 95000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 45:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 470000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 46:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 2000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 47:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 10000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 48:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 50000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 49:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 250000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 50:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 1250000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 51:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 6000000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 52:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 30000000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 53:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 150000000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 54:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 750000000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 55:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 4000000000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 56:
				{
					// From +56 the quantity exceeds the range of long, so it is parsed from a
					// string; below that, long literals convert to BigInteger directly.
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("20000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 57:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("100000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 58:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        // From +59 on, each level needs ten times the quantity of the level before.
	        case 59:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 60:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 61:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 62:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 63:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 64:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 65:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 66:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 67:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 68:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
	        case 69:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 70:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 71:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 72:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 73:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 74:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 75:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 76:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 77:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 78:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 79:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 80:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 81:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 82:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 83:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 84:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 85:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 86:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 87:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 88:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 89:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 90:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 91:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 92:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("5000000000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 93:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 94:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("500000000000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			// Levels above +94, and any negative level, use one fixed quantity instead of
			// continuing the tenfold growth.
			default:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, new ScottGarland.BigInteger("50000000000000000000000000000000000000000000000000000000000") },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			}
		}

		// 목걸이일 경우.
		else if ( nWeapon == DEF.WEAPON.NECKLESS )
		{
			// Necklace entries cover +0 to +14 only, with no default, so any other level leaves
			// the switch and reaches the final return of null.
			switch ( nPlus )
			{
			case 0:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 0, 5000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 1:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 1, 10000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 2:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 2, 15000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 3:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 3, 20000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 4:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 4, 25000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 5:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 5, 30000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 6:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 6, 35000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 7:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 7, 40000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 8:
				{
					// From +8 the necklace uses item 8, and the quantity restarts low. From +10 it
					// climbs twentyfold per level, from 150000000 to 24000000000000 at +14.
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 900 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 9:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 1000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 10:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 150000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 11:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 3000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 12:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 60000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 13:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 1200000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 14:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 24000000000000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			}
		}
		// 방어구일 경우.
		else if ( nWeapon == DEF.WEAPON.DEFENCE )
		{
			// Armor entries match the necklace through +9 and then grow slowly instead of
			// twentyfold.
			switch ( nPlus )
			{
			case 0:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 0, 5000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 1:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 1, 10000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 2:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 2, 15000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 3:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 3, 20000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 4:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 4, 25000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 5:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 5, 30000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 6:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 6, 35000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 7:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 7, 40000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 8:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 900 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 9:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 1000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 10:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 1200 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 11:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 1600 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 12:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 2000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			case 13:
				{
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, 3000 },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			default:
				{
					// Beyond +13 each level adds 1000 to the +13 quantity of 3000, so +14 needs
					// 4000 and +20 needs 10000.
					ScottGarland.BigInteger[,] nValue = 
					{	
						{ 8, (3000+1000*(nPlus-13)) },	{ -1 , -1 },	{ -1 , -1 }
					};	//소지유틸_숑 토큰

					return ( nValue );
				}
			}
		}
		// Reached only by a sort that matches none of the three branches, or by a necklace level
		// outside 0 to 14.
		return( null );
	}

	// 지원되는 비율(5%, 20%)
	public static ScottGarland.BigInteger m_TempBig;

	/// <summary>
	/// Lowers a jewel count by the hero upgrade discount for the given sort (16 for sword, 17 for
	/// necklace, 18 for armor), capped at 90%. A count of 500 with an effect of 0.2 becomes 500 *
	/// 80 / 100 = 400. The result passes through the static m_TempBig, which every call overwrites.
	/// </summary>
	public static ScottGarland.BigInteger getJewelCountByEffect( ScottGarland.BigInteger nCount, DEF.WEAPON nWeapon )
	{
        // Any other sort keeps a discount of 0, so the count comes back as nCount * 100 / 100.
        double fValue = 0;

		if ( nWeapon == DEF.WEAPON.SWORD )
		{
			fValue += DEF_Balancing_Emble.getHeroUpgradeEffect( 16, DEF.getHeroUpgrade(16) );
		}
		else if ( nWeapon == DEF.WEAPON.NECKLESS )
		{
			fValue += DEF_Balancing_Emble.getHeroUpgradeEffect( 17, DEF.getHeroUpgrade(17) );
		}
		else if ( nWeapon == DEF.WEAPON.DEFENCE )
		{
			fValue += DEF_Balancing_Emble.getHeroUpgradeEffect( 18, DEF.getHeroUpgrade(18) );
		}
		//================================================
		fValue *= 100;
		// The cap keeps at least 10% of the count; effects above 0.9 still give only the 90%
		// discount.
		fValue  = fValue > 90 ? 90 : fValue;

		DEF_Balancing_Weapon.m_TempBig = nCount;
		DEF_Balancing_Weapon.m_TempBig *= (long)(100 - fValue );
		DEF_Balancing_Weapon.m_TempBig /= 100;
		return (DEF_Balancing_Weapon.m_TempBig);
	}

	#endregion

	// 숑아이템의 공격통합
	public static int getArrowSpirit( int nLevel )
	{
		// 전체 수량 계산 공식.
		return ( 100 * (nLevel+1) );
	}

}

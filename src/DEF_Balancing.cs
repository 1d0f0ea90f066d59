using UnityEngine;
using ScottGarland;

/// <summary>
/// The hero's derived combat figures, the bank, the gold packs, knight souls and ranking buffs, and
/// the bonus steps that shop gold and monster materials share with monster gold.
/// </summary>
public class DEF_Balancing
{
	/// <summary>
	/// The hero's attack as last computed; 0 until the hero has attacked or AllDataRefresh ran.
	/// </summary>
	public static BigInteger gDamage = 0;

	/// <summary>
	/// The hit of a blood-spirit critical (armour set 4): the critical times 30, or 50 awakened.
	/// </summary>
	public static BigInteger SuperCriticalDamage = 0;

	public const int BANK_MAX_LEVEL = 9;
	public const int BANK_STAGE = 200;

	/// <summary>
	/// Recomputes the weapon figures, every shop's gold and the monster gold from the current
	/// weapons, upgrades, pets, rings, costumes, soul items, skills and play mode.
	/// </summary>
	public static void AllDataRefresh()
	{
		DEF_Balancing_Weapon.setWeaponDefense();
		gDamage = Damage;
		DEF_Balancing_Weapon.setCritical();
		SuperCriticalDamage = 0;
		if( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 4 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.ARMOR, 4 ) )
		{
			SuperCriticalDamage = DEF_Balancing_Weapon.gCritical * ( DEF_COSTUME.getAwake( DEF_COSTUME.SORT.ARMOR, 4 ) ? 50 : 30 );
		}
		for( int i = 0; i < DEF_Balancing_Village.MAX_VILLAGE; i++ )
		{
			DEF_Balancing_Village.setVillage_GetGold( i );
		}
		DEF_Balancing_Monster.SetMonsterGold();
	}

	/// <summary>
	/// One hero hit: the sword's attack with every bonus, then the live ones (attack skill, the
	/// helmet of set 3 while a skill runs, the stage wings).
	/// </summary>
	public static BigInteger Damage
	{
		get
		{
			DEF_Balancing_Weapon.setWeaponSword();
			gDamage = LiveBonus( DEF_Balancing_Weapon.getWeaponSword() );
			return gDamage;
		}
	}

	/// <summary>
	/// The extra damage of a hit, rolled on each read: 0 on a miss. The chance is 10% plus hero
	/// upgrade 14 and the pets' critical-rate skill.
	/// </summary>
	public static BigInteger CriticalDamage
	{
		get
		{
			long tRate = 10 + (long)DEF_Balancing_Emble.getHeroUpgradeEffect( 14, DEF.getHeroUpgrade( 14 ) );
			tRate += (long)( Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS2_HERO_CRT_RATE ) * 100 );
			if( Random.Range( 0, 10000 ) % 100 >= tRate )
			{
				return 0;
			}
			DEF_Balancing_Weapon.setCritical();
			BigInteger tCritical = LiveBonus( DEF_Balancing_Weapon.getCritical() );
			if( page_field.gMode != page_field.MODE.Field )
			{
				tCritical = Percent( tCritical, Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS2_HERO_CRT_DUNGEON ) );
			}
			return tCritical;
		}
	}

	static BigInteger LiveBonus( BigInteger nValue )
	{
		bool tSkill = Datamanager.SkillUse( Datamanager.SKILL.SPEED ) || Datamanager.SkillUse( Datamanager.SKILL.JEWEL ) || Datamanager.SkillUse( Datamanager.SKILL.PET );
		if( Datamanager.SkillUse( Datamanager.SKILL.ATT ) )
		{
			tSkill = true;
			nValue = Percent( nValue, DEF_Balancing_Emble.getHeroUpgradeEffect( 1, DEF.getHeroUpgrade( 1 ) ) );
		}
		if( tSkill && DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 3 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.HELMET, 3 ) )
		{
			nValue *= 3;
		}
		if( page_field.gMode == page_field.MODE.Field )
		{
			nValue = WingBonus( nValue, DEF.STAGE % 2 == 0 ? DEF_COSTUME.WING_17_DAMAGE_EVEN : DEF_COSTUME.WING_19_DAMAGE_ODD, false );
			if( DEF.STAGE >= 3000 )	nValue = WingBonus( nValue, DEF_COSTUME.WING_27_DAMAGE_3000, false );
			if( DEF.STAGE >= 3500 )	nValue = WingBonus( nValue, DEF_COSTUME.WING_28_DAMAGE_3500, false );
			if( DEF.STAGE >= 4000 )	nValue = WingBonus( nValue, DEF_COSTUME.WING_29_DAMAGE_4000, false );
		}
		return nValue;
	}

	/// <summary>
	/// nValue raised by the fraction nPlus in whole percents (0.255 gives 125%).
	/// </summary>
	public static BigInteger Percent( BigInteger nValue, double nPlus )
	{
		return nValue * (long)( ( 1.0 + nPlus ) * 100.0 ) / 100;
	}

	/// <summary>
	/// A focused wing's bonus. Attack wings: 150% at level 1, +10% a level, x3 at level 10. Gold and
	/// material wings: 200% at level 1, +50% a level, x10 at level 10.
	/// </summary>
	public static BigInteger WingBonus( BigInteger nValue, int nWing, bool nGold )
	{
		int tLevel = DEF_COSTUME.GET_WING_LEVEL( nWing );
		if( tLevel <= 0 )
		{
			return nValue;
		}
		if( tLevel >= 10 )
		{
			return nValue * ( nGold ? 10 : 3 );
		}
		return nValue * ( nGold ? 200 + 50 * ( tLevel - 1 ) : 150 + 10 * ( tLevel - 1 ) ) / 100;
	}

	/// <summary>
	/// The shirt (shop gold) or sock (monster materials) sets, with the same steps the pants sets
	/// give monster gold in DEF_Balancing_Monster.SetMonsterGold. nStone is the soul stone of the
	/// same income, which set 22 checks.
	/// </summary>
	public static BigInteger ElseSetBonus( BigInteger nValue, DEF_COSTUME.SORT nSort, DEF.SoulStone nStone )
	{
		for( int i = 0; i < DEF_COSTUME.MAX_ELSE; i++ )
		{
			int tLevel = DEF_COSTUME.LevelElse( nSort, i );
			if( tLevel < 0 || !DEF_COSTUME.CHECK_SET( nSort, i ) )
			{
				continue;
			}
			bool tFull = DEF_COSTUME.CheckFullSet( i );
			int tPer = 100;
			switch( i )
			{
			case 0: case 1: case 2: case 6: case 7: case 8: case 9:
				tPer += tLevel * 10;	break;
			case 3: case 5:
				tPer += tLevel * 100;	break;
			case 10:
				if( nSort == DEF_COSTUME.SORT.SOCK )
				{
					int tCount = 0;
					for( int j = 0; j < DEF_COSTUME.MAX_ELSE; j++ )
					{
						if( DEF_COSTUME.LevelElse( nSort, j ) >= 0 )	tCount++;
					}
					tPer = tCount >= 10 ? 300 : 200;
				}
				break;
			case 11:	tPer = tFull ? 400 : 200;	break;
			case 12:	tPer = tFull ? 200 : 110;	break;
			case 13:	tPer = tFull ? 300 : 150;	break;
			case 14:	tPer = DEF.gManagerLevel == 0 ? 200 : 220;	break;
			case 15:	tPer = ( DEF.gManagerLevel == 0 ? 150 : 400 ) + ( tFull ? 200 : 0 );	break;
			case 16:
				if( DEF.STAGE <= 1000 )	tPer = tFull ? 400 : 130;
				break;
			case 17:	tPer = 200;	break;
			case 18:
				if( DEF.GetHeroWeaponPlus( DEF.WEAPON.SWORD ) >= 39 )	tPer = tFull ? 400 : 200;
				break;
			case 19:
				for( int j = 0; j < DEF.ACCESORY_MAX_SET; j++ )
				{
					int tIndex = DEF.getAccesorySetting( j );
					if( tIndex >= 0 && DEF.getAccesoryGrade( DEF.AccesoryList( tIndex ) ) >= 3 )
					{
						tPer += 10;
						if( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, i ) > 0 )	tPer += 10;
						if( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, i ) > 0 )	tPer += 10;
					}
				}
				break;
			case 20:	tPer = 400;	break;
			case 21:	tPer = tFull ? 400 : 200;	break;
			case 22:	tPer = ( tFull ? 400 : 300 ) + ( DEF.getStoneValue( nStone ) >= 100 ? 20 : 0 );	break;
			case 23:	tPer = tFull ? 400 : 200;	break;
			case 24:	tPer = tFull ? 2100 : 1100;	break;
			case 27:	tPer = DEF_COSTUME.CheckFullSet_25() && DEF_COSTUME.CheckFullSet_26() ? 400 : 150;	break;
			case 28:	tPer = DEF.KnightSoul >= 10000 ? 2100 : 1100;	break;
			case 29:
				tPer = 600;
				for( int j = 0; j < 4; j++ )
				{
					if( Datamanager.CheckSkillPassiveTime( (Datamanager.PASSIVE)j ) > 0 )	tPer = 1100;
				}
				break;
			case 30:
				int tWings = 0;
				for( int j = 0; j < DEF.gCostumeWing.Length; j++ )
				{
					if( DEF.gCostumeWing[j] > 0 )	tWings++;
				}
				tPer = tWings >= 5 ? 1100 : 600;
				break;
			}
			nValue = nValue * tPer / 100;
		}
		return nValue;
	}

	/// <summary>
	/// 10^nLog10 as a BigInteger, to 15 significant digits.
	/// </summary>
	public static BigInteger BigPow( double nLog10 )
	{
		if( nLog10 < 15 )
		{
			return (long)System.Math.Round( System.Math.Pow( 10, nLog10 ) );
		}
		int tExp = (int)nLog10 - 14;
		BigInteger tValue = (long)System.Math.Pow( 10, nLog10 - tExp );
		return tValue * new BigInteger( "1" + new string( '0', tExp ) );
	}

	//--------------------------------------------------------------------------------------------
	// Bank: unlocked after pop_bank.LOCK_COUNT rebirths; while offline the hero attacks every
	// getBankAttackSpeed seconds, up to getBankAttackCount attacks. Each level keeps ten times more.

	public static long getBankAttackCount( int nLevel )
	{
		long tCount = 10;
		for( int i = 0; i < nLevel; i++ )
		{
			tCount *= 10;
		}
		return tCount;
	}

	public static long getBankAttackSpeed( int nLevel )
	{
		long tSpeed = 10 - nLevel;
		return tSpeed < 1 ? 1 : tSpeed;
	}

	/// <summary>
	/// The next bank level in gems.
	/// </summary>
	public static long BankUPCash
	{
		get { return 100L * ( DEF.gBankLevel + 1 ); }
	}

	/// <summary>
	/// The next bank level in soul.
	/// </summary>
	public static long BankUPEmble
	{
		get { return 1000L * ( DEF.gBankLevel + 1 ) * ( DEF.gBankLevel + 1 ); }
	}

	/// <summary>
	/// The bank also rises by itself each BANK_STAGE stages cleared: level n at stage n * 200.
	/// </summary>
	public static bool CheckBankUP
	{
		get
		{
			return DEF.gResetCount >= pop_bank.LOCK_COUNT && DEF.gBankLevel < BANK_MAX_LEVEL
				&& DEF.STAGE - 1 >= BANK_STAGE * ( DEF.gBankLevel + 1 );
		}
	}

	//--------------------------------------------------------------------------------------------
	// Gold packs, worth the monster gold of so many kills at the current stage (at least 100 a kill).

	static BigInteger CoinUnit
	{
		get
		{
			BigInteger tGold = DEF_Balancing_Monster.getMonsterGold;
			return tGold < 100 ? (BigInteger)100 : tGold;
		}
	}

	public static BigInteger getBuyCoinVideo
	{
		get { return CoinUnit * 100; }
	}

	/// <summary>
	/// The 100-gem pack.
	/// </summary>
	public static BigInteger getBuyCoin100
	{
		get { return CoinUnit * 2000; }
	}

	/// <summary>
	/// The 500-gem pack: five times the 100-gem pack and a fifth more.
	/// </summary>
	public static BigInteger getBuyCoin500
	{
		get { return CoinUnit * 12000; }
	}

	//--------------------------------------------------------------------------------------------
	// Knight souls: from stage 500 with the manager open, each tenth hit on a monster may give one,
	// up to MAX_KNIGHT_COUNT per rebirth.

	public static long MAX_KNIGHT_COUNT
	{
		get
		{
			long tMax = 100L * ( 100 + DEF_Balancing_Emble.getHonorEmbleNowValue( DEF_Balancing_Emble.HONOR_EMBLE.KNIGHTSOUL_COUNT ) ) / 100;
			int tWing = DEF_COSTUME.GET_WING_LEVEL( DEF_COSTUME.WING_13_KNIGHT_SOUL );
			if( tWing > 0 )
			{
				tMax += 20 + 10 * ( tWing - 1 );
			}
			return tMax;
		}
	}

	/// <summary>
	/// The chance is (stage - 400) in 10000, so 1% at stage 500 and 11% at stage 1500, raised by
	/// the knight-soul speed emblem.
	/// </summary>
	public static bool GetKnightSoul()
	{
		if( DEF.gManagerLevel == 0 || DEF.STAGE < 500 || DEF.gKnightOnceCount >= MAX_KNIGHT_COUNT )
		{
			return false;
		}
		long tChance = ( DEF.STAGE - 400L ) * ( 100 + DEF_Balancing_Emble.getHonorEmbleNowValue( DEF_Balancing_Emble.HONOR_EMBLE.KNIGHTSOUL_SPEED ) ) / 100;
		return Random.Range( 0, 10000 ) < tChance;
	}

	//--------------------------------------------------------------------------------------------
	// Ranking buffs in percent, by ranking level: none up to level 3, then 10 (gold) and 5 (honor)
	// per level.

	public static int RankingBuff_ShopGold( int nLevel )
	{
		return nLevel > 3 ? ( nLevel - 3 ) * 10 : 0;
	}

	public static int RankingBuff_Emble( int nLevel )
	{
		return nLevel > 3 ? ( nLevel - 3 ) * 5 : 0;
	}

	public static BigInteger RankingBuff_MonsterGold( int nLevel )
	{
		return RankingBuff_ShopGold( nLevel );
	}
}

/// <summary>
/// Ring (accessory) rules. A ring kind carries its grade (DEF.getAccesoryGrade) and its skill:
/// kinds below 100 take the eight skills in turn (kind % 8, as pop_info_accesory draws them: 16 and 17
/// are the sword and mace rings), and the package kinds 5xx carry the skill index in their last digits (505 to 507 are the
/// shop, material and monster-gold rings). The skill ids are the pet skill ids they share.
/// </summary>
public class DEF_Accesory
{
	static readonly int[] SKILL = { DEF_Balancing_Pet.PS1_PET_ATT_WE, DEF_Balancing_Pet.PS1_PET_CRT_WE, DEF_Balancing_Pet.PS2_HERO_ATT, DEF_Balancing_Pet.PS2_HERO_CRT,
		DEF_Balancing_Pet.PS3_EMBLE, DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD, DEF_Balancing_Pet.PS3_MONSTER_JEWEL, DEF_Balancing_Pet.PS3_MONSTER_GOLD };

	// Effect of one ring by grade 1..6, as a fraction (0.1 is +10%).
	static readonly int[] EFFECT_PERCENT = { 10, 20, 40, 80, 160, 320 };

	public static int AccessorySkill( int nKind )
	{
		if( nKind < 0 )
		{
			return -1;
		}
		if( nKind < 100 )
		{
			return SKILL[nKind % SKILL.Length];
		}
		return SKILL[nKind % 100 % SKILL.Length];
	}

	public static double getSkillEffect( int nKind )
	{
		int tGrade = DEF.getAccesoryGrade( nKind );
		tGrade = tGrade < 1 ? 1 : tGrade > EFFECT_PERCENT.Length ? EFFECT_PERCENT.Length : tGrade;
		return EFFECT_PERCENT[tGrade - 1] / 100.0;
	}

	public static string getSkillEffectString( int nKind )
	{
		return ( (long)System.Math.Round( getSkillEffect( nKind ) * 100 ) ).ToString();
	}

	/// <summary>
	/// The description is the pet skill text of the same skill; page_accesory.AccesoryInfoTextMake
	/// fills its value token and drops the pet token.
	/// </summary>
	public static string getSkillText( int nKind )
	{
		switch( AccessorySkill( nKind ) )
		{
		case DEF_Balancing_Pet.PS1_PET_ATT_WE:	return GLOBAL.PET_SKILL_TEXT_PS1_PET_ATT_WE;
		case DEF_Balancing_Pet.PS1_PET_CRT_WE:	return GLOBAL.PET_SKILL_TEXT_PS1_PET_CRT_WE;
		case DEF_Balancing_Pet.PS2_HERO_ATT:	return GLOBAL.PET_SKILL_TEXT_PS2_HERO_ATT;
		case DEF_Balancing_Pet.PS2_HERO_CRT:	return GLOBAL.PET_SKILL_TEXT_PS2_HERO_CRT;
		case DEF_Balancing_Pet.PS3_EMBLE:	return GLOBAL.PET_SKILL_TEXT_PS3_EMBLE;
		case DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD:	return GLOBAL.PET_SKILL_TEXT_PS3_SHOP_SELL_GOLD;
		case DEF_Balancing_Pet.PS3_MONSTER_JEWEL:	return GLOBAL.PET_SKILL_TEXT_PS3_MONSTER_JEWEL;
		case DEF_Balancing_Pet.PS3_MONSTER_GOLD:	return GLOBAL.PET_SKILL_TEXT_PS3_MONSTER_GOLD;
		}
		return string.Empty;
	}

	/// <summary>
	/// Sum of the rings of skill nSkill worn in the current set. A slot of level 2 doubles its ring;
	/// the ring pets (skills 51..56) and the shirt, pants and sock of set 4 raise rings of the grade
	/// and kind their texts name.
	/// </summary>
	public static double getAccesoryAbillity( int nSkill )
	{
		double tTotal = 0;
		for( int i = 0; i < DEF.ACCESORY_MAX_SET; i++ )
		{
			int tIndex = DEF.getAccesorySetting( i );
			if( tIndex < 0 )
			{
				continue;
			}
			int tKind = DEF.AccesoryList( tIndex );
			if( tKind < 0 || AccessorySkill( tKind ) != nSkill )
			{
				continue;
			}
			int tGrade = DEF.getAccesoryGrade( tKind );
			double tUp = 1;
			if( tGrade >= 3 && nSkill == DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD )	tUp += Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS5_3SHOP_RING );
			if( tGrade >= 3 && nSkill == DEF_Balancing_Pet.PS3_MONSTER_JEWEL )	tUp += Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS5_3JELWE_RING );
			if( tGrade >= 3 && nSkill == DEF_Balancing_Pet.PS2_HERO_ATT )	tUp += Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS5_3HEROATT_RING );
			if( tGrade >= 4 && nSkill == DEF_Balancing_Pet.PS3_EMBLE )	tUp += Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS5_4EMBLE_RING );
			if( tGrade >= 5 )	tUp += Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS5_5ALL_RING );
			if( tGrade >= 6 )	tUp += Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS5_6ALL_RING );
			if( tGrade >= 5 && ( ( nSkill == DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD && Set4( DEF_COSTUME.SORT.SHIRT ) ) || ( nSkill == DEF_Balancing_Pet.PS3_MONSTER_GOLD && Set4( DEF_COSTUME.SORT.PANTS ) )
				|| ( nSkill == DEF_Balancing_Pet.PS3_MONSTER_JEWEL && Set4( DEF_COSTUME.SORT.SOCK ) ) ) )
			{
				tUp += 1;
			}
			tTotal += getSkillEffect( tKind ) * ( DEF.getAccesorySlot( i ) == 2 ? 2 : 1 ) * tUp;
		}
		return tTotal;
	}

	static bool Set4( DEF_COSTUME.SORT nSort )
	{
		return DEF_COSTUME.LevelElse( nSort, 4 ) >= 0 && DEF_COSTUME.CHECK_SET( nSort, 4 );
	}

	/// <summary>
	/// Combining five rings of grade nGrade.
	/// </summary>
	public static int getMakeSoul( int nGrade )
	{
		return 500 * nGrade * nGrade;
	}

	public static int getMakeCash( int nGrade )
	{
		return 50 * nGrade * nGrade;
	}

	/// <summary>
	/// Raising the next slot from level nLevel; each slot already raised at this level costs more.
	/// </summary>
	public static int getSlotUPSoul( int nLevel, int nCount )
	{
		return nLevel == 0 ? 1000 + 200 * nCount : 5000 + 1000 * nCount;
	}

	public static int getSlotUPCash( int nLevel, int nCount )
	{
		return nLevel == 0 ? 100 + 20 * nCount : 500 + 100 * nCount;
	}
}

using UnityEngine;
using ScottGarland;

/// <summary>
/// Materials (jewels) from monsters, the bag and the jewel shop values. There are nine tiers; one
/// of tier i is worth two of tier i - 1, and one of tier 8 a hundred of tier 7.
/// </summary>
public class DEF_Balancing_Jewel
{
	public const int JEWEL_MAX = 9;

	/// <summary>
	/// The tier a monster drops: one tier higher every 150 stages, with a one-in-ten chance of the
	/// next tier, at most tier 8.
	/// </summary>
	public static int MakeJewel()
	{
		int tTier = DEF.STAGE / 150;
		if( Random.Range( 0, 10000 ) % 100 < 10 )
		{
			tTier++;
		}
		return tTier >= JEWEL_MAX ? JEWEL_MAX - 1 : tTier;
	}

	/// <summary>
	/// Whether a hit that does not kill drops materials: 5%, plus 2% per level of hero upgrade 13,
	/// doubled up to stage 100 by the helmet of set 0.
	/// </summary>
	public static bool JewelRate()
	{
		double tRate = 5 + DEF_Balancing_Emble.getHeroUpgradeEffect( 13, DEF.getHeroUpgrade( 13 ) ) * 100;
		if( DEF.STAGE <= 100 && DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 0 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.HELMET, 0 ) )
		{
			tRate *= 2;
		}
		return Random.Range( 0, 10000 ) < tRate * 100;
	}

	/// <summary>
	/// Materials from a kill, or with nHit a tenth of that (at least one) from a hit. The base is 50
	/// and grows 2% a stage up to stage 500 and 7% a stage after, then every material bonus applies.
	/// </summary>
	public static BigInteger getFromMonster( bool nHit )
	{
		int tStage = DEF.STAGE;
		BigInteger tCount = DEF_Balancing.BigPow( 1.7 + 0.0086 * ( tStage < 500 ? tStage : 500 ) + 0.03 * ( tStage > 500 ? tStage - 500 : 0 ) );
		if( Datamanager.SkillUse( Datamanager.SKILL.JEWEL ) )
		{
			tCount = DEF_Balancing.Percent( tCount, DEF_Balancing_Emble.getHeroUpgradeEffect( 2, DEF.getHeroUpgrade( 2 ) ) );
		}
		tCount = DEF_Balancing.Percent( tCount, DEF_Balancing_Emble.getHeroUpgradeEffect( 12, DEF.getHeroUpgrade( 12 ) ) );
		tCount = DEF_Balancing.Percent( tCount, Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS3_MONSTER_JEWEL ) );
		tCount = DEF_Balancing.Percent( tCount, DEF_Accesory.getAccesoryAbillity( DEF_Balancing_Pet.PS3_MONSTER_JEWEL ) );
		tCount = DEF_Balancing_Emble.SetHonorEmbleEffect( tCount, DEF_Balancing_Emble.HONOR_EMBLE.JEWEL );
		tCount = tCount * ( 100 + DEF.getStoneValue( DEF.SoulStone.JEWEL ) ) / 100;
		tCount = tCount * ( 100 + DEF_Balancing.RankingBuff_ShopGold( DEF.gRankingLevel ) ) / 100;
		if( Datamanager.CheckSkillPassiveTime( Datamanager.PASSIVE.JEWEL ) > 0 )
		{
			tCount *= 10;
		}
		if( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 0 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.ARMOR, 0 )
			&& Random.Range( 0, 10000 ) % 100 < DEF_COSTUME.getAbillity( DEF_COSTUME.SORT.ARMOR, 0 ) )
		{
			tCount *= 2;
		}
		tCount = DEF_Balancing.ElseSetBonus( tCount, DEF_COSTUME.SORT.SOCK, DEF.SoulStone.JEWEL );
		tCount = DEF_Balancing.WingBonus( tCount, DEF_COSTUME.WING_20_MONSTER_JEWEL, true );
		if( nHit )
		{
			tCount /= 10;
			tCount = tCount < 1 ? (BigInteger)1 : tCount;
		}
		return tCount;
	}

	/// <summary>
	/// Bag room: 10000 at level 0 and a hundred times more each level.
	/// </summary>
	public static BigInteger getJewelBagMax( int nLevel )
	{
		return DEF_Balancing.BigPow( 4 + 2 * nLevel );
	}

	/// <summary>
	/// The next bag level in soul.
	/// </summary>
	public static int getNeedJewelBackUPCoin
	{
		get { return 100 * ( DEF.getJewelBagLevel + 1 ) * ( DEF.getJewelBagLevel + 1 ); }
	}

	/// <summary>
	/// The next bag level in gems.
	/// </summary>
	public static int getNeedJewelBackUPCash
	{
		get { return 50 * ( DEF.getJewelBagLevel + 1 ); }
	}

	/// <summary>
	/// What one material of the tier is worth in tier-0 materials.
	/// </summary>
	static BigInteger TierValue( int nIndex )
	{
		BigInteger tValue = 1;
		for( int i = 1; i <= nIndex; i++ )
		{
			tValue *= i == JEWEL_MAX - 1 ? 100 : 2;
		}
		return tValue;
	}

	/// <summary>
	/// Gold for selling nCount of tier nIndex: 10 gold a tier-0 material, raised by the pets' shop
	/// exchange skill.
	/// </summary>
	public static BigInteger getSellCoin( int nIndex, int nCount )
	{
		return DEF_Balancing.Percent( TierValue( nIndex ) * nCount * 10, Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS3_SHOP_CHANGE_GOLD ) );
	}

	/// <summary>
	/// Gold asked to turn nCount of tier nIndex into the next tier: 5 gold per tier-0 material.
	/// </summary>
	public static BigInteger getChangeCoin( int nIndex, int nCount )
	{
		return TierValue( nIndex ) * nCount * 5;
	}

	/// <summary>
	/// Auto-exchange tickets: the full count a rebirth restores (3, and one more per four bag
	/// levels), or the single ticket a timer gives.
	/// </summary>
	public static int getMaxAutoTicket( bool nFull )
	{
		return nFull ? 3 + DEF.getJewelBagLevel / 4 : 1;
	}
}

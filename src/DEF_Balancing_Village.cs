using ScottGarland;

/// <summary>
/// The 25 village shops. Shop i sells every 2 * 1.45^i seconds for 20 * 9^i gold per level, doubled
/// at levels 25 and 50 and at every 100 levels; a level costs 50 * 11^i * (1.07 + 0.003i)^level.
/// The gold a shop earns with every bonus is kept per shop and rebuilt when its level changed or
/// setVillage_GetGold / DEF_Balancing.AllDataRefresh asks.
/// </summary>
public class DEF_Balancing_Village
{
	public const int MAX_VILLAGE = 25;

	/// <summary>
	/// Each shop's gold per sale before bonuses.
	/// </summary>
	public static BigInteger[] gVillageBaseShow = new BigInteger[MAX_VILLAGE];

	static BigInteger[] m_Gold = new BigInteger[MAX_VILLAGE];
	static int[] m_GoldLevel = new int[MAX_VILLAGE];

	public static void Init()
	{
		for( int i = 0; i < MAX_VILLAGE; i++ )
		{
			gVillageBaseShow[i] = 0;
			m_Gold[i] = null;
			m_GoldLevel[i] = -1;
		}
	}

	public static float getVillage_Time_Original( int nIndex )
	{
		return (float)System.Math.Round( 2.0 * System.Math.Pow( 1.45, nIndex ) );
	}

	/// <summary>
	/// Seconds per sale, shortened by hero upgrade 21 (at most by 90%), at least one.
	/// </summary>
	public static long getVillage_Time( int nIndex )
	{
		double tCut = DEF_Balancing_Emble.getHeroUpgradeEffect( 21, DEF.getHeroUpgrade( 21 ) );
		tCut = tCut > 0.9 ? 0.9 : tCut;
		long tTime = (long)( getVillage_Time_Original( nIndex ) * ( 1.0 - tCut ) );
		return tTime < 1 ? 1 : tTime;
	}

	static BigInteger BaseGold( int nIndex, int nLevel )
	{
		BigInteger tGold = 20;
		for( int i = 0; i < nIndex; i++ )
		{
			tGold *= 9;
		}
		tGold *= nLevel;
		int tDouble = ( nLevel >= 25 ? 1 : 0 ) + ( nLevel >= 50 ? 1 : 0 ) + nLevel / 100;
		for( int i = 0; i < tDouble; i++ )
		{
			tGold *= 2;
		}
		return tGold;
	}

	/// <summary>
	/// Shop gold with the pet, ring, emblem, upgrade 11, soul stone, ranking and blessing bonuses,
	/// the shirts and wing 16; the shop armour (helmet 1, armour 8, helmet 10) only helps shops that
	/// have their manager, since only those sell by themselves.
	/// </summary>
	static BigInteger Bonus( int nIndex, BigInteger nGold )
	{
		nGold = DEF_Balancing.Percent( nGold, Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD ) );
		nGold = DEF_Balancing.Percent( nGold, DEF_Accesory.getAccesoryAbillity( DEF_Balancing_Pet.PS3_SHOP_SELL_GOLD ) );
		nGold = DEF_Balancing.Percent( nGold, DEF_Balancing_Emble.getHeroUpgradeEffect( 11, DEF.getHeroUpgrade( 11 ) ) );
		nGold = DEF_Balancing_Emble.SetHonorEmbleEffect( nGold, DEF_Balancing_Emble.HONOR_EMBLE.GOLD );
		nGold = nGold * ( 100 + DEF.getStoneValue( DEF.SoulStone.GOLD ) ) / 100;
		nGold = nGold * ( 100 + DEF_Balancing.RankingBuff_ShopGold( DEF.gRankingLevel ) ) / 100;
		if( Datamanager.CheckSkillPassiveTime( Datamanager.PASSIVE.GOLD ) > 0 )
		{
			nGold *= 10;
		}
		if( nIndex < DEF.gVillageManager )
		{
			if( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 1 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.HELMET, 1 ) )
			{
				nGold = nGold * 150 / 100;
			}
			if( DEF_COSTUME.Level( DEF_COSTUME.SORT.ARMOR, 8 ) > 0 && DEF_COSTUME.CHECK_SET( DEF_COSTUME.SORT.ARMOR, 8 ) )
			{
				long tPer = ( DEF.getHeroUpgrade( 11 ) / 100 ) * 10 + 100;
				nGold = nGold * ( tPer > 300 ? 300 : tPer ) / 100;
			}
			if( DEF_COSTUME.Level( DEF_COSTUME.SORT.HELMET, 10 ) > 0 )
			{
				nGold *= 1 + DEF.gCheckHelmet11;
			}
		}
		nGold = DEF_Balancing.ElseSetBonus( nGold, DEF_COSTUME.SORT.SHIRT, DEF.SoulStone.GOLD );
		return DEF_Balancing.WingBonus( nGold, DEF_COSTUME.WING_16_SHOP, true );
	}

	public static void setVillage_GetGold( int nIndex )
	{
		int tLevel = DEF.VillageBuildingLevel( nIndex );
		gVillageBaseShow[nIndex] = BaseGold( nIndex, tLevel );
		m_Gold[nIndex] = Bonus( nIndex, gVillageBaseShow[nIndex] );
		m_GoldLevel[nIndex] = tLevel;
	}

	/// <summary>
	/// Gold of one sale; with nNext, what the next level adds to it.
	/// </summary>
	public static BigInteger getVillage_GetGold( int nIndex, bool nNext )
	{
		int tLevel = DEF.VillageBuildingLevel( nIndex );
		if( m_Gold[nIndex] == null || m_GoldLevel[nIndex] != tLevel )
		{
			setVillage_GetGold( nIndex );
		}
		if( nNext )
		{
			return Bonus( nIndex, BaseGold( nIndex, tLevel + 1 ) ) - m_Gold[nIndex];
		}
		return m_Gold[nIndex];
	}

	/// <summary>
	/// Gold per second of all built shops.
	/// </summary>
	public static BigInteger getVillage_Total_Second()
	{
		BigInteger tTotal = 0;
		for( int i = 0; i < MAX_VILLAGE; i++ )
		{
			if( DEF.VillageBuildingLevel( i ) > 0 )
			{
				tTotal += getVillage_GetGold( i, false ) / getVillage_Time( i );
			}
		}
		return tTotal;
	}

	static double CostLog( int nIndex, int nLevel )
	{
		return System.Math.Log10( 50 ) + nIndex * System.Math.Log10( 11 ) + nLevel * System.Math.Log10( 1.07 + 0.003 * nIndex );
	}

	/// <summary>
	/// Price of the level after nLevel, cut by hero upgrade 20 and the pets' shop-upgrade skill
	/// (together at most 90%).
	/// </summary>
	public static BigInteger getVillage_UpgradeGold( int nIndex, int nLevel )
	{
		double tCut = DEF_Balancing_Emble.getHeroUpgradeEffect( 20, DEF.getHeroUpgrade( 20 ) );
		tCut += Datamanager.getPetSkillAbillity( DEF_Balancing_Pet.PS3_SHOP_UP_GOLD );
		tCut = tCut > 0.9 ? 0.9 : tCut;
		return DEF_Balancing.BigPow( CostLog( nIndex, nLevel ) ) * (long)( 100 - tCut * 100 ) / 100;
	}

	/// <summary>
	/// Manager n runs shop n: ten times the shop's first price in gold, or gems.
	/// </summary>
	public static BigInteger getVillage_ManagerGold( int nIndex )
	{
		return DEF_Balancing.BigPow( CostLog( nIndex, 0 ) + 1 );
	}

	public static long getVillage_ManagerCash( int nIndex )
	{
		return 100L * ( nIndex + 1 );
	}
}

using ScottGarland;

/// <summary>
/// The soul sword's super critical and the soul box and shop sprites.
/// </summary>
public class DEF_SoulWeapon
{
	/// <summary>
	/// Chance in percent of a super critical: 5, plus 3 per grade and 1 per plus of the focused soul
	/// sword. nCheck is a 0-99 roll.
	/// </summary>
	public static bool GetNowSwordSuperPercent( int nCheck )
	{
		struct_soulmode_weapon tSword = DEF.GetFocusSoulWeapon( DEF.SoulWeapon.SWORD );
		int tPercent = 5;
		if( tSword != null )
		{
			tPercent += tSword.Grade * 3 + tSword.Plus;
		}
		return nCheck < tPercent;
	}

	/// <summary>
	/// A super critical takes a share of the monster's full HP: 10%, plus 5% per grade and 1% per 5
	/// levels of the focused soul sword, at most 50%.
	/// </summary>
	public static BigInteger GetNowSwordSuperDamage( BigInteger nMaxHP )
	{
		int tPercent = 10;
		struct_soulmode_weapon tSword = DEF.GetFocusSoulWeapon( DEF.SoulWeapon.SWORD );
		if( tSword != null )
		{
			tPercent += tSword.Grade * 5 + tSword.Level / 5;
		}
		tPercent = tPercent > 50 ? 50 : tPercent;
		return nMaxHP * tPercent / 100;
	}

	/// <summary>
	/// Box 1 to 3 (1 is the best) gives "soul_box_1" to "soul_box_3".
	/// </summary>
	public static string GetSoulBoxSprite( int nBox )
	{
		return "soul_box_" + nBox.ToString();
	}

	/// <summary>
	/// Soul shop items other than weapons, numbered as pop_soul_box_result.SORT: 1 base stone, 2
	/// plus stone, 3 blessed plus stone, 4 ruby.
	/// </summary>
	public static string GetShopElseSprite( int nSort )
	{
		switch( nSort )
		{
		case 2:		return "soul_item_weapon";
		case 3:		return "soul_item_weapon2";
		case 4:		return "item_ruby";
		}
		return "soul_item_base";
	}
}

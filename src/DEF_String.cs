using ScottGarland;

public class DEF_String
{
	/// <summary>
	/// Unit letters, one per three digits: A is thousands, B millions ... z is 10^156. The damage,
	/// coin and jewel effects draw exactly these characters.
	/// </summary>
	const string UNIT = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

	static System.Text.StringBuilder m_TempStr = new System.Text.StringBuilder();

	/// <summary>
	/// Shortens a decimal string to at most three digits and a unit, so it fits the five-sprite
	/// effects: "999" stays, "1234" gives "1.23A", "1500000" gives "1.5B". Past z, two letters are
	/// used ("AA" is 10^159).
	/// </summary>
	public static string ShowShort( string nValue )
	{
		if( nValue.StartsWith( "-" ) )
		{
			return "-" + ShowShort( nValue.Substring( 1 ) );
		}
		int tLength = nValue.Length;
		if( tLength <= 3 )
		{
			return nValue;
		}
		int tUnit = ( tLength - 1 ) / 3;
		int tHead = tLength - tUnit * 3;
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( nValue, 0, tHead );
		string tTail = nValue.Substring( tHead, 3 - tHead ).TrimEnd( '0' );
		if( tTail.Length > 0 )
		{
			m_TempStr.Append( '.' );
			m_TempStr.Append( tTail );
		}
		if( tUnit <= UNIT.Length )
		{
			m_TempStr.Append( UNIT[tUnit - 1] );
		}
		else
		{
			tUnit -= UNIT.Length + 1;
			m_TempStr.Append( UNIT[tUnit / UNIT.Length] );
			m_TempStr.Append( UNIT[tUnit % UNIT.Length] );
		}
		return m_TempStr.ToString();
	}

	/// <summary>
	/// nValue / nMax as 0 to 1, to four decimals.
	/// </summary>
	public static float Gage( BigInteger nValue, BigInteger nMax )
	{
		if( nMax <= 0 || nValue <= 0 )
		{
			return 0f;
		}
		if( nValue >= nMax )
		{
			return 1f;
		}
		return int.Parse( ( nValue * 10000 / nMax ).ToString() ) / 10000f;
	}
}

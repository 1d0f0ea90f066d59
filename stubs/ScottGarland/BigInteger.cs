// Stand-in for ScottGarland.BigInteger (arbitrary-size integer); the arithmetic is System.Numerics.BigInteger's.
using N = System.Numerics.BigInteger;

namespace ScottGarland
{
	public class BigInteger : System.IComparable, System.IComparable<BigInteger>
	{
		readonly N m_Value;

		public BigInteger() { m_Value = N.Zero; }
		public BigInteger(string nDigits) { m_Value = N.Parse(nDigits, System.Globalization.CultureInfo.InvariantCulture); }
		public BigInteger(long nValue) { m_Value = nValue; }
		public BigInteger(ulong nValue) { m_Value = nValue; }
		BigInteger(N nValue) { m_Value = nValue; }

		public static implicit operator BigInteger(int n) { return new BigInteger((long)n); }
		public static implicit operator BigInteger(long n) { return new BigInteger(n); }

		public static BigInteger operator +(BigInteger a, BigInteger b) { return new BigInteger(a.m_Value + b.m_Value); }
		public static BigInteger operator -(BigInteger a, BigInteger b) { return new BigInteger(a.m_Value - b.m_Value); }
		public static BigInteger operator *(BigInteger a, BigInteger b) { return new BigInteger(a.m_Value * b.m_Value); }
		public static BigInteger operator /(BigInteger a, BigInteger b) { return new BigInteger(a.m_Value / b.m_Value); }
		public static BigInteger operator %(BigInteger a, BigInteger b) { return new BigInteger(a.m_Value % b.m_Value); }
		public static BigInteger operator -(BigInteger a) { return new BigInteger(-a.m_Value); }

		public static bool operator <(BigInteger a, BigInteger b) { return a.m_Value < b.m_Value; }
		public static bool operator >(BigInteger a, BigInteger b) { return a.m_Value > b.m_Value; }
		public static bool operator <=(BigInteger a, BigInteger b) { return a.m_Value <= b.m_Value; }
		public static bool operator >=(BigInteger a, BigInteger b) { return a.m_Value >= b.m_Value; }
		public static bool operator ==(BigInteger a, BigInteger b)
		{
			if ((object)a == null || (object)b == null) return (object)a == (object)b;
			return a.m_Value == b.m_Value;
		}
		public static bool operator !=(BigInteger a, BigInteger b) { return !(a == b); }

		public override bool Equals(object o) { return o is BigInteger b && b.m_Value == m_Value; }
		public override int GetHashCode() { return m_Value.GetHashCode(); }
		public int CompareTo(BigInteger o) { return m_Value.CompareTo(o.m_Value); }
		public int CompareTo(object o) { return CompareTo((BigInteger)o); }
		public override string ToString() { return m_Value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}
}

using UnityEngine;

public class UG
{
	/// <summary>
	/// Colour from 0-255 components; the alpha is already 0 to 1.
	/// </summary>
	public static Color COLOR( float nR, float nG, float nB, float nA )
	{
		return new Color( nR / 255f, nG / 255f, nB / 255f, nA );
	}

	public static Color COLOR( float nR, float nG, float nB )
	{
		return COLOR( nR, nG, nB, 1f );
	}
}

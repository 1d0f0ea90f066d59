/// <summary>
/// Soul-mode types. STATUS follows DEF_Balancing_SoulMode.OPTION, and WEAPON_GRADE indexes the
/// six grade tables of DEF_Balancing_SoulMode (NORMAL = 0).
/// </summary>
public class DEF_Type
{
	public enum STATUS : int { ATT = 0, DEF, HP, CRT, LUK, SPD };

	public enum WEAPON_GRADE : int { NORMAL = 0, RARE, SUPER, UNIQUE, EPIC, LEGENDARY, MYTH, STAR, RUNE };

	public enum WEAPON_SET : int { SET1 = 0, SET2 };
}

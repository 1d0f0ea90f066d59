/*
 * Static tables of base stats for soul swords 0-14, filled by Init, with formulas that scale the
 * bases by enhancement or level. Display helpers turn them into labels and value text. Init must
 * run before any getter, because the 100-slot arrays read zero until then. TitleVaule reuses one
 * static StringBuilder, clearing it on every call.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class struct_soulweapon_sword : MonoBehaviour {

	public const int MAX = 9;

	// 초기화
	public static void Init(){
		SetData ( 0, 1, 50, 3, 40, 15, 5, 100, 1 );
		SetData ( 1, 1, 70, 2, 40, 10, 10, 100, 1 );
		SetData ( 2, 1, 100, 1, 40, 5, 15, 100, 1);

		SetData ( 3, 2, 100, 7, 48, 17, 10, 150, 2 );
		SetData ( 4, 2, 140, 5, 48, 12, 15, 150, 2 );
		SetData ( 5, 2, 200, 3, 48, 7, 20, 150, 2);
		
		SetData ( 6, 3, 200, 14, 56, 19, 15, 200, 3 );
		SetData ( 7, 3, 280, 10, 56, 14, 20, 200, 3 );
		SetData ( 8, 3, 400, 6, 56, 9, 25, 200, 3 );

		SetData ( 9, 4, 300, 27, 64, 21, 20, 250, 4 );
		SetData ( 10, 4, 420, 19, 64, 16, 25, 250, 4);
		SetData ( 11, 4, 600, 11, 64, 11, 30, 250, 4 );

		SetData ( 12, 5, 400, 40, 72, 23, 25, 300, 5 );
		SetData ( 13, 5, 560, 28, 72, 18, 30, 300, 5);
		SetData ( 14, 5, 800, 16, 72, 13, 35, 300, 5 );
	}
	/// <summary>
	/// Writes one row across the parallel arrays. An index above 99 throws.
	/// </summary>
	public static void SetData( int nIndex, int nGrade, int nATT, int nSoulATT, int nBestLevel, int nSuperATT, int nSuperRATE, int nSuperMax, int nLuck ){
		gGRADE[nIndex] = nGrade;
		gATT[nIndex] = nATT;
		gSoulATT[nIndex] = nSoulATT;
		gBestLevel[nIndex] = nBestLevel;
		gSuperATT[nIndex] = nSuperATT;
		gSuperRATE[nIndex] = nSuperRATE;
		gSuperMax[nIndex] = nSuperMax;
		gLuck[nIndex] = nLuck;
	}
	public static int GRADE( int nIndex ){
		return gGRADE[nIndex];
	}
	public static int ATT( int nIndex, int nPlus ){
		// Base times (1 + plus): index 0 at plus 2 gives 50 + 100 = 150.
		return gATT[nIndex] + ( nPlus * gATT[nIndex]);
	}
	public static int SoulATT( int nIndex, int nPlus ){
		return gSoulATT[nIndex] + ( nPlus );
	}
	public static int BestLevel( int nIndex ){
		return gBestLevel[nIndex];
	}
	public static int SuperATT( int nIndex, int nLevel ){
		// Integer division applies: index 3 at level 12 gives 17 + 204/10 = 37. This is doubled
		// past level 10 to 74, then capped at 100.
		int att = gSuperATT[nIndex] + ( gSuperATT[nIndex]*nLevel/10 );
		if( nLevel > 10){
			att *= 2;
		}
		att = att > 100 ? 100 : att;
		return att;
	}
	public static int SuperRATE( int nIndex, int nLevel ){
		// Index 14 at level 11 gives 35 + 11 = 46, doubled to 92; the result is capped at 100.
		int rate = gSuperRATE[nIndex] + nLevel;
		if( nLevel > 10){
			rate *= 2;
		}
		rate = rate > 100 ? 100 : rate;
		return rate;
	}
	public static int SuperMax( int nIndex, int nLevel ){
		// No cap applies. Index 0 at level 4 gives 100 + 400/2 = 300. At level 11 it gives 100 +
		// 550 = 650, doubled to 1300.
		int max = gSuperMax[nIndex] + ( gSuperMax[nIndex]*nLevel/2 );
		if( nLevel > 10){
			max *= 2;
		}
		return max;
	}
	public static int Luck( int nIndex ){
		return gLuck[nIndex];
	}
	/// <summary>
	/// Fixed labels exist only for indices 0-14; any other index returns an empty string.
	/// </summary>
	public static string Name( int nIndex ){
		if( nIndex == 0 )return "[노멀] 영혼의 장검";
		if( nIndex == 1 )return "[노멀] 날카로운 영혼검";
		if( nIndex == 2 )return "[노멀] 차가운 영혼검";
		if( nIndex == 3 )return "[FFD800FF][레어] 암흑의 영혼검";
		if( nIndex == 4 )return "[FFD800FF][레어] 내면의 영혼검";
		if( nIndex == 5 )return "[FFD800FF][레어] 악령의 영혼검";
		if( nIndex == 6 )return "[72FF00FF][희귀] 마법사의 영혼검";
		if( nIndex == 7 )return "[72FF00FF][희귀] 천상의 영혼검";
		if( nIndex == 8 )return "[72FF00FF][희귀] 마녀의 영혼검";
		if( nIndex == 9 )return "[00FFCAFF][영웅] 기사단장의 영혼검";
		if( nIndex == 10 )return "[00FFCAFF][영웅] 국왕의 영혼검";
		if( nIndex == 11 )return "[00FFCAFF][영웅] 드래곤의 숨결";
		if( nIndex == 12 )return "[C600FFFF][고대] 대마왕의 영혼검";
		if( nIndex == 13 )return "[C600FFFF][고대] 붉은마왕의 영혼검";
		if( nIndex == 14 )return "[C600FFFF][고대] 천사의 영혼검";
		return string.Empty;
	}

	public static string Title( int nTitle, int nWeapon ){
		if( nTitle == 0 )return "[ffdd00]영혼 공격력";
		if( nTitle == 1 )return "슈퍼 타격";
		if( nTitle == 2 )return "슈퍼 타격 확률";
		if( nTitle == 3 )return "슈퍼 타격 횟수";
		if( nTitle == 4 )return "필드 공격력";
		// Title 5 appears only when the weapon's luck is positive. That case and any title above 5
		// return null.
		if( nTitle == 5 ){ if(gLuck[nWeapon]>0){return "행운";} }
		return null;
	}
	public static string TitleVaule( int nTitle, int nWeapon, int nPlus, int nLevel ){
		// Value text pairs with Title by number. Values 0 and 4 use nPlus, values 1-3 use nLevel,
		// and 5 shows luck. Any other number returns null.
		m_TempStr.Remove( 0, m_TempStr.Length );
		if( nTitle == 0 ){
			m_TempStr.Append( "[ffdd00]" );
			m_TempStr.Append( SoulATT (nWeapon, nPlus ).ToString() );
			return m_TempStr.ToString();
		}
		if( nTitle == 1 ){
			m_TempStr.Append( SuperATT (nWeapon, nLevel ).ToString() );
			m_TempStr.Append( "%" );
			return m_TempStr.ToString();
		}
		if( nTitle == 2 ){
			m_TempStr.Append( SuperRATE (nWeapon, nLevel ).ToString() );
			m_TempStr.Append( "%" );
			return m_TempStr.ToString();
		}
		if( nTitle == 3 ){
			m_TempStr.Append( DEF.gSuperCrtCount.ToString() );
			m_TempStr.Append( "/" );
			m_TempStr.Append( SuperMax ( nWeapon, nLevel ).ToString() );
			return m_TempStr.ToString();
		}
		if( nTitle == 4 ){
			m_TempStr.Append( "+" );
			m_TempStr.Append( ATT (nWeapon, nPlus ).ToString() );
			m_TempStr.Append( "%" );
			return m_TempStr.ToString();
		}
		if( nTitle == 5 ){ 
			m_TempStr.Append( Luck(nWeapon).ToString() );
			return m_TempStr.ToString();
		}
		return null;
	}

	public static int[] gGRADE = new int[100];
	public static int[] gATT = new int[100];
	public static int[] gSoulATT = new int[100];
	public static int[] gBestLevel = new int[100];
	public static int[] gSuperATT = new int[100];
	public static int[] gSuperRATE = new int[100];
	public static int[] gSuperMax = new int[100];
	public static int[] gLuck = new int[100];

	// Use this for initialization
	public struct_soulweapon_sword(){
		
	}


	public static StringBuilder m_TempStr = new StringBuilder();
}

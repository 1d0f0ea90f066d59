/*
 * Represents one soul-mode weapon: its type, enhancement, super level, exp, evolution grade,
 * lifecycle state, a make index and six option stats. It is built either from parameters, with
 * DEF_Balancing_SoulMode.SetOption filling the options, or from the '@'-separated string that
 * getSaveData writes. State changes are plain assignments to m_State.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class struct_soulmode_weapon {
	
	// Property

	private int m_Weapon;	// 무기 종륲
	private int m_Plus;		// 강화치
	private int m_Level;	// 슈퍼레벨
	private int m_Exp;		// 무기경험치
	private int m_Grade;	// 진화단계

	/// <summary>
	/// Delete also uses -100, which is what IsDelete checks.
	/// </summary>
	private int m_State;	// 0: 기본, 1: 장착, 2: 레벨업 준비, -1: 잠금
	private int m_MakeIndex;

	// Option
	private int m_OptionATT;
	private int m_OptionDEF;
	private int m_OptionHP;
	private int m_OptionCRT;
	private int m_OptionLUK;
	private int m_OptionSPD;

	private StringBuilder m_TempStr = new StringBuilder();

	// Make

	public struct_soulmode_weapon( int nIndex, int nGrade, int nPlus, int nLevel, int nExp ){
		// m_MakeIndex is not set here and stays 0 until MakeIndex is assigned.
		m_Weapon = nIndex + 100;
		m_Grade = nGrade;
		m_Plus = nPlus;
		m_Level = nLevel;
		m_Exp = nExp;
		m_State = 0;
		// option init
		DEF_Balancing_SoulMode.SetOption( this );
	}
	public struct_soulmode_weapon( string nData ){
		// Field order is weapon, plus, level, exp, grade, state and make index, then ATT, DEF, HP,
		// CRT, LUK and SPD. The first seven fields must exist and parse, or this throws. Option
		// fields may be absent or empty; they then stay 0 because ReSetOption runs first.
		string[] total = nData.Split( '@' );
		m_Weapon = int.Parse( total[0] );
		m_Plus = int.Parse( total[1] );
		m_Level = int.Parse( total[2] );
		m_Exp = int.Parse( total[3] );
		m_Grade = int.Parse( total[4] );
		m_State = int.Parse( total[5] );
		m_MakeIndex = int.Parse( total[6] );
		ReSetOption();
		if( total.Length > 7 && total[7].Length > 0 )m_OptionATT = int.Parse( total[7] );
		if( total.Length > 8 && total[8].Length > 0 )m_OptionDEF = int.Parse( total[8] );
		if( total.Length > 9 && total[9].Length > 0 )m_OptionHP = int.Parse( total[9] );
		if( total.Length > 10 && total[10].Length > 0 )m_OptionCRT = int.Parse( total[10] );
		if( total.Length > 11 && total[11].Length > 0 )m_OptionLUK = int.Parse( total[11] );
		if( total.Length > 12 && total[12].Length > 0 )m_OptionSPD = int.Parse( total[12] );
	}

	// Event

	public bool IsFocus{
		get{ 
			if( m_State == 1 )return true;
			return false;
		} 
	}
	public bool IsLock{
		get{ 
			if( m_State == -1 )return true;
			return false;
		} 
	}
	public bool IsReadyLevelUP{
		get{ 
			if( m_State == 2 )return true;
			return false;
		}  
	}
	public bool IsDelete{
		get{ 
			if( m_State == -100 ) return true;
			return false;
		}  
	}

	public void ReadyLevelUP(){
		m_State = 2;
	}
	/// <summary>
	/// FocusOn and FocusOff overwrite any state, including locked or deleted. Only ReadyOff checks
	/// the current state.
	/// </summary>
	public void FocusOn(){
		m_State = 1;
	}
	public void FocusOff(){
		m_State = 0;
	}
	public void ReadyOff(){
		if( IsReadyLevelUP ) m_State = 0;
	}
	public void Delete(){
		m_State = -100;
	}

	// WeaponGroup

	public int Weapon{
		get{ return m_Weapon - 100; }
	}
	public int WeaponSort{
		// For Weapon 14, WeaponSort is 14 % 6 = 2 and Set is 14 / 6 = 2.
		get{ return Weapon % 6; }
	}
	public int Set{
		get{ return Weapon / 6; }
	}

	// GRADE 
	public int Grade{
		get{ return m_Grade; }
		set{ m_Grade = value; }
	}

	// PLUS UP
	public int Plus{
		get{ return m_Plus; }
	}

	// Level UP
	public int Level{
		get{ return m_Level;}
		set{ m_Level = value; }
	}
	public int Exp{
		get{ return m_Exp; }
		set{ m_Exp = value; }
	}

	// UPGRADE

	public void GradeUP(){
		m_Grade++;
		// Plus and Level restart at 0 before the options are derived again for the new grade.
		m_Plus = 0;
		m_Level = 0;
		// option 재설정
		DEF_Balancing_SoulMode.SetOption( this );
	}
	// PLUS UP
	public void PlusUP( int nUP ){ // 강화시간당 강화치 증가
		m_Plus += nUP;
		// Capped at 10 with no lower bound, so a negative nUP can take Plus below zero.
		m_Plus = m_Plus > 10 ? 10: m_Plus;
	}

	// Option

	public int MakeIndex{
		get{ return m_MakeIndex; }
		set{ m_MakeIndex = value; }
	}

	public void ReSetOption(){
		m_OptionATT = 0;
		m_OptionDEF = 0;
		m_OptionHP = 0;
		m_OptionCRT = 0;
		m_OptionLUK = 0;
		m_OptionSPD = 0;
	}
	public void SetOption( int nIndex, int nValue ){
		DEF.DEBUG("SetOption : " + nIndex + " (" + nValue + ")" );
		if( nIndex == 0 ){
			// Adds only when the current value is positive; zero or a negative value is replaced
			// by nValue. Any index outside 0-4 writes SPD, matching GetOption.
			m_OptionATT = m_OptionATT > 0 ? m_OptionATT + nValue : nValue ;
		}else if( nIndex == 1 ){
			m_OptionDEF = m_OptionDEF > 0 ? m_OptionDEF + nValue : nValue ;
		}else if( nIndex == 2 ){
			m_OptionHP = m_OptionHP > 0 ? m_OptionHP + nValue : nValue ;
		}else if( nIndex == 3 ){
			m_OptionCRT = m_OptionCRT > 0 ? m_OptionCRT + nValue : nValue ;
		}else if( nIndex == 4 ){
			m_OptionLUK = m_OptionLUK > 0 ? m_OptionLUK + nValue : nValue ;
		}else{
			m_OptionSPD = m_OptionSPD > 0 ? m_OptionSPD + nValue : nValue ;
		}
	} 
	public int GetOption( int nIndex ){
		if( nIndex == 0 ){
			return m_OptionATT;
		}else if( nIndex == 1 ){
			return m_OptionDEF ;
		}else if( nIndex == 2 ){
			return m_OptionHP;
		}else if( nIndex == 3 ){
			return m_OptionCRT;
		}else if( nIndex == 4 ){
			return m_OptionLUK;
		}else{
			return m_OptionSPD;
		}
	} 

	// Save	
	
	public string getSaveData(){ // 서버에 저장할 데이터
		// One builder is reused per object and cleared first; ToString returns a new string, so
		// earlier results are unaffected. Every field, including the last, is followed by '@', so
		// splitting yields a trailing empty element that the loading constructor ignores.
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( m_Weapon.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_Plus.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_Level.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_Exp.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_Grade.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_State.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_MakeIndex.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_OptionATT.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_OptionDEF.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_OptionHP.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_OptionCRT.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_OptionLUK.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_OptionSPD.ToString() );
		m_TempStr.Append( "@" );
		return m_TempStr.ToString();
	}
}

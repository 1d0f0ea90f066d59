/*
 * Stores a soul stone's level and state and round-trips them through a two-field '@'-separated
 * string. Grade is level / 3 with integer division, so level 7 gives grade 2. Delete sets state to
 * -1, and any negative state counts as deleted.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class struct_soulstone {
	// Property
	private int m_Level;
	private int m_State;
	private StringBuilder m_TempStr = new StringBuilder();
	
	// Make
	public struct_soulstone( int nLevel ){
		m_Level = nLevel;
		m_State = 0;
	}
	public struct_soulstone( string nData ){
		string[] total = nData.Split( '@' );
		m_Level = int.Parse( total[0] );
		m_State = int.Parse( total[1] );
	}
	
	public int Grade{
		get{ return m_Level / 3; }
	}
	public int Level{
		get{ return m_Level; }
	}
	public void Delete(){
		m_State = -1;
	}
	public bool IsDelete{
		get{ 
			if( m_State < 0 ){
				return true; 
			}
			return false;
		}
	}
	// Save	
	
	public string getSaveData(){ // 서버에 저장할 데이터
		m_TempStr.Remove( 0, m_TempStr.Length );
		m_TempStr.Append( m_Level.ToString() );
		m_TempStr.Append( "@" );
		m_TempStr.Append( m_State.ToString() );
		m_TempStr.Append( "@" );
		return m_TempStr.ToString();
	}
}

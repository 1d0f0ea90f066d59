/*
 * Holds one row of display strings for gold, cash and emblem skills, read as six consecutive
 * entries starting at nFrom*6. For nFrom 3 that is entries 18-23, taken in pairs of text then
 * upgrade value.
 */
using UnityEngine;

public class struct_village_skill : MonoBehaviour {

	private int m_CountGoldSkill;
	private int m_CountCashSkill;	
	private int m_CountEmbleSkill;

	// Use this for initialization
	public struct_village_skill(){
	}

	// 건물 정보

	private string mTextGold;
	private string mUpGold;

	private string mTextCash;
	private string mUpCash;
	private string mTextEmble;
	private string mUpEmble;

	public void LoadData( string[] nData, int nFrom){
		mTextGold = nData[nFrom*6];
		mUpGold = nData[nFrom*6+1];
		
		mTextCash = nData[nFrom*6+2];
		mUpCash = nData[nFrom*6+3];

		mTextEmble = nData[nFrom*6+4];
		mUpEmble = nData[nFrom*6+5];
	}

	public string TextGold{ get{ return mTextGold; } }
	public string UpGold{ get{ return mUpGold; } }
	
	public string TextCash{ get{ return mTextCash; } }
	public string UpCash{ get{ return mUpCash; } }
	
	public string TextEmble{ get{ return mTextEmble; } }
	public string UpEmble{ get{ return mUpEmble; } }
}

/*
 * Holds five integer weapon stats that are parsed from a flat string array and exposed read-only.
 */
using UnityEngine;

public class struct_weapon  {

	private int mATTACK;
	private int mCRITICAL;
	private int mHP;
	private int mDEFENCE;
	private int mLUCK;

	//-----------------------------------------------
	public struct_weapon(){
	}

	//-----------------------------------------------
	public void LoadData(string[] nData,int nFrom) {

		// Each record takes five consecutive slots, so record nFrom starts at nFrom*5, and nFrom =
		// 2 reads indexes 10 to 14. int.Parse throws on non-numeric text, and an array that is too
		// short throws an out-of-range error.
		mATTACK = int.Parse (nData [nFrom * 5 + 0]);
		mCRITICAL = int.Parse (nData [nFrom * 5 + 1]);
		mHP = int.Parse (nData [nFrom * 5 + 2]);
		mDEFENCE = int.Parse (nData [nFrom * 5 + 3]);
		mLUCK = int.Parse (nData [nFrom * 5 + 4]);
	}

	//-----------------------------------------------
	public int ATTACK {
		get { return mATTACK; }
	}
	
	public int CRITICAL {
		get { return mCRITICAL; }
	}
	
	public int HP {
		get { return mHP; }
	}
	
	public int DEFENCE {
		get { return mDEFENCE; }
	}
	
	public int LUCK {
		get { return mLUCK; }
	}
}

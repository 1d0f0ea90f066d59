/*
 * Holds one building's balance row parsed from a flat string table. The row gives a name, gold
 * yield and its growth values, upgrade cost and its growth values, a time and its growth, and six
 * mission bonus multipliers. LoadData must run before any getter. MissionBenefit maps an exact
 * mission milestone to its bonus.
 */
using UnityEngine;

public class struct_village_info {

	// 건물 기본 정보

	// IAP : 각 건물 레벨업에 따른 골드의 증가 및 Mission에 따른 이득
	private int m_Index;
	private string mName;
	private long mGetGold;
	private long mGetGold_UP;
	private float mGetGold_UP_Const;
	private long mUpgradeGold;
	private long mUpgradeGold_UP;
	private float mUpgrade_UP_Const;

	private int mTime;
	private float mTime_UP;
	private float mMission_25;
	private float mMission_50;
	private float mMission_100;
	private float mMission_200;
	private float mMission_400;
	private float mMission_800;
	public const int MISSION_BENEFILT_1 = 25;
	public const int MISSION_BENEFILT_2 = 50;
	public const int MISSION_BENEFILT_3 = 100;
	public const int MISSION_BENEFILT_4 = 200;
	public const int MISSION_BENEFILT_5 = 400;
	public const int MISSION_BENEFILT_6 = 800;

	public struct_village_info(){}

	// 건물 정보
	public void LoadData( string[] nData, int nFrom ){
		string temp = string.Empty;
		// Each row spans 15 consecutive entries starting at nFrom*15. This loop only builds the
		// debug line, and a missing entry throws here before any field is set.
		for( int i = 0 ; i < 15 ; i++ ){
			temp += nData[nFrom*15+i] +" : ";
		}
		DEF.DEBUG( temp );

		// Stores one less than the row number: nFrom 2 reads entries 30-44 and stores 1.
		m_Index = nFrom -1;
		mName = nData[nFrom*15 + 0];
		
		// Integer fields use long.Parse or int.Parse, and decimals use double.Parse narrowed to
		// float, following the current culture. A malformed value throws partway through, leaving
		// earlier fields already set.
		mGetGold = long.Parse( nData[nFrom*15 + 1] );
		mGetGold_UP = long.Parse( nData[nFrom*15 + 2] );
		mGetGold_UP_Const = (float)double.Parse( nData[nFrom*15 + 3] );

		mUpgradeGold = long.Parse( nData[nFrom*15 + 4] );
		mUpgradeGold_UP = long.Parse( nData[nFrom*15 + 5] );
		mUpgrade_UP_Const = (float)double.Parse( nData[nFrom*15 + 6] );

		mTime = int.Parse( nData[nFrom*15 + 7] );
		mTime_UP = (float)double.Parse( nData[nFrom*15 + 8] );

		mMission_25 = (float)double.Parse( nData[nFrom*15 + 9] );
		mMission_50 = (float)double.Parse( nData[nFrom*15 + 10] );
		mMission_100 = (float)double.Parse( nData[nFrom*15 + 11] );
		mMission_200 = (float)double.Parse( nData[nFrom*15 + 12] );
		mMission_400 = (float)double.Parse( nData[nFrom*15 + 13] );
		mMission_800 = (float)double.Parse( nData[nFrom*15 + 14] );
	}

	public string Name{ get{ return mName; } }
	public long GetGold{ get{ return mGetGold; } }
	public long GetGold_UP{ get{ return mGetGold_UP; } }
	public float GetGold_UP_Const{ get{ return mGetGold_UP_Const; } }
	public long UpgradeGold{ get{ return mUpgradeGold; } }
	public long UpgradeGold_UP{ get{ return mUpgradeGold_UP; } }
	public float Upgrade_UP_Const{ get{ return mUpgrade_UP_Const; } }
	public int Time{ get{ return mTime; } }
	public float Time_UP{ get{ return mTime_UP; } }
	/// <summary>
	/// Matches exact milestones only. A level of 25 returns Mission_25, but 30 or 0 returns 0.0f.
	/// </summary>
	public float MissionBenefit( int nMissionLevel ){
		if( nMissionLevel == struct_village_info.MISSION_BENEFILT_1 )return Mission_25;
		if( nMissionLevel == struct_village_info.MISSION_BENEFILT_2 )return Mission_50;
		if( nMissionLevel == struct_village_info.MISSION_BENEFILT_3 )return Mission_100;
		if( nMissionLevel == struct_village_info.MISSION_BENEFILT_4 )return Mission_200;
		if( nMissionLevel == struct_village_info.MISSION_BENEFILT_5 )return Mission_400;
		if( nMissionLevel == struct_village_info.MISSION_BENEFILT_6 )return Mission_800;
		return 0.0f;
	}
	public float Mission_25{ get{ return mMission_25; } }
	public float Mission_50{ get{ return mMission_50; } }
	public float Mission_100{ get{ return mMission_100; } }
	public float Mission_200{ get{ return mMission_200; } }
	public float Mission_400{ get{ return mMission_400; } }
	public float Mission_800{ get{ return mMission_800; } }
}

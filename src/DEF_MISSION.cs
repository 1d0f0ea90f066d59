using System.Text;

/// <summary>
/// The mission list of pop_mission: twelve one-time goals (GLOBAL.MISSION order) paid in soul.
/// Progress is kept under "gMission"; the claim is DEF.getMissionFinish/setMissionFinish.
/// </summary>
public static class DEF_MISSION {

	public enum TYPE { PET_HAVE = 1 }

	public const int COUNT = 12;

	static readonly int[]	gGoal	= { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
	static readonly long[]	gReward	= { 100, 100, 100, 100, 100, 100, 300, 500, 700, 1000, 1500, 2000 };

	static int[]			gCount;
	static string			gStored;
	static StringBuilder	m_TempStr = new StringBuilder();

	// Read again whenever the stored value is not the one last read (another phone's PlayerPrefs).
	static int[] Count {
		get {
			string tStored = UnityEngine.PlayerPrefs.GetString("gMission", string.Empty);
			if(gCount == null || tStored != gStored) {
				gStored = tStored;
				gCount = new int[COUNT];
				string[] tSplit = EncryptedPlayerPrefs.GetString("gMission").Split('/');
				for(int i = 0; i < COUNT && i < tSplit.Length; i++) {
					int.TryParse(tSplit[i], out gCount[i]);
				}
			}
			return gCount;
		}
	}

	public static void MissionComplete(TYPE nType) {
		MissionComplete((int)nType);
	}

	/// <summary>
	/// Counts one step of mission nIndex, up to its goal.
	/// </summary>
	public static void MissionComplete(int nIndex) {
		if(Count[nIndex] >= gGoal[nIndex]) {
			return;
		}
		gCount[nIndex]++;

		m_TempStr.Remove(0, m_TempStr.Length);
		for(int i = 0; i < COUNT; i++) {
			m_TempStr.Append(gCount[i]);
			m_TempStr.Append('/');
		}
		EncryptedPlayerPrefs.SetString("gMission", m_TempStr.ToString());
	}

	public static bool ReadyReward(int nIndex) {
		return Count[nIndex] >= gGoal[nIndex] && !DEF.getMissionFinish(nIndex);
	}

	public static long getMissionReward(int nIndex) {
		return gReward[nIndex];
	}

	public static string getStringMissionCount(int nIndex) {
		m_TempStr.Remove(0, m_TempStr.Length);
		m_TempStr.Append(Count[nIndex]);
		m_TempStr.Append(" / ");
		m_TempStr.Append(gGoal[nIndex]);
		return m_TempStr.ToString();
	}

	public static string getStringMissionText(int nIndex) {
		return GLOBAL.MISSION[nIndex];
	}
}

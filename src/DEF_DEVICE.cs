using UnityEngine;

/// <summary>
/// The installed build and the phone: package, version, the update codes from the version check,
/// the phone number the servers know this phone by, the Play Games ID and the Android version.
/// </summary>
public static class DEF_DEVICE {

	public static string gPackage = "com.velmebex.freecashknight";
	public static string gVERSION_CODE = "172";
	public static string gVERSION_NAME = "1.072";

	public static int gForceUpdateCode = 0;
	public static string gForceUpdateCodeName = string.Empty;
	public static int gNowUpdateCode = 0;
	public static string gNowUpdateCodeName = string.Empty;

	public static string gGameID = string.Empty;
	public static string gANDROID_VERSION = string.Empty;

	/// <summary>
	/// The number the game made for this install on its first start (kept in PlayerPrefs); the
	/// phone's own line number cannot be read here, so it stands as gTEL too.
	/// </summary>
	public static string MAKE_ID;
	public static string gTEL;

	static DEF_DEVICE() {
		Load();
	}

	/// <summary>
	/// Read again with the phone's other values at each start (DEF.LOAD_DATA).
	/// </summary>
	public static void Load() {
		MAKE_ID = PlayerPrefs.GetString("MAKE_ID", string.Empty);
		if(MAKE_ID.Length == 0) {
			MAKE_ID = "010" + new System.Random().Next(10000000, 100000000).ToString();
			PlayerPrefs.SetString("MAKE_ID", MAKE_ID);
			PlayerPrefs.Save();
		}
		gTEL = MAKE_ID;
	}
}

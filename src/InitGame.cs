/// <summary>
/// Server switches from the version check (screen_grade) that turn off the cash, purchase and info
/// cheat checks, and the hand-over of a newly made ranking ID.
/// </summary>
public static class InitGame {

	public static bool gOffCheckCash = false;
	public static bool gOffCheckIAP = false;
	public static bool gOffCheckINFO = false;

	/// <summary>
	/// Takes the ID the server has just made for this phone and keeps it in the save at once.
	/// </summary>
	public static void DetectRankID(string nRankID) {
		DEF.gRankingID = nRankID;
		DEF.SAVE();
		DEF.SAVE_DEVICE();
	}
}

/// <summary>
/// The event-mission chain of field_event_mission (GLOBAL.EVENT[n-1]; from 8 on "clear the stages").
/// Events 1-7 pay cash, later ones soul; the count is DEF.EventCount for the event DEF.Event.
/// </summary>
public static class DEF_EVENT {

	public enum EVENT { SWORD = 2 }
	public enum TYPE { WEAPON_UPGRADE = 2 }
	public enum Mission { CASH_SOUL = 5 }
	public enum OPENTIME { RESET = 7 }

	/// <summary>
	/// Set when the count moves, so the event bar redraws.
	/// </summary>
	public static bool gRefresh = false;

	static readonly long[] gRewardCash = { 50, 50, 100, 100, 100, 200, 200, 300 };

	public static void DoEvent(EVENT nEvent) { DoEvent((int)nEvent); }
	public static void DoEvent(TYPE nEvent) { DoEvent((int)nEvent); }

	/// <summary>
	/// One step of event nEvent; counts only while it is the open event and not yet cleared.
	/// </summary>
	public static void DoEvent(int nEvent) {
		if(nEvent >= 0 && DEF.Event == nEvent && DEF.EventCount < ClearCount(nEvent)) {
			DEF.EventCount++;
			gRefresh = true;
		}
	}

	/// <summary>
	/// Steps needed: five sword power-ups for event 2, one for every other event.
	/// </summary>
	public static int ClearCount(int nEvent) {
		return nEvent == (int)EVENT.SWORD ? 5 : 1;
	}

	public static long Reward(int nEvent) {
		if(nEvent > 7) {
			return 100L * (nEvent - 7);
		}
		return gRewardCash[nEvent];
	}
}

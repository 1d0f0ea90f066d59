// Stand-in for the game's server: what it keeps for one ranking ID.
namespace GameServer
{
	class Account
	{
		public string Id;
		public int MaxLevel, Point, Royal;				// ranking league record, normal and royal ranking points
		public bool FriendSent;
		public long EventStart;							// ranking-ID gift event: entered at (ms), video bonuses sent, day gift taken
		public int EventVideo;
		public bool EventGot;
		public int MonthKind, MonthDays, MonthLevel = 1;	// month package: 1 normal, 2 VIP; days left; VIP level
		public bool MonthBonus;
		public long MonthNext;
		public string[] Soul;							// soul weapons and stats as uploaded
		public int PvpPoint, PvpTotal, PvpWin;
	}
}

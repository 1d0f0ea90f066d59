// Stand-in for the game's server: one gift of the gift box (what a test, a coupon, a friend or a reward put there).
using System.Collections.Generic;
using System.Threading;

namespace GameServer
{
	public class Gift
	{
		static int gNext;

		public readonly int Index = Interlocked.Increment(ref gNext);
		public string Id;		// the ranking ID it is for; null: for every player, each may take it once before Time
		public string Sort;		// cash, soul, ruby, emble or friend (scroll_item_gift)
		public long Count;
		public string Text;
		public long Time;		// end of an every-player gift (ms since 1970)
		internal readonly HashSet<string> m_Taken = new HashSet<string>();

		public Gift For(string nId) { return new Gift { Id = nId, Sort = Sort, Count = Count, Text = Text }; }
	}
}

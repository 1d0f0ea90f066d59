// Stand-in for the game's server: the stage ranking (a round a day, players grouped by league level), its points
// shop, and the soul-weapon PvP built from the players' uploads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GameServer
{
	public partial class Server
	{
		class Entry { public string Id; public int Level, Stage; public long Time; public bool Rewarded; }

		static readonly DateTime gEpoch = new DateTime(2000, 1, 1);
		readonly Dictionary<int, List<Entry>> m_Rounds = new Dictionary<int, List<Entry>>();

		int Round { get { return (int)(Today - gEpoch).TotalDays; } }
		static long RoundEnd(int nRound) { return new DateTimeOffset(gEpoch.AddDays(nRound + 1)).ToUnixTimeMilliseconds(); }

		List<Entry> Entries(int nRound)
		{
			List<Entry> t;
			if (!m_Rounds.TryGetValue(nRound, out t)) m_Rounds[nRound] = t = new List<Entry>();
			return t;
		}

		// League by best stage as pop_ranking_levelinfo lists it: 1, then 4 to 17 from stage (level+1)*100, 17 at 3000.
		static int Level(int nStage)
		{
			int tLevel = 1;
			for (int i = 4; i <= 17; i++) if (nStage >= (i == 17 ? 3000 : (i + 1) * 100)) tLevel = i;
			return tLevel;
		}

		static int Tier(int nRank) { return nRank <= 5 ? nRank - 1 : nRank <= 10 ? 5 : nRank <= 20 ? 6 : nRank <= 30 ? 7 : nRank <= 50 ? 8 : 9; }
		static int Points(int nLevel, int nRank) { return (10 - Tier(nRank)) * 10 * nLevel; }
		static int Cash(int nRank) { return nRank <= 5 ? (6 - nRank) * 20 : 0; }

		// "level#round#stage#max level#points of places 1-5, 6-10, 11-20, 21-30, 31-50, 51+ 'v' cash of places 1-5".
		string LevelInfo(string nId, int nStage)
		{
			int tLevel = Level(nStage);
			Account tA = A(nId);
			tA.MaxLevel = Math.Max(tA.MaxLevel, tLevel);
			string tPoints = string.Join("-", new[] { 1, 2, 3, 4, 5, 6, 11, 21, 31, 51 }.Select(r => Points(tLevel, r)));
			return tLevel + "#" + Round + "#" + nStage + "#" + tA.MaxLevel + "#" + tPoints + "v" + string.Join("v", Enumerable.Range(1, 5).Select(Cash));
		}

		// The entry's league in its round, best stage first (earlier first on a tie).
		List<Entry> League(int nRound, Entry nEntry)
		{
			return Entries(nRound).Where(e => e.Level == nEntry.Level).OrderByDescending(e => e.Stage).ThenBy(e => e.Time).ToList();
		}

		// "rank-total-list ver-10th-20th-30th-50th stage-ms left-points-top 10 id#stage/...-top 50 id/stage/...";
		// a round that has ended adds "^current round^final stage" (pop_ranking.RefreshList).
		string SendRanking(string nId)
		{
			int tRound = I("rankver");
			if (tRound <= 0 || tRound > Round) return "invalid";
			Entry tEntry = Entries(tRound).Find(e => e.Id == nId);
			if (tEntry == null) Entries(tRound).Add(tEntry = new Entry { Id = nId, Level = Math.Max(1, I("level")), Time = Now });
			if (I("todaystage") > tEntry.Stage)
			{
				tEntry.Stage = I("todaystage");
				tEntry.Time = Now;
			}
			List<Entry> tLeague = League(tRound, tEntry);
			int tRank = tLeague.IndexOf(tEntry) + 1;
			StringBuilder tOut = new StringBuilder();
			tOut.Append(tRank).Append('-').Append(tLeague.Count).Append('-').Append(Entries(tRound).Count);
			foreach (int tPlace in new[] { 10, 20, 30, 50 }) tOut.Append('-').Append(tPlace <= tLeague.Count ? tLeague[tPlace - 1].Stage : 0);
			tOut.Append('-').Append(Math.Max(0L, RoundEnd(tRound) - Now)).Append('-').Append(Points(tEntry.Level, tRank)).Append('-');
			tOut.Append(string.Join("/", Enumerable.Range(0, 10).Select(i => i < tLeague.Count ? tLeague[i].Id + "#" + tLeague[i].Stage : "_ID#0")));
			tOut.Append('-').Append(string.Join("/", tLeague.Take(50).Select(e => e.Id + "/" + e.Stage)));
			if (tRound < Round) tOut.Append('^').Append(Round).Append('^').Append(tEntry.Stage);
			return tOut.ToString();
		}

		// The reward of the player's last ended round: points kept here (royal from level 17), cash into the gift box
		// for places 1-5 that reached the next league's stage (all of them from level 16). "OK#points#cash".
		string RankPointGet(string nId)
		{
			foreach (int tRound in m_Rounds.Keys.Where(r => r < Round).OrderByDescending(r => r).ToList())
			{
				Entry tEntry = m_Rounds[tRound].Find(e => e.Id == nId && !e.Rewarded);
				if (tEntry == null) continue;
				tEntry.Rewarded = true;
				int tRank = League(tRound, tEntry).IndexOf(tEntry) + 1;
				int tPoints = Points(tEntry.Level, tRank);
				int tCash = tEntry.Level >= 16 || tEntry.Stage >= (tEntry.Level <= 3 ? 500 : (tEntry.Level + 2) * 100) ? Cash(tRank) : 0;
				Account tA = A(nId);
				if (tEntry.Level < 17) tA.Point += tPoints;
				else tA.Royal += tPoints;
				if (tCash > 0) Gifts.Add(new Gift { Id = nId, Sort = "cash", Count = tCash, Text = "Ranking reward" });
				return "OK#" + tPoints + "#" + tCash;
			}
			return "FAIL#0#0";
		}

		// pop_ranking_shop: "OK#normal#royal" points left, "FAIL#..." when short; royal item 0 pays 2000 normal points.
		string RankingShop(Account nA)
		{
			if (F("mode") == "BUY")
			{
				bool tVIP = F("sort") == "vip";
				int tPrice = I("price");
				if (tPrice <= 0 || (tVIP ? nA.Royal : nA.Point) < tPrice) return "FAIL#" + nA.Point + "#" + nA.Royal;
				if (tVIP) nA.Royal -= tPrice;
				else nA.Point -= tPrice;
				if (tVIP && I("item") == 0) nA.Point += 2000;
			}
			return "OK#" + nA.Point + "#" + nA.Royal;
		}

		string SoulInfo(Account nA)
		{
			nA.Soul = new[] { "no1_sword", "no2_shield", "no3_helmet", "no4_armor", "no5_wing", "no6_", "item", "data_ATT", "data_CRT",
				"data_DEF", "data_HP", "data_CRTRate", "gatcha_cash", "gatcha_soul", "gatcha_stone" }.Select(F).ToArray();
			return "OK";
		}

		int PvpRank(Account nA) { return m_Accounts.Values.Count(a => a.PvpPoint > nA.PvpPoint); }

		// "fights@wins@points@place from 0"; a win gives 3 points (pop_pvp_reward).
		string PvpResult(Account nA, string nResult)
		{
			if (nResult == "WIN" || nResult == "LOSE") nA.PvpTotal++;
			if (nResult == "WIN")
			{
				nA.PvpWin++;
				nA.PvpPoint += 3;
			}
			return nA.PvpTotal + "@" + nA.PvpWin + "@" + nA.PvpPoint + "@" + PvpRank(nA);
		}

		// The asked opponent, else the other uploader nearest in points (a new one if there is one):
		// "fights@points@id@sword@shield@helmet@armor@wing@no6@item@ATT@CRT@DEF@HP@CRTRate@cash@soul@place@stone".
		string PvpOpponent(string nAsked, string nMe, string nBefore, int nPoint)
		{
			Account tFoe;
			if (nAsked.Length == 0 || !m_Accounts.TryGetValue(nAsked, out tFoe) || tFoe.Soul == null)
			{
				List<Account> tOthers = m_Accounts.Values.Where(a => a.Soul != null && a.Id != nMe).ToList();
				if (tOthers.Any(a => a.Id != nBefore)) tOthers.RemoveAll(a => a.Id == nBefore);
				tFoe = tOthers.OrderBy(a => Math.Abs(a.PvpPoint - nPoint)).ThenBy(a => m_Random.Next()).FirstOrDefault();
			}
			if (tFoe == null) return null;
			return string.Join("@", new[] { tFoe.PvpTotal.ToString(), tFoe.PvpPoint.ToString(), tFoe.Id }.Concat(tFoe.Soul.Take(14))
				.Append(PvpRank(tFoe).ToString()).Append(tFoe.Soul[14]));
		}
	}
}

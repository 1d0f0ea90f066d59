// Stand-in for the game's server (the sc_gate_ver2 gate): an HTTP server on loopback that keeps in memory what
// the game sends (IDs, saves, ranking entries, soul weapons, purchases) and answers each page in the format the
// game's own parsing code reads. Any other address (the connectivity probe) gets an empty page.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

namespace GameServer
{
	public partial class Server
	{
		public string Url;
		public string Maintenance;											// set: the game shows its server-stop notice with it
		public List<Gift> Gifts = new List<Gift>();
		public Dictionary<string, Gift> Coupons = new Dictionary<string, Gift>();
		public Dictionary<string, long> EventEnds = new Dictionary<string, long>();	// sc_event_Info: event -> end (ms)
		public Gift EventGift, EventVideoGift;								// ranking-ID gift event: day gift, video bonus
		public HashSet<string> Cheaters = new HashSet<string>();			// phones the cheat log has marked
		public List<string> Log = new List<string>();						// purchase logs, recovery mails
		public long Ahead;													// ms the server's clock runs ahead of this machine's (a test moves the day on)
		public int NewestCode, OldestCode;									// set: the store's newest version, the oldest one still allowed to play

		HttpListener m_Listener;
		NameValueCollection m_Form;
		readonly object m_Lock = new object();
		readonly Random m_Random = new Random();
		readonly Dictionary<string, string> m_Ids = new Dictionary<string, string>();	// ranking ID -> phone
		readonly Dictionary<string, Account> m_Accounts = new Dictionary<string, Account>();
		readonly Dictionary<string, string> m_Saves = new Dictionary<string, string>();	// "r:"+ranking ID / "g:"+google ID -> save
		readonly HashSet<string> m_Recovery = new HashSet<string>();
		readonly HashSet<string> m_Tokens = new HashSet<string>();
		readonly HashSet<string> m_CouponUsed = new HashSet<string>();

		public static Server Start()
		{
			TcpListener tProbe = new TcpListener(IPAddress.Loopback, 0);
			tProbe.Start();
			int tPort = ((IPEndPoint)tProbe.LocalEndpoint).Port;
			tProbe.Stop();
			Server tServer = new Server();
			tServer.Url = "http://127.0.0.1:" + tPort + "/";
			tServer.m_Listener = new HttpListener();
			tServer.m_Listener.Prefixes.Add(tServer.Url);
			tServer.m_Listener.Start();
			Task.Run(tServer.Listen);
			return tServer;
		}

		public void Stop() { m_Listener.Close(); }

		async Task Listen()
		{
			while (true)
			{
				HttpListenerContext tContext;
				try { tContext = await m_Listener.GetContextAsync(); }
				catch (Exception) { return; }
				_ = Task.Run(() => Serve(tContext));
			}
		}

		void Serve(HttpListenerContext nContext)
		{
			string tReply = string.Empty;
			int tStatus = 200;
			try
			{
				if (nContext.Request.Url.AbsolutePath.EndsWith("sc_gate_ver2"))
				{
					string tBody;
					using (StreamReader tReader = new StreamReader(nContext.Request.InputStream, Encoding.UTF8)) tBody = tReader.ReadToEnd();
					lock (m_Lock)
					{
						m_Form = HttpUtility.ParseQueryString(tBody);
						tReply = Answer(F("page"));
					}
					if (tReply == null) { tStatus = 404; tReply = "no such page or player"; }
				}
			}
			catch (Exception e) { tStatus = 500; tReply = e.Message; }
			byte[] tBytes = Encoding.UTF8.GetBytes(tReply);
			nContext.Response.StatusCode = tStatus;
			nContext.Response.ContentType = "text/plain; charset=utf-8";
			nContext.Response.ContentLength64 = tBytes.Length;
			nContext.Response.OutputStream.Write(tBytes, 0, tBytes.Length);
			nContext.Response.Close();
		}

		string F(string nName) { return m_Form[nName] ?? string.Empty; }
		int I(string nName) { int t; return int.TryParse(F(nName), out t) ? t : 0; }
		long Now { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + Ahead; } }
		DateTime Today { get { return DateTime.Now.AddMilliseconds(Ahead).Date; } }
		long DayBase { get { return new DateTimeOffset(Today).ToUnixTimeMilliseconds(); } }

		Account A(string nId)
		{
			Account t;
			if (!m_Accounts.TryGetValue(nId, out t)) m_Accounts[nId] = t = new Account { Id = nId };
			return t;
		}

		string Answer(string nPage)
		{
			string tId = F("id"), tRank = F("rankid");
			switch (nPage)
			{
			case "sc_version5": return "OK#" + Code(Math.Max(I("version"), OldestCode)) + "#-#" + Code(Math.Max(I("version"), NewestCode)) + "#" + Now + "#";
			case "sc_servertime": return Now.ToString();
			case "sc_servertime_daybase": return DayBase.ToString();
			case "sc_admin_checkstop_ver2": return Maintenance != null ? "stop$" + Maintenance : "ok";
			case "sc_logCHEAT_Check": return Cheaters.Contains(F("phone")) ? "cheat" : "ok";
			case "sc_makeid_ver3": return MakeID(tId, F("tel"));
			case "sc_getlevelinfo_ver3": return Maintenance != null ? "check#" + Maintenance : LevelInfo(tId, I("stage"));
			case "sc_sendranking_ver5": return Maintenance != null ? "check#" + Maintenance : SendRanking(tId);
			case "sc_rankpointget_ver3": return RankPointGet(tId);
			case "sc_rankingshop": return RankingShop(A(tId));
			case "sc_savedata3": return SaveData(F("mode"), tRank);
			case "sc_movedata3": return MoveData(F("mode"), F("googleid"), tRank);
			case "sc_movedata_event_by_tel_ver2":
				string tTel = F("tel");
				string tOwn = m_Ids.Where(t => t.Value == tTel && m_Saves.ContainsKey("r:" + t.Key)).Select(t => t.Key).FirstOrDefault();
				return tOwn != null ? "OK$" + tOwn : string.Empty;
			case "sc_ios_recovery":
			case "sc_logIAP":
				Log.Add(nPage + " " + string.Join("&", m_Form.AllKeys.Select(k => k + "=" + m_Form[k])));
				return "OK";
			case "sc_gift_client_info4": return GiftList(tId, "empty");
			case "sc_gift_client_get": return GetGift(tId, I("index"));
			case "sc_gift_client_get_all":
				Gift tAll = Gifts.Find(g => g.Id == null && g.Index == I("index"));
				if (tId.Length == 0 || tAll == null || tAll.Time <= Now || !tAll.m_Taken.Add(tId)) return "ALREADY_GET";
				return tAll.Index.ToString();
			case "sc_client_friendsend2": return FriendSend(tId, F("friend"));
			case "sc_coupon":
				Gift tCoupon;
				if (!Coupons.TryGetValue(F("coupon"), out tCoupon)) return "FAIL$NOCOUPON";
				if (!m_CouponUsed.Add(F("coupon") + "/" + tId)) return "FAIL$ALREADY";
				Gifts.Add(tCoupon.For(tId));
				return "OK";
			case "sc_event_Info":
				long tEnd;
				return EventEnds.TryGetValue(F("event"), out tEnd) ? tEnd.ToString() : "0";
			case "sc_cashknight_event_1_first_ver2": return EventFirst(tId);
			case "sc_cashknight_event_2_get": return EventGet(A(tId));
			case "sc_cashknight_event_video_bonus": return EventVideo(A(tId));
			case "sc_packagemonth_ver4":
				Account tMonth = A(tRank);
				return tMonth.MonthDays > 0 ? "#ING#" + tMonth.MonthKind + "#" + tMonth.MonthLevel : "#STOP#" + tMonth.MonthLevel;
			case "sc_packagemonth_ver3": return PackageMonth(A(tRank), F("sort"));
			case "sc_inappcheck_Android": return InAppCheck(F("PurchaseToken"), F("ProductID"), F("ID"));
			case "sc_soulweaponInfo_ver3": return SoulInfo(A(tRank));
			case "sc_soulweapon_refreshRaking_ver3": return PvpResult(A(tRank), F("result"));
			case "sc_soulweaponInfo_get_ver5": return PvpOpponent(F("rankid"), F("myid"), F("beforeid"), I("hero_point"));
			}
			return null;
		}

		// '#' fields: 1-2 forced update code and name, 4-5 current code and name, 6 server time, 7 cafe; no switches.
		static string Code(int nCode)
		{
			return nCode + "#" + nCode / 100 + "." + (nCode % 100).ToString("000");
		}

		string MakeID(string nId, string nTel)
		{
			string tOwn = m_Ids.Where(t => t.Value == nTel).Select(t => t.Key).FirstOrDefault();
			if (tOwn != null) return "already_make#" + tOwn;
			if (nId.Length < 3 || m_Ids.ContainsKey(nId)) return "fail";
			m_Ids[nId] = nTel;
			return "success";
		}

		string SaveData(string nMode, string nId)
		{
			string tSave;
			switch (nMode)
			{
			case "SAVE":
				m_Saves["r:" + nId] = F("savedata");
				m_Ids[nId] = F("phone");
				return "OK";
			case "RECOVERY_REQUEST":
				if (!m_Saves.ContainsKey("r:" + nId)) return "FAIL_ID";
				m_Recovery.Add(nId);
				return "OK";
			case "RECOVERY_READY_CHECK": return m_Recovery.Contains(nId) ? "SUCCESS" : "WAIT";
			case "RECOVERY_LOAD": return m_Recovery.Remove(nId) && m_Saves.TryGetValue("r:" + nId, out tSave) ? "OK_" + tSave : "FAIL";
			}
			return null;
		}

		string MoveData(string nMode, string nGoogle, string nId)
		{
			if (nGoogle.Length == 0 && nId.Length == 0) return nMode == "SAVE" ? "FALSE_DATA@No ID" : "NOUSER";
			string tKey = nGoogle.Length > 0 ? "g:" + nGoogle : "r:" + nId, tSave;
			switch (nMode)
			{
			case "SAVE":
				m_Saves[tKey] = F("data");
				if (nId.Length > 0) m_Saves["r:" + nId] = F("data");
				return "OK";
			case "LOAD":
				if (!m_Saves.TryGetValue(tKey, out tSave)) return "NOUSER";
				return tSave.Length == 0 ? "NODATA" : tSave;
			case "LOAD_CHECK": return m_Saves.TryGetValue(tKey, out tSave) && tSave.Length > 0 ? "OK" : "NODATA";
			}
			return null;
		}

		// "@index#sort#count#text" per gift, "_" after the sort and "#end" for every-player gifts; at most 20.
		string GiftList(string nId, string nEmpty)
		{
			StringBuilder tList = new StringBuilder();
			if (nId.Length > 0)
			{
				foreach (Gift g in Gifts.Where(g => g.Id == nId || g.Id == null && g.Time > Now && !g.m_Taken.Contains(nId)).Take(20))
				{
					tList.Append('@').Append(g.Index).Append('#').Append(g.Sort).Append(g.Id == null ? "_" : "").Append('#');
					tList.Append(g.Count).Append('#').Append(g.Text);
					if (g.Id == null) tList.Append('#').Append(g.Time);
				}
			}
			return tList.Length == 0 ? nEmpty : tList.ToString();
		}

		string GetGift(string nId, int nIndex)
		{
			Gift tGift = Gifts.Find(g => g.Id == nId && g.Index == nIndex);
			if (nId.Length == 0 || tGift == null) return "fail$" + GiftList(nId, string.Empty);
			Gifts.Remove(tGift);
			return GiftList(nId, string.Empty);
		}

		string FriendSend(string nId, string nFriend)
		{
			if (!m_Ids.ContainsKey(nFriend)) return "false_user";
			if (nFriend == nId) return "fail";
			Account tMe = A(nId);
			if (tMe.FriendSent) return "already";
			tMe.FriendSent = true;
			Gifts.Add(new Gift { Id = nFriend, Sort = "friend", Count = 1, Text = "friend." + nId });
			return "ok";
		}

		// The ranking-ID gift event: an ID entered waits a day for its gift; others' videos send it bonuses (10 at most).
		string EventFirst(string nId)
		{
			if (EventGift == null) return "FAIL$NOEVENT";
			if (!m_Ids.ContainsKey(nId)) return "FAIL$EMPTY";
			Account tA = A(nId);
			if (tA.EventStart == 0)
			{
				tA.EventStart = Now;
				return "OK$";
			}
			if (tA.EventGot) return "FAIL$ALREADY";
			return tA.EventVideo >= 10 ? "FINISH_VIDEO$" : "VIDEO$" + tA.EventVideo;
		}

		string EventGet(Account nA)
		{
			if (EventGift == null || nA.EventStart == 0 || Now < nA.EventStart + 86400000L) return string.Empty;
			if (nA.EventGot) return "FAIL$ALREADY";
			nA.EventGot = true;
			Gifts.Add(EventGift.For(nA.Id));
			return "OK";
		}

		string EventVideo(Account nA)
		{
			if (EventVideoGift == null || nA.EventStart == 0 || nA.EventVideo >= 10) return "FINISH_VIDEO$";
			nA.EventVideo++;
			Gifts.Add(EventVideoGift.For(nA.Id));
			return "VIDEO$" + nA.EventVideo;
		}

		// "days#STATE#seconds to the next day's reward": BUY once after the purchase, OK when a day's reward is due,
		// WAIT before, END with no package; a GET answers OK, or LAST for the 25th day.
		string PackageMonth(Account nA, string nSort)
		{
			if (nA.MonthDays <= 0) return "0#END#0";
			long tWait = Math.Max(0L, (nA.MonthNext - Now) / 1000L);
			if (nSort == "INFO")
			{
				if (!nA.MonthBonus) return nA.MonthDays + (tWait > 0 ? "#WAIT#" : "#OK#") + tWait;
				nA.MonthBonus = false;
				return nA.MonthDays + "#BUY#0";
			}
			if (tWait > 0) return nA.MonthDays + "#WAIT#" + tWait;
			nA.MonthDays--;
			nA.MonthNext = DayBase + 86400000L;
			if (nA.MonthDays > 0) return nA.MonthDays + "#OK#" + (nA.MonthNext - Now) / 1000L;
			if (nA.MonthKind == 2 && nA.MonthLevel < 21) nA.MonthLevel++;
			return "0#LAST#0";
		}

		// Paid by the billing stand-in and not seen before: purchase JSON; else JSON with "error" (MyIAP.BuyProduct_Android).
		string InAppCheck(string nToken, string nProduct, string nId)
		{
			if (!Billing.Store.IsPaidToken(nToken) || !m_Tokens.Add(nToken))
				return JsonSerializer.Serialize(new { error = new { code = 400, message = "Invalid purchase token" } });
			if (nProduct.StartsWith("package_month") && nId.Length > 0)
			{
				Account tA = A(nId);
				tA.MonthKind = nProduct == "package_month_vip" ? 2 : 1;
				tA.MonthDays = 25;
				tA.MonthBonus = true;
				tA.MonthNext = Now;
			}
			return JsonSerializer.Serialize(new { kind = "androidpublisher#productPurchase", productId = nProduct, purchaseToken = nToken, purchaseState = 0, purchaseTimeMillis = Now });
		}
	}
}

/*
 * Plays the ranking, event, gift, mission, friend, coupon and cloud popups against the GameServer
 * that Play starts the game with. The tests set that server's gifts, coupons, event ends and clock
 * offset directly. One server lives through the run, so ids and phone numbers get random suffixes
 * to keep one test's data apart from another's. Several tests play two phones in turn with
 * ToField, the second seeing what the first sent. Each change to the server, the phone number or
 * the environment is undone in a finally so that later tests start from the usual state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Ranking, events, gifts, missions, friends and coupons, and the server stand-in's ranking list and
// cloud save.
public class RankingEventTests
{
	/// <summary>
	/// Scene paths for GameObject.Find, and START, the title tap that ToField also makes after its
	/// first wait.
	/// </summary>
	const string RANK = "UI Root/screen_game/pop_ranking";
	const string FIELD = "UI Root/screen_game/page_field";
	const string GIFT = FIELD + "/pop_gift";
	const string BOX = GIFT + "/pop/pop_gift_box";
	const string SEND = GIFT + "/pop/pop_friend_send";
	const string SET = FIELD + "/pop_setting";
	const string EVENT = "UI Root/screen_game/pop_event";
	const string START = "tap UI Root/Camera/screen_intro OnClick_Start";

	/// <summary>
	/// Six hex digits of a new GUID after nHead, so that each call gives a different id or phone
	/// number.
	/// </summary>
	static string NewId(string nHead) { return nHead + Guid.NewGuid().ToString("N").Substring(0, 6); }
	// The game's server that Play starts the game with, started now if no game has started yet.
	static GameServer.Server Server
	{
		get
		{
			// The same start as Play.Restart's: GAME_SERVER is set so that the next game started
			// talks to this server.
			if (Play.Server == null)
			{
				Play.Server = GameServer.Server.Start();
				Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server.Url);
			}
			return Play.Server;
		}
	}

	static bool Shown(string nPath) { return GameObject.Find(nPath).activeInHierarchy; }
	/// <summary>
	/// Children are counted from the grid's second one, so row 0 is child 1.
	/// </summary>
	static Transform Row(string nGrid, int nIndex) { return GameObject.Find(nGrid).transform.GetChild(nIndex + 1); }

	// The ranking's ID popup, from a phone with a number of its own (the number stands for the phone).
	static void MakeId(string nId, string nTel = null)
	{
		// A new phone number on each call unless one is passed, so only a passed nTel repeats a
		// phone.
		DEF_DEVICE.gTEL = nTel ?? NewId("010");
		// Types the id into the ID popup's input, which runs its onChange, then asks the server to
		// make it.
		Play.Do("tap " + RANK + " Open", "wait 1", "type " + RANK + "/pop_ranking_id/pop/Input " + nId,
			"tap " + RANK + "/pop_ranking_id OnClick_Make", "wait 2");
	}

	[Fact]
	public void RankingIdTooShortBracketedOrTakenIsRefused()
	{
		string tId = NewId("r"), tTel = NewId("010");
		Play.ToField();
		// "ab" and an empty id are both refused: gRankingID stays empty and no result is shown.
		MakeId("ab");
		MakeId("");
		Assert.Equal("", DEF.gRankingID);
		Assert.False(Shown(RANK + "/pop_ranking_id/pop/result"));
		// A fresh id from the phone tTel is made and shown as this player's name.
		MakeId(tId, tTel);
		Assert.Equal(tId, DEF.gRankingID);
		Assert.Equal(tId, Play.Label(RANK + "/pop/rank_myinfo/name"));

		Play.ToField();
		// A second player asking for the same id gets the fail result.
		MakeId(tId);
		Assert.True(Shown(RANK + "/pop_ranking_id/pop/result/fail"));
		Play.Do("tap " + RANK + "/pop_ranking_id OnClick_Retry");
		// A new id from tTel, the phone that already has an id, is refused and shows the id that
		// phone made.
		MakeId(NewId("r"), tTel);
		Assert.Equal(tId, Play.Label(RANK + "/pop_ranking_id/pop/result/already/id"));
		Assert.Equal("", DEF.gRankingID);
		// Puts the phone number back to DEF_DEVICE.MAKE_ID for the tests after this one.
		DEF_DEVICE.gTEL = DEF_DEVICE.MAKE_ID;
	}

	[Fact]
	public void RankingListShowsThePlayersThatSentTheirStage()
	{
		string[] tIds = { NewId("a"), NewId("b"), NewId("c") };
		int[] tKills = { 2300, 2200, 2100 };
		for (int i = 0; i < 3; i++)
		{
			// ToField runs the setup before it returns, so the lambda reads i while it still holds
			// this pass's value.
			Play.ToField(() => { DEF.gRankingID = tIds[i]; DEF.gHeroMonsterKillCount = tKills[i]; DEF.gNewBestStage = 1; });
			// Opening the ranking sends this player's stage to the server.
			Play.Do("tap " + RANK + " Open", "wait 2");
		}
		List<string> tList = new List<string>();
		for (int i = 1; i <= 10; i++) tList.Add(Play.Label(RANK + "/pop/rank_list_" + i + "/name") + "@" + Play.Label(RANK + "/pop/rank_list_" + i + "/stage"));
		// 2300 kills is stage 461 (2300 / 5 + 1). Players from other tests can rank above, so the
		// row is searched for rather than fixed.
		int tFirst = tList.IndexOf(tIds[0] + "@461");
		Assert.True(tFirst >= 0, string.Join(" ", tList));
		Assert.Equal(tIds[1] + "@441", tList[tFirst + 1]);
		Assert.Equal(tIds[2] + "@421", tList[tFirst + 2]);
		// This player is the third one sent, two rows below the first, so its rank is tFirst + 3
		// counted from one.
		Assert.Equal((tFirst + 3).ToString(), Play.Label(RANK + "/pop/rank_myinfo/title"));

		// A league whose rewards hold no gems still shows the list and its top list.
		DEF.gRankingReward = "100-90-80-70-60-50-40-30-20-10";
		// Saved and restarted by hand, since ToField would start a new phone.
		DEF.SAVE();
		Play.Restart();
		Play.Do("wait 12", START, "wait 6", "tap " + RANK + " Open", "wait 2");
		Transform tTop = Row(RANK + "/pop/top_list/Scroll View/Grid", 0);
		Assert.Equal(tList[0].Split('@')[0], tTop.Find("name").GetComponent<UILabel>().text);
		// The top row hides its cash line under these rewards.
		Assert.False(tTop.Find("cash").gameObject.activeSelf);
	}

	[Fact]
	public void RankingRoundEndPaysPointsAndCashAndTheShopSpendsThePoints()
	{
		string tId = NewId("k");
		// 3745 kills is stage 750 (3745 / 5 + 1), which puts the player in league 6 with the
		// reward still locked.
		Play.ToField(() => { DEF.gRankingID = tId; DEF.gHeroMonsterKillCount = 3745; DEF.gNewBestStage = 750; });
		Play.Do("tap " + RANK + " Open", "wait 2");
		Assert.Equal(6, DEF.gRankingLevel);
		Assert.True(Shown(RANK + "/pop/rank_myinfo/reward_lock"));

		// The league bonus, once a round.
		long tBefore = DEF.Cash + DEF.Soul;
		// The bonus is taken, and opening it again shows nothing, so it pays once a round.
		Play.Do("tap " + RANK + " OnClick_OpenBonus", "tap " + RANK + "/pop_ranking_bonus OnClick_GetReward", "tap " + RANK + " OnClick_OpenBonus");
		// The pay may come as gems or soul, so both are summed; 50, 100 and 200 are the accepted
		// amounts.
		Assert.Contains(DEF.Cash + DEF.Soul - tBefore, new long[] { 50, 100, 200 });
		Assert.False(Shown(RANK + "/pop_ranking_bonus"));

		// The player passes the next league's stage (800) in the round: the cash reward is unlocked.
		DEF.gHeroMonsterKillCount = 4000;
		Play.Do("tap " + RANK + " OnClick_Close", "tap " + RANK + " Open", "wait 2");
		// 4000 kills is stage 801 (4000 / 5 + 1), past 800.
		Assert.Equal("801", Play.Label(RANK + "/pop/rank_myinfo/stage"));
		Assert.False(Shown(RANK + "/pop/rank_myinfo/reward_lock"));
		// One day in milliseconds. The finally sets it back to 0 so that later tests see the real
		// time.
		Server.Ahead = 86400000L;
		try
		{
			Play.Do("tap " + RANK + " OnClick_Close", "tap " + RANK + " Open", "wait 2");
			Assert.True(Shown(RANK + "/pop/pop_reward") && !Shown(RANK + "/pop/pop_reward/pop/empty"));
			// With the day gone, the round has ended and its reward pop shows 600.
			Assert.Equal("600", Play.Label(RANK + "/pop/pop_reward/pop/reward"));
			Play.Do("tap " + RANK + " OnClick_GetReward", "tap " + RANK + " OnClick_Close", "wait 1");
			// The cash reward goes into the gift box as one gift.
			Assert.Equal(1, pop_gift.gGiftCount);

			Play.Do("tap " + RANK + " Open", "wait 1", "tap " + RANK + "/pop_ranking_shop Open", "wait 1");
			string tGrid = RANK + "/pop_ranking_shop/tap_normal/Scroll View/Grid";
			Assert.Equal("600 P", Play.Label(RANK + "/pop_ranking_shop/pop/point"));
			Row(tGrid, 0).GetComponent<scroll_item_rankingshop>().OnClick_Buy();
			Play.Do("wait 1");
			Assert.Equal(1, DEF.gRankingItem[0]);
			// The first item costs 300 of the 600 points. Item 3 costs more than the 300 left, so
			// it is refused with no item given.
			Assert.Equal("300 P", Play.Label(RANK + "/pop_ranking_shop/pop/point"));
			Row(tGrid, 3).GetComponent<scroll_item_rankingshop>().OnClick_Buy();
			Play.Do("wait 1");
			Assert.Equal(0, DEF.gRankingItem[3]);
			Assert.Equal("Not enough Point", Play.Label("UI Root/Camera/pop/pop/text"));
		}
		finally { Server.Ahead = 0; }
	}

	[Fact]
	public void BestStageReachesTheLeaderboardWhenTheRankingCloses()
	{
		Play.ToField(() => { DEF.gRankingID = NewId("s"); DEF.gNewBestStage = 4321; });
		// Emptied first, so the score read below can only come from this test.
		UnityEngine.SocialPlatforms.Local.Scores.Clear();
		// Opening the ranking and then pressing the settings' ranking button sends the best stage,
		// 4321, to the leaderboard.
		Play.Do("tap " + RANK + " Open", "wait 2", "tap " + RANK + " OnClick_Close", "tap " + SET + " OnClick_Ranking");
		Assert.Equal(4321L, UnityEngine.SocialPlatforms.Local.Scores["YOUR_LEADERBOARD_ID"]);
	}

	[Fact]
	public void EventMissionPaysWhenItsStageIsClearedThenSetsTheNext()
	{
		// 1000 kills is stage 201, past the event's 200 stages.
		Play.ToField(() => { DEF.gHeroMonsterKillCount = 1000; DEF.gNewBestStage = 201; DEF.gEventIndex = 7; DEF.gEvent = 8; });
		string tBar = FIELD + "/ui/field_event_mission";
		Assert.Contains("200", Play.Label(tBar + "/text_show"));
		int tSoul = DEF.Soul;
		Play.Do("tap " + tBar + " OnClick_GetReward", "wait 1");
		// The claim pays 100 soul and moves gEvent from 8 to 9, whose goal is 300 stages.
		Assert.Equal(tSoul + 100, DEF.Soul);
		Assert.Equal(9, DEF.gEvent);
		Assert.Contains("300 stages [EBBA28] ( 0 / 1 )", Play.Label(tBar + "/text_show"));
		// The next goal is not reached yet, so a second claim pays nothing more.
		Play.Do("tap " + tBar + " OnClick_GetReward", "wait 1");
		Assert.Equal(tSoul + 100, DEF.Soul);
	}

	[Fact]
	public void MissionRewardIsPaidOnceAndOnlyForADoneMission()
	{
		Play.ToField(() => DEF.Cash = 100);
		string tGrid = FIELD + "/pop_mission/pop/Scroll View/Grid";
		// A boost is used before the mission list is opened, with 100 gems to pay for it.
		Play.Do("tap UI Root/screen_game/pop_skill OnClick_Use_30s", "tap " + FIELD + "/pop_mission Open");
		int tSoul = DEF.Soul;
		// Row 1 is not done: claiming it pays nothing, and neither does the manager tab, so soul
		// and ruby stay where they were.
		Row(tGrid, 1).GetComponent<scroll_item_field_mission>().OnClick_GetReward();
		Play.Do("tap " + FIELD + "/pop_mission OnClick_Mission_Manager");
		Assert.Equal(tSoul, DEF.Soul);
		Assert.Equal(0L, DEF.Ruby);
		Row(tGrid, 0).GetComponent<scroll_item_field_mission>().OnClick_GetReward();
		// Claimed twice, row 0 pays its 100 soul only once and is marked finished.
		Row(tGrid, 0).GetComponent<scroll_item_field_mission>().OnClick_GetReward();
		Assert.Equal(tSoul + 100, DEF.Soul);
		Assert.True(DEF.getMissionFinish(0));
	}

	[Fact]
	public void GiftBoxPaysEachGiftOnce()
	{
		string tId = NewId("g");
		// Two gifts for this player's id and one with no id. The last has a Time a day ahead and
		// is added after ToField, yet it still shows, as the box is read on Open.
		GameServer.Gift tGone = new GameServer.Gift { Id = tId, Sort = "ruby", Count = 30, Text = "gone" };
		Server.Gifts.Add(new GameServer.Gift { Id = tId, Sort = "cash", Count = 50, Text = "mine" });
		Server.Gifts.Add(tGone);
		GameServer.Gift tAll = new GameServer.Gift { Sort = "soul", Count = 70, Text = "all", Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 86400000L };
		Play.ToField(() => DEF.gRankingID = tId);
		Server.Gifts.Add(tAll);
		try
		{
			Play.Do("tap " + GIFT + " Open", "wait 1");
			string tGrid = BOX + "/Scroll View/Grid";
			// Rows 0 to 2 are active and row 3 is not: three gifts.
			Assert.True(Row(tGrid, 2).gameObject.activeSelf && !Row(tGrid, 3).gameObject.activeSelf);

			int tCash = DEF.Cash;
			Row(tGrid, 0).GetComponent<scroll_item_gift>().OnClick_Get();
			Play.Do("wait 1");
			Assert.Equal(tCash + 50, DEF.Cash);
			// Taking the 50-gem gift leaves a count of 2.
			Assert.Equal(2, pop_gift.gGiftCount);

			// Taken meanwhile on another phone: nothing paid, the list comes back without it.
			Server.Gifts.Remove(tGone);
			Row(tGrid, 0).GetComponent<scroll_item_gift>().OnClick_Get();
			Play.Do("wait 1");
			Assert.Equal(0L, DEF.Ruby);
			Assert.Equal(1, pop_gift.gGiftCount);

			int tSoul = DEF.Soul;
			// Taking all pays the 70 soul of the id-less gift and leaves the box empty.
			Row(tGrid, 0).GetComponent<scroll_item_gift>().OnClick_Get_All();
			Play.Do("wait 1");
			Assert.Equal(tSoul + 70, DEF.Soul);
			Assert.True(Shown(BOX + "/empty"));
		}
		finally { Server.Gifts.Remove(tAll); }
	}

	[Fact]
	public void FriendInviteGivesTheFriendAGiftAndTheInviterGems()
	{
		string tFriend = NewId("f");
		Play.ToField();
		// The friend's phone makes the friend's ranking id.
		MakeId(tFriend);
		// In another league, so the friend is not among this player's top ten (rankers cannot be invited).
		Play.ToField(() => { DEF.gRankingID = NewId("i"); DEF.gNewBestStage = 600; });
		Play.Do("tap " + RANK + " Open", "wait 2", "tap " + RANK + " OnClick_Close", "tap " + GIFT + " Open", "tap " + GIFT + " OnClick_Tap1");
		// The parts of one invite: type the name, send it, then wait for the answer.
		string[] tSend = { "type " + SEND + "/Input ", "tap " + SEND + " OnClick_Make", "wait 1" };
		// A name no one has made gets the nouser result.
		Play.Do(tSend[0] + "nobody" + tFriend, tSend[1], tSend[2]);
		Assert.True(Shown(SEND + "/result/nouser"));
		int tCash = DEF.Cash;
		Play.Do("tap " + SEND + " OnClick_Retry", tSend[0] + tFriend, tSend[1], tSend[2]);
		Assert.True(Shown(SEND + "/result/success"));
		// The reward for the invite is 300 gems. Inviting the same friend again shows already.
		Play.Do("tap " + SEND + " OnClick_Reward", tSend[0] + tFriend, tSend[1], tSend[2]);
		Assert.Equal(tCash + 300, DEF.Cash);
		Assert.True(Shown(SEND + "/result/already"));

		Play.ToField(() => DEF.gRankingID = tFriend);
		// On the friend's phone the invite arrives as a gift, and taking it makes one friend out
		// of 500.
		Play.Do("tap " + GIFT + " Open", "wait 1");
		Row(BOX + "/Scroll View/Grid", 0).GetComponent<scroll_item_gift>().OnClick_Get();
		Play.Do("wait 1", "tap " + GIFT + " OnClick_Tap2");
		Assert.Equal(1, DEF.gFriendCount);
		Assert.StartsWith("1[ffdd00] / 500", Play.Label(GIFT + "/pop/pop_friend/total_friend/count"));
		// Puts the phone number back to DEF_DEVICE.MAKE_ID.
		DEF_DEVICE.gTEL = DEF_DEVICE.MAKE_ID;
	}

	[Fact]
	public void PromotionCodeEventSendsItsGiftsAfterADay()
	{
		string tCode = NewId("p"), tPop = SET + "/pop/pop_event_gift";
		// The server's event gifts: 500 gems for the code and 50 for the video. Both are cleared
		// in the finally.
		Server.EventGift = new GameServer.Gift { Sort = "cash", Count = 500, Text = "event" };
		Server.EventVideoGift = new GameServer.Gift { Sort = "cash", Count = 50, Text = "video" };
		try
		{
			Play.ToField();
			// One phone makes tCode as its ranking id; a second phone enters it as a promotion
			// code.
			MakeId(tCode);
			Play.ToField();
			// An unknown code, tCode with an x before it, shows pop_empty.
			Play.Do("tap " + SET + " Open", "tap " + SET + " OpenEventGiftPOP", "type " + tPop + "/pop/Input x" + tCode, "tap " + tPop + " OnClick_Send", "wait 1");
			Assert.True(Shown(tPop + "/pop/pop_empty"));
			Play.Do("type " + tPop + "/pop/Input " + tCode, "tap " + tPop + " OnClick_Send", "wait 1",
				"tap " + tPop + " OnClick_BonusVideo_NEw", "wait 2", "tap " + tPop + " OnClick_GetGift", "wait 1");
			Assert.Equal(tCode, Play.Label(tPop + "/pop_wait/rankid"));
			Assert.Equal(1, DEF.gEventVideoCount);
			// Right after the claim, the 500-gem gift is not yet on the server.
			Assert.DoesNotContain(Server.Gifts, g => g.Id == tCode && g.Count == 500);

			// A day and a minute: the game's clock runs with the game's frames, ahead of this machine's.
			Server.Ahead = 86460000L;
			Play.Restart();
			Play.Do("wait 12", START, "wait 6", "tap " + SET + " Open", "tap " + SET + " OpenEventGiftPOP", "wait 1");
			// With no network the claim fails and stays open for another try.
			Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9/");
			try { Play.Do("tap " + tPop + " OnClick_GetGift", "wait 1"); }
			finally { Environment.SetEnvironmentVariable("GAME_SERVER", Server.Url); }
			Play.Do("tap " + tPop + " OnClick_GetGift", "wait 1");
			Assert.True(Shown(tPop + "/pop_wait/pop_success"));
			// Both gifts, 500 and 50, are now on the server under tCode.
			Assert.Contains(Server.Gifts, g => g.Id == tCode && g.Count == 500);
			Assert.Contains(Server.Gifts, g => g.Id == tCode && g.Count == 50);
			// Claimed once already: the server's refusal is no second success.
			DEF.gEventNormalUserTime = -1;
			Play.Do("tap " + tPop + " OnClick_GetGift", "wait 1");
			Assert.Equal(-1L, DEF.gEventNormalUserTime);
		}
		finally
		{
			Server.Ahead = 0;
			Server.EventGift = Server.EventVideoGift = null;
			DEF_DEVICE.gTEL = DEF_DEVICE.MAKE_ID;
		}
	}

	[Fact]
	public void NewYearBundleIsGivenOnlyWhenPaidAndItsBonusOncePerDay()
	{
		// The language is saved here and restored in the finally.
		string tLanguage = Environment.GetEnvironmentVariable("GAME_LANGUAGE"), tPop = EVENT + "/pop_event_three";
		Environment.SetEnvironmentVariable("GAME_LANGUAGE", "Korean");
		// The event ends ten days from now (10 * 86,400,000 ms).
		Server.EventEnds["20180215_NEWYEAR"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 10 * 86400000L;
		try
		{
			Play.ToField();
			Play.Do("tap " + EVENT + " Open_NewYearEvent", "wait 1", "tap " + tPop + " OnClick_Second", "tap " + tPop + " OnClick_BuyButton",
				"tap " + tPop + " OnClick_Buy", "wait 2");
			// The unpaid buy gives nothing: 0 gems and 0 / 3 bought.
			Assert.Equal(0, DEF.Cash);
			Assert.Equal("0 / 3", Play.Label(tPop + "/count"));
			Play.Do("tap " + tPop + " OnClick_Cancel_Buy");
			Billing.Store.Paid = true;
			Play.Do("tap " + tPop + " OnClick_Buy", "wait 2");
			Assert.Equal("1 / 3", Play.Label(tPop + "/count"));
			// The paid bundle gives 42,900 gems and 28,000 soul.
			Assert.Equal(42900, DEF.Cash);
			Assert.Equal(28000, DEF.Soul);

			Play.Do("tap " + tPop + " OpenBonusPOP", "wait 1", "tap " + tPop + "/pop_event_three_bonus OnClick_GetBonus", "wait 1");
			// The day's bonus pays 2000 gems (44,900 - 42,900). When the bonus pop is opened
			// again, its button is hidden.
			Assert.Equal(44900, DEF.Cash);
			Play.Do("tap " + tPop + "/pop_event_three_bonus OnClick_Close", "tap " + tPop + " OpenBonusPOP", "wait 1");
			Assert.False(Shown(tPop + "/pop_event_three_bonus/button"));
		}
		finally
		{
			Billing.Store.Paid = false;
			Environment.SetEnvironmentVariable("GAME_LANGUAGE", tLanguage);
			Server.EventEnds.Remove("20180215_NEWYEAR");
		}
	}

	[Fact]
	public void EventRingOfferGivesItsRingsOnlyWhenPaid()
	{
		string tRing = EVENT + "/pop_newuser_ring";
		Play.ToField();
		Play.Do("tap " + EVENT + " OpenEventRing", "tap " + tRing + " OnClick_Buy", "wait 2");
		// The unpaid buy leaves gPackageRing at 0 with the network popup open.
		Assert.Equal(0, DEF.gPackageRing);
		Assert.True(Shown(EVENT + "/network"));
		Billing.Store.Paid = true;
		try { Play.Do("tap " + EVENT + " OnClick_Close", "tap " + EVENT + " OpenEventRing", "tap " + tRing + " OnClick_Buy", "wait 2"); }
		finally { Billing.Store.Paid = false; }
		Assert.Equal(1, DEF.gPackageRing);
		// The paid buy sets gPackageRing to 1 and fills eight accessory slots, counted as those at
		// 0 or above.
		Assert.Equal(8, Array.FindAll(DEF.gAccesory, a => a >= 0).Length);
		Assert.False(Shown(tRing));
	}

	[Fact]
	public void FirstRunSharePromptPaysEmblemsAndRatePromptGemsThenAsksForTheRating()
	{
		// One rebirth, 25 kills (stage 6) and the sword at +20, so the share prompt shows within
		// four seconds.
		Play.ToField(() => { DEF.gResetCount = 1; DEF.gHeroMonsterKillCount = 25; DEF.SetHeroWeaponLock(DEF.WEAPON.SWORD, 20); DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 20); });
		string tShare = FIELD + "/pop_share", tRate = FIELD + "/pop_rate";
		Play.Do("wait 4");
		Assert.True(Shown(tShare + "/pop/text_1"));
		var tEmble = DEF.Emble;
		Play.Do("tap " + tShare + " OnClick_Page1_OK", "tap " + tShare + " OnClick_Page2_ShowGift", "tap " + tShare + " OnClick_Page_GetCash");
		// The share prompt's gift is 2000 emblems.
		Assert.Equal(tEmble + 2000, DEF.Emble);

		// At 55 kills the rate prompt shows; its gift is 1000 gems.
		DEF.gHeroMonsterKillCount = 55;
		Play.Do("wait 4");
		Assert.True(Shown(tRate + "/pop/text_1"));
		int tCash = DEF.Cash;
		Play.Do("tap " + tRate + " OnClick_Page1_NO", "tap " + tRate + " OnClick_Page1_ShowGift", "tap " + tRate + " OnClick_Page1_GetCash");
		Assert.Equal(tCash + 1000, DEF.Cash);
		// After 31 seconds the rate prompt's second page asks for the rating, and going there
		// closes it.
		Play.Do("wait 31");
		Assert.True(Shown(tRate + "/pop/text_2"));
		Play.Do("tap " + tRate + " OnClick_Page2_Go");
		Assert.False(Shown(tRate));
		tCash = DEF.Cash;

		// No code opens it: the scene's own button does.
		string tFirst = FIELD + "/pop_first_alert";
		Play.Do("tap " + tFirst + " Open", "tap " + tFirst + " OnClick_Touch", "tap " + tFirst + " OnClick_CloseFirst", "tap " + tFirst + " OnClick_CloseSecond");
		// The first alert pays 5 gems.
		Assert.Equal(tCash + 5, DEF.Cash);
	}

	[Fact]
	public void CouponPutsItsGiftInTheGiftBoxOncePerId()
	{
		string tCoupon = NewId("C"), tPop = SET + "/pop/pop_coupon";
		// A coupon kept on the server, worth 300 ruby.
		Server.Coupons[tCoupon] = new GameServer.Gift { Sort = "ruby", Count = 300, Text = "coupon" };
		Play.ToField(() => DEF.gRankingID = NewId("q"));
		// A wrong code shows pop_fail. The right one puts one gift in the box, and sending it
		// again shows pop_already.
		Play.Do("tap " + SET + " Open", "type " + tPop + "/Input WRONG" + tCoupon, "tap " + tPop + " OnClick_Send", "wait 1");
		Assert.True(Shown(tPop + "/pop_fail"));
		Play.Do("type " + tPop + "/Input " + tCoupon, "tap " + tPop + " OnClick_Send", "wait 1");
		Assert.True(Shown(tPop + "/pop_success"));
		Assert.Equal(1, pop_gift.gGiftCount);
		Play.Do("type " + tPop + "/Input " + tCoupon, "tap " + tPop + " OnClick_Send", "wait 1");
		Assert.True(Shown(tPop + "/pop_already"));

		Play.Do("tap " + SET + " Close", "tap " + GIFT + " Open", "wait 1");
		Row(BOX + "/Scroll View/Grid", 0).GetComponent<scroll_item_gift>().OnClick_Get();
		Play.Do("wait 1");
		// The coupon's gift is taken from the box as 300 ruby.
		Assert.Equal(300L, DEF.Ruby);
	}

	[Fact]
	public void CloudSaveThenCloudLoadOnAFreshPhoneBringsTheProgressBack()
	{
		string tId = NewId("m"), tCloud = SET + "/pop/pop_cloud";
		// From here Server is this test's own server; tShared is the one put back in the finally.
		GameServer.Server tShared = FreshServer();
		try
		{
			// 444 kills is stage 89 (444 / 5 + 1), saved to the cloud with 1234 gems.
			Play.ToField(() => { DEF.gRankingID = tId; DEF.gHeroMonsterKillCount = 444; DEF.Cash = 1234; });
			Play.Do("tap " + SET + " Open", "tap " + tCloud + " OpenCloudSave", "tap " + tCloud + " OnClick_Save", "wait 1");
			Assert.True(Shown(tCloud + "/pop/save_success"));

			// A new phone: the start offers the backup, the player declines and loads it later in the settings.
			Play.ToField();
			// The new phone is offered the backup at its start and declines it, so it starts at
			// stage 1.
			Play.Do("tap UI Root/Camera/Story OnClick_Load_Cancel", "wait 6", START, "wait 6");
			Assert.Equal(1, DEF.STAGE);
			Play.Do("tap " + SET + " Open", "tap " + tCloud + " OpenCloudLoad", "tap " + tCloud + " OnClick_Load", "wait 1");
			Assert.True(Shown(tCloud + "/pop/load_success"));
			// The loaded save takes effect after a restart: the id, stage 89 and 1234 gems come
			// back.
			Play.Restart();
			Play.Do("wait 12", START, "wait 2");
			Assert.Equal(tId, DEF.gRankingID);
			Assert.Equal(89, DEF.STAGE);
			Assert.Equal(1234, DEF.Cash);
		}
		finally
		{
			// Stops this test's server and points Play and GAME_SERVER back at the shared one.
			Server.Stop();
			Play.Server = tShared;
			Environment.SetEnvironmentVariable("GAME_SERVER", tShared.Url);
		}
	}

	// A server of this test's own, so the backup it keeps is not offered to the other tests' new phones.
	static GameServer.Server FreshServer()
	{
		// Read through the Server property, which starts a server if none has started yet, so
		// there is always one to go back to.
		GameServer.Server tShared = Server;
		Play.Server = GameServer.Server.Start();
		Environment.SetEnvironmentVariable("GAME_SERVER", Server.Url);
		return tShared;
	}
}

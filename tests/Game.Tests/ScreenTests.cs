/*
 * Opens three screens from the field and checks which of their parts are active: the quit dialog's
 * lock, the VIP event offer and the ranking top list. Shown reports activeInHierarchy, so a child
 * counts as hidden whenever any of its parents is inactive.
 */
using System;
using UnityEngine;
using Xunit;

// The screens that no area's tests reach: each from the start, through the code that opens it.
public class ScreenTests
{
	const string QUIT = "UI Root/Camera/pop_game_over";
	const string LOCK = QUIT + "/lock";

	static bool Shown(string nPath) { return GameObject.Find(nPath).activeInHierarchy; }

	[Fact]
	public void TheQuitDialogsLockHoldsUntilItsFourMarksAreTappedWithinFiveSeconds()
	{
		Play.ToField();
		Play.Do("back", "tap " + LOCK + " OnClick_Lock");
		Assert.True(Shown(LOCK + "/pop"));
		Assert.False(Shown(QUIT + "/pop"));
		// Only three marks are tapped and then the wait runs past five seconds, so the lock must
		// stay up with marks 1 and 3 still shown and no quit popup.
		Play.Do("back", "tap " + LOCK + " OnClick_X1", "tap " + LOCK + " OnClick_X2", "tap " + LOCK + " OnClick_X3", "wait 6");
		Assert.True(Shown(LOCK + "/pop/x_1") && Shown(LOCK + "/pop/x_3"));
		Assert.False(Shown(QUIT + "/pop"));
		// All four marks tapped within the window, here in the order 4, 3, 2, 1, close the lock
		// and reveal the quit popup.
		Play.Do("tap " + LOCK + " OnClick_X4", "tap " + LOCK + " OnClick_X3", "tap " + LOCK + " OnClick_X2", "tap " + LOCK + " OnClick_X1");
		Assert.False(Shown(LOCK + "/pop"));
		Assert.True(Shown(QUIT + "/pop"));
	}

	[Fact]
	public void TheVipEventOffersThePassesNotHeldAndTakesThePlayerToTheShop()
	{
		const string VIP = "UI Root/screen_game/pop_event/pop_vip_event";
		Play.ToField(() => DEF.gVIPSoul = 1);
		Play.Do("tap UI Root/screen_game/pop_event Open_EventShop");
		Assert.True(Shown(VIP + "/Grid/item_vip1/bt_up"));
		Assert.True(Shown(VIP + "/Grid/item_vip2/bt_up_end"));
		Assert.False(Shown(VIP + "/Grid/item_vip2/bt_up"));
		Play.Do("tap " + VIP + " OnClick_VIP_Cash");
		Assert.False(Shown("UI Root/screen_game/pop_event"));
		Assert.True(Shown("UI Root/screen_game/page_shop/pop_shop_free_vip"));
	}

	[Fact]
	public void TheRankingsTopListShowsThePlayerFirstInYellowAndTheEmptyPlacesGreyed()
	{
		const string RANK = "UI Root/screen_game/pop_ranking";
		// A random six-character suffix makes the ranking id unique to this run, so the top entry
		// found can only be this player.
		string tId = "top" + Guid.NewGuid().ToString("N").Substring(0, 6);
		Play.ToField(() => { DEF.gRankingID = tId; DEF.gHeroMonsterKillCount = 100000; DEF.gNewBestStage = 1; });
		Play.Do("tap " + RANK + " Open", "wait 2");
		Transform tGrid = GameObject.Find(RANK + "/pop/top_list/Scroll View/Grid").transform;
		// Child 1 is read as the first place and child 50 as an empty place. The player's name
		// must be yellow with rank 1, and the empty place must show a dash in grey.
		UILabel tFirst = tGrid.GetChild(1).Find("name").GetComponent<UILabel>();
		Assert.Equal(tId, tFirst.text);
		Assert.Equal(UG.COLOR(255f, 255f, 0f), tFirst.color);
		Assert.Equal("1", tGrid.GetChild(1).Find("rank").GetComponent<UILabel>().text);
		Assert.Equal("-", tGrid.GetChild(50).Find("name").GetComponent<UILabel>().text);
		Assert.Equal(UG.COLOR(150f, 150f, 150f), tGrid.GetChild(50).Find("name").GetComponent<UILabel>().color);
	}
}

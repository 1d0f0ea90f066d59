/*
 * Starts the game the way a phone would, from a new phone or from a save written by AtTitle, and
 * checks the splash, story, title popups and field that follow, along with what survives
 * Play.Restart. AtTitle gives each call its own temp data folder through GAME_DATA, then seeds
 * DEF, saves, restarts and waits out the load. Its second callback runs between the restart and
 * the wait, so it can change what the starting game sees. Tests that change environment variables
 * or the test server's codes set them back in finally blocks, because other tests read them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The start: splash, story, title, field; a restart comes back to the same progress.
public class StartTests
{
	const string CAM = "UI Root/Camera", INTRO = CAM + "/screen_intro", STORY = CAM + "/Story", NET = CAM + "/MyCheckTimeCheat/network";

	static bool Shown(string nPath) { return GameObject.Find(nPath).activeInHierarchy; }

	// A phone at the title, its player past the story (and the tutorial, unless nSetup says otherwise);
	// nAtStart runs as the game starts (the push that opened it, the server's answers).
	static void AtTitle(Action nSetup, Action nAtStart = null)
	{
		// A new folder name on each call keeps one call's saves apart from the next.
		Environment.SetEnvironmentVariable("GAME_DATA", Path.Combine(Path.GetTempPath(), "knight-test-" + Guid.NewGuid().ToString("N")));
		Player.Reset();
		DEF.Define();
		// gPlayCount 2 and Tutorial.END mark a returning player. nSetup runs after them, so it can
		// undo either one, as gPlayCount = 1 does to bring up the privacy popup.
		DEF.gPlayCount = 2;
		DEF.gTutorial = Tutorial.END;
		if (nSetup != null) nSetup();
		// SAVE comes before Restart so that the restarted game loads these values.
		DEF.SAVE();
		Play.Restart();
		if (nAtStart != null) nAtStart();
		Play.Do("wait 12");
	}

	// A new phone plays the story comic through, page by page, until the game loads.
	static void PlayStory()
	{
		Play.NewPhone();
		// One tap after the 6.1-second intro, then 26 more taps 1.2 seconds apart, then 5 seconds
		// for the game to load.
		Play.Do("wait 6.1", "tap " + STORY + " OnClick_Next");
		Assert.True(Shown(STORY + "/story/story_first/text1"));
		for (int i = 0; i < 26; i++) Play.Do("wait 1.2", "tap " + STORY + " OnClick_Next");
		Play.Do("wait 5");
	}

	[Fact]
	public void TheSplashChecksTheVersionAndTheGameWarnsWhenTheServerIsAway()
	{
		AtTitle(null);
		Assert.True(DEF_DEVICE.gNowUpdateCode == 172 && DEF.gServerTime > 0);
		Assert.Equal("ver 1.072 ( GOOGLE )", Play.Label(INTRO + "/intro/version"));
		Assert.False(Shown(NET));

		// A separate server is stopped 0.5 seconds into a start, so the splash shows pop_block. On
		// the next start, with that server gone, the network popup shows and SERVERSTOP is set.
		// GAME_SERVER is restored before Retry so the retry reaches the test server.
		GameServer.Server tServer = GameServer.Server.Start();
		Environment.SetEnvironmentVariable("GAME_SERVER", tServer.Url);
		try
		{
			Play.Restart();
			Play.Do("wait 0.5");
			tServer.Stop();
			Play.Do("wait 2");
			Assert.True(Shown(CAM + "/screen_grade/pop_block"));
			Play.Restart();
			Play.Do("wait 12");
			Assert.True(Shown(NET) && MyCheckTimeCheat.SERVERSTOP);
		}
		finally { Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server.Url); }
		Play.Do("tap " + CAM + "/MyCheckTimeCheat OnClick_Retry", "wait 1");
		Assert.False(Shown(NET) || MyCheckTimeCheat.SERVERSTOP);
	}

	[Fact]
	public void AFirstPlayShowsTheStoryThenTheTitle()
	{
		PlayStory();
		Assert.Equal(1, DEF.gTutorial);
		Assert.Equal("main", Application.loadedLevelName);
		Assert.Equal(2, DEF.gPlayCount);
	}

	[Fact]
	public void AFreshInstallTakesBackTheSaveOfItsGoogleAccount()
	{
		GameServer.Server tShared = SettingsTests.OwnServer();
		try
		{
			Play.ToField(() => { DEF.gRankingID = "mover"; DEF.Cash = 777; });
			string tCloud = "UI Root/screen_game/page_field/pop_setting/pop/pop_cloud";
			Play.Do("tap UI Root/screen_game/page_field/pop_setting Open", "tap " + tCloud + " OpenCloudSave", "tap " + tCloud + " OnClick_Save", "wait 1");

			PlayStory();
			Assert.True(Shown(STORY + "/pop_load"));
			// Port 9 on localhost makes the first load fail, so pop_load shows its error. The
			// second tap, back on the test server, restores Cash 777 and the ID.
			Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9/");
			Play.Do("tap " + STORY + " OnClick_Load_OK");
			Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server.Url);
			Assert.True(Shown(STORY + "/pop_load/error"));
			Play.Do("tap " + STORY + " OnClick_Load_OK", "wait 2");
			Assert.Equal("main", Application.loadedLevelName);
			Assert.Equal(777, DEF.Cash);
			Assert.Equal("mover", DEF.gRankingID);
		}
		finally { SettingsTests.OwnServer(tShared); }
	}

	[Fact]
	public void TheTitleLeadsAFirstRunIntoTheTutorialAndAReturningPlayerToTheVillage()
	{
		AtTitle(() => DEF.gTutorial = 1);
		Play.Do("tap " + INTRO + " OnClick_Start", "wait 3");
		Assert.Equal("story/tutorial/tutorial_shop_1", Play.Label(CAM + "/Tutorial/text"));
		Assert.False(Shown("UI Root/screen_game/page_village"));

		AtTitle(null);
		Play.Do("tap " + INTRO + " OnClick_Start", "wait 3");
		Assert.False(Shown(INTRO) || Shown(CAM + "/Tutorial"));
		Assert.True(Shown("UI Root/screen_game/page_village") && Shown("UI Root/screen_game/page_field") && Shown(CAM + "/RootUI"));
	}

	[Fact]
	public void TheTitleAsksForPrivacyConsentOnceAndTellsOfUpdates()
	{
		try
		{
			// NewestCode 180 makes the optional update popup show VER 1.080. Setting OldestCode
			// 175 later turns it into the forced update, VER 1.075.
			AtTitle(() => DEF.gPlayCount = 1, () => Play.Server.NewestCode = 180);
			Assert.True(Shown(INTRO + "/intro/privacy") && !Shown(INTRO + "/intro/touch"));
			Assert.True(Shown(CAM + "/pop_alert_update") && !Shown(CAM + "/pop_force_update"));
			Assert.Equal("VER 1.080", Play.Label(CAM + "/pop_alert_update/pop/update_version"));
			Play.Do("tap " + INTRO + " OnClick_Privacy_OK", "tap " + INTRO + " OnClick_CloseUpdatePOP", "wait 1");
			Assert.False(Shown(INTRO + "/intro/privacy") || Shown(CAM + "/pop_alert_update"));
			Assert.True(Shown(INTRO + "/intro/touch"));

			Play.Server.OldestCode = 175;
			Play.Do("quit");
			Play.Restart();
			Play.Do("wait 12");
			Assert.False(Shown(INTRO + "/intro/privacy") || Shown(CAM + "/pop_alert_update"));
			Assert.True(Shown(CAM + "/pop_force_update"));
			Assert.Equal("VER 1.075", Play.Label(CAM + "/pop_force_update/pop/update_version"));
		}
		finally { Play.Server.NewestCode = Play.Server.OldestCode = 0; }
	}

	[Fact]
	public void APushGiftIsClaimedOnceFromTheTitle()
	{
		try
		{
			// The gift comes from GAME_PUSH_GIFT at start, and claiming it adds 50 to the 10 gems.
			// A start without the variable shows no popup, and neither does one with a different
			// last field.
			AtTitle(() => DEF.Cash = 10, () => Environment.SetEnvironmentVariable("GAME_PUSH_GIFT", "cash:50:3:jaemi"));
			Assert.True(Shown(CAM + "/pop_push_gift"));
			Assert.Equal("50", Play.Label(CAM + "/pop_push_gift/pop_gift/cash"));
			Play.Do("tap " + INTRO + " OnClick_GetGift");
			Assert.False(Shown(CAM + "/pop_push_gift"));
			Assert.Equal(60, DEF.Cash);
			Environment.SetEnvironmentVariable("GAME_PUSH_GIFT", null);
			Play.Restart();
			Play.Do("wait 12");
			Assert.False(Shown(CAM + "/pop_push_gift"));
			Assert.True(DEF.Cash == 60 && DEF.gPushGiftCount == 1);
			Environment.SetEnvironmentVariable("GAME_PUSH_GIFT", "cash:50:3:other");
			Play.Restart();
			Play.Do("wait 12");
			Assert.False(Shown(CAM + "/pop_push_gift"));
		}
		finally { Environment.SetEnvironmentVariable("GAME_PUSH_GIFT", null); }
	}

	[Fact]
	public void QuitAndASecondStartComeBackToTheSameStageAndGold()
	{
		Play.ToField(() => DEF.SetVillageBuildingLevel(0, 1));
		Play.Do("wait 60");
		int tStage = DEF.STAGE;
		string tGold = DEF.Coin.ToString();
		// The quit command has to keep the stage and gold for the next start; the next test saves
		// through DEF.SAVE instead. Gold is compared as strings because Coin is a BigInteger.
		Play.Do("quit");
		Play.Restart();
		Play.Do("wait 12");
		Assert.Equal(tStage, DEF.STAGE);
		Assert.Equal(tGold, DEF.Coin.ToString());
	}
	[Fact]
	public void ReturningPlayerFightsOnTheFieldAndComesBackToTheSameStageAndGold()
	{
		Play.ToField(() => DEF.SetVillageBuildingLevel(0, 1));
		Assert.True(GameObject.Find("UI Root/screen_game/page_field").activeSelf);
		Play.Do("wait 120");
		int tStage = DEF.STAGE;
		string tGold = DEF.Coin.ToString();
		Assert.True(tStage > 1 && DEF.Coin > 0);
		Assert.Equal(tStage.ToString(), Play.Label("UI Root/screen_game/page_field/ui/stage_level/now"));
		DEF.SAVE();
		Play.Restart();
		Play.Do("wait 12");
		Assert.Equal(tStage, DEF.STAGE);
		Assert.Equal(tGold, DEF.Coin.ToString());
	}
}

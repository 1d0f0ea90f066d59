/*
 * Tests the settings popup and the flows it reaches: sound and links, cloud save and load, backup
 * and recovery by ranking id, the back-key quit dialog, rebirth and the tutorial chain. Tests
 * start from Play.ToField, script taps and waits with Play.Do, and check DEF values and which UI
 * paths are active. Several call Play.Restart and wait, which proves that a value outlives a
 * restart. OwnServer swaps the shared game server for a private one, Rebirth wraps the reset
 * dialog, and Printed captures console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Settings, cloud, recovery, quitting, rebirth and the tutorial.
public class SettingsTests
{
	const string SET = "UI Root/screen_game/page_field/pop_setting";
	const string CLOUD = SET + "/pop/pop_cloud";
	const string REC = SET + "/pop/pop_recovery";
	const string QUIT = "UI Root/Camera/pop_game_over";

	const string RESET = "UI Root/Camera/pop_reset";

	static bool Shown(string nPath) { return GameObject.Find(nPath).activeInHierarchy; }

	// A server of the test's own (given back: the shared one again).
	internal static GameServer.Server OwnServer(GameServer.Server nBack = null)
	{
		GameServer.Server tShared = Play.Server ?? GameServer.Server.Start();
		if (nBack == null) Play.Server = GameServer.Server.Start(); else { Play.Server.Stop(); Play.Server = nBack; }
		Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server.Url);
		return tShared;
	}

	// A rebirth at stage nStage (sword +10) from the upgrade page; gives the emblems it paid.
	static ScottGarland.BigInteger Rebirth(string nButton, int nStage)
	{
		// Sets the kill count to (nStage - 1) * 5 so the run sits at stage nStage; for 150 that is
		// 745.
		DEF.gHeroMonsterKillCount = (nStage - 1) * 5;
		DEF.SetHeroWeaponPlus(DEF.WEAPON.SWORD, 10);
		ScottGarland.BigInteger tBefore = DEF.Emble;
		Play.Do("tap UI Root/screen_game/page_field OnClick_GoUpgrade", "tap UI Root/screen_game/page_upgrade OnClick_OpenReset", "wait 0.5", "tap " + RESET + " " + nButton, "wait 0.5");
		// Only some variants show a confirm popup, so it is accepted only when shown and one
		// helper serves both kinds.
		if (Shown(RESET + "/pop/pop/confirm"))
			Play.Do("tap " + RESET + " OnClick_Confirm_Ok");
		// The result is the change in emblems, so a refused rebirth returns 0.
		return DEF.Emble - tBefore;
	}

	// What the game prints (links, phone calls) while the lines run.
	static string Printed(params string[] nLines)
	{
		// Console.Out is restored in finally, so a failing step cannot leave later output going
		// into this buffer.
		TextWriter tOld = Console.Out;
		StringWriter tOut = new StringWriter();
		Console.SetOut(tOut);
		try { Play.Do(nLines); } finally { Console.SetOut(tOld); }
		return tOut.ToString();
	}

	[Fact]
	public void SoundOffIsKeptAfterARestartAndTheLinksOpen()
	{
		Play.ToField();
		MySoundPlay tSound = GameObject.Find("UI Root/MySoundPlay").GetComponent<MySoundPlay>();
		Play.Do("tap " + SET + " Open", "tap " + SET + " OnClick_Sound");
		// Turning sound off stores 0, clears m_BGM and switches the icon sprite. The second half
		// of the test checks that all of this holds after a restart.
		Assert.Equal(0, DEF.gSound_ON);
		Assert.Equal("", tSound.m_BGM);
		Assert.Equal("setting_icon_6_1", GameObject.Find(SET + "/pop/sound/back/icon").GetComponent<UISprite>().spriteName);
		string tOut = Printed("tap " + SET + " OnClick_Privacy", "tap " + SET + " OnClick_Rate", "tap " + SET + " OnClick_Email");
		Assert.Contains("OpenURL http://ranking.example/tool/terms_gdpr.html", tOut);
		Assert.Contains("OpenURL market://details?id=com.velmebex.freecashknight", tOut);
		Assert.Contains("SendEmail", tOut);
		// One back press closes only the settings popup and does not open the quit dialog.
		Play.Do("back");
		Assert.False(Shown(SET));
		Assert.False(Shown(QUIT));

		Play.Restart();
		Play.Do("wait 12", "tap UI Root/Camera/screen_intro OnClick_Start", "wait 2");
		// The sound player is looked up again after the restart rather than reused. Turning sound
		// back on plays FIELD.
		tSound = GameObject.Find("UI Root/MySoundPlay").GetComponent<MySoundPlay>();
		Assert.Equal(0, DEF.gSound_ON);
		Assert.Equal("", tSound.m_BGM);
		Play.Do("tap " + SET + " Open", "tap " + SET + " OnClick_Sound");
		Assert.Equal("FIELD", tSound.m_BGM);
	}

	[Fact]
	public void CloudSaveAndLoadGoThroughTheSignedInAccount()
	{
		GameServer.Server tShared = OwnServer();	// every later phone of this Google account would be offered the save
		try
		{
			Play.ToField(() => { DEF.gRankingID = "cloudy"; DEF.Cash = 300; DEF.gHeroMonsterKillCount = 200; });
			// The save needs the ranking id set in setup. Between the save and the load, gems and
			// the kill count are changed, so the load alone must bring back 300 gems.
			Play.Do("tap " + SET + " Open", "tap " + CLOUD + " OpenCloudSave", "tap " + CLOUD + " OnClick_Save", "wait 1");
			Assert.True(Shown(CLOUD + "/pop/save_success"));
			Play.Do("tap " + CLOUD + " OnClick_Save_Cancel");
			DEF.UseCash(-300);
			DEF.gHeroMonsterKillCount = 0;
			Play.Do("tap " + CLOUD + " OpenCloudLoad");
			Assert.True(Shown(CLOUD + "/pop/load") && !Shown(CLOUD + "/pop/save"));
			Play.Do("tap " + CLOUD + " OnClick_Load", "wait 1");
			Assert.True(Shown(CLOUD + "/pop/load_success"));
			Assert.Equal(300, DEF.Cash);
			Play.Do("tap " + CLOUD + " OnClick_Restart");
			Play.Restart();
			Play.Do("wait 12");
			Assert.Equal(300, DEF.Cash);
			// Stage 41 comes from the loaded kill count of 200, since (200 / 5) + 1 = 41, and it
			// holds after the restart.
			Assert.Equal(41, DEF.STAGE);
		}
		finally { OwnServer(tShared); }
	}

	[Fact]
	public void CloudRefusesWithoutARankingIdOrUnderAnotherAccount()
	{
		Play.ToField();
		// With no ranking id, saving shows the need-id alert without the network popup, and
		// loading then finds no data.
		Play.Do("tap " + SET + " Open", "tap " + CLOUD + " OpenCloudSave", "tap " + CLOUD + " OnClick_Save", "wait 1");
		Assert.True(Shown(CLOUD + "/pop/pop_need_id"));
		Assert.False(Shown(CLOUD + "/pop/network_ing"));
		Play.Do("tap " + CLOUD + " OnClick_CloseAlertNeedID", "tap " + CLOUD + " OpenCloudLoad", "tap " + CLOUD + " OnClick_Load", "wait 1");
		Assert.True(Shown(CLOUD + "/pop/alert_no_data"));

		// A different sign-in id and mail make the save screen show the different-user alert,
		// which displays that mail.
		Play.ToField(() => { DEF.gGooglePlayGameID = "g-another-player"; DEF.gGooglePlayMail = "other@mail"; });
		Play.Do("tap " + SET + " Open", "tap " + CLOUD + " OpenCloudSave");
		Assert.True(Shown(CLOUD + "/pop/alert_diffrent_user"));
		Assert.Equal("other@mail", Play.Label(CLOUD + "/pop/alert_diffrent_user/login_id"));
	}

	[Fact]
	public void BackupNeedsARankingIdAndReachesTheServer()
	{
		Play.ToField();
		Play.Do("tap " + SET + " Open", "tap " + SET + " OnClick_SendData_ToSuperClay");
		Assert.True(Shown(SET + "/pop/pop_send_melneren_fail"));
		// RecoveryRequest("") answering FAIL shows that nothing reached the server without an id.
		// Once an id is set, the same button shows the sent popup and the server answers SUCCESS
		// for it.
		Assert.Equal("FAIL", MyCloud.RecoveryRequest(""));
		DEF.gRankingID = "backer";
		Play.Do("back", "tap " + SET + " OnClick_SendData_ToSuperClay");
		Assert.True(Shown(SET + "/pop/pop_send_melneren"));
		Assert.Equal("SUCCESS", MyCloud.RecoveryRequest("backer"));
	}

	[Fact]
	public void AnAccountIsRecoveredByItsIdOnAnotherPhone()
	{
		Play.ToField(() => { DEF.gRankingID = "saver"; DEF.Cash = 4321; });
		Play.Do("tap " + SET + " Open", "tap " + SET + " OnClick_SendData_ToSuperClay");

		Play.ToField();
		// On a second field setup, an unknown id fails. The saved id then succeeds and logs
		// recovery_ followed by the id.
		Play.Do("tap " + SET + " Open", "tap " + REC + " Open", "type " + REC + "/pop/recovery/Input nobody", "tap " + REC + " OnClick_Recovery", "wait 2");
		Assert.True(Shown(REC + "/pop/fail"));
		Play.Do("tap " + REC + " OnClick_Ok_FromFail", "type " + REC + "/pop/recovery/Input saver", "tap " + REC + " OnClick_Recovery", "wait 2");
		Assert.True(Shown(REC + "/pop/success"));
		Assert.Equal("recovery_saver", DEF.gLog);
		// Reopening recovery offers the loaded save. Its restart button requests a quit, and after
		// the restart the recovered gems and id are in place. Opening recovery once more shows the
		// reject popup.
		Play.Do("tap " + REC + " Close", "tap " + SET + " Close", "tap " + SET + " Open", "tap " + REC + " Open", "wait 1");
		Assert.True(Shown(REC + "/pop/load_success"));
		Play.Do("tap " + REC + " OnClick_Restart");
		Assert.True(Player.QuitRequested);
		Play.Restart();
		Play.Do("wait 12");
		Assert.Equal(4321, DEF.Cash);
		Assert.Equal("saver", DEF.gRankingID);
		Play.Do("tap UI Root/Camera/screen_intro OnClick_Start", "wait 6", "tap " + SET + " Open", "tap " + REC + " Open");
		Assert.True(Shown(REC + "/pop/reject"));
	}

	[Fact]
	public void TheBackKeyAsksBeforeQuittingAndBacksUpFirst()
	{
		Play.ToField();
		Play.Do("tap " + SET + " Open", "back");
		// The first back press closes settings without opening the quit dialog; the second opens
		// the dialog, and Cancel quits nothing.
		Assert.False(Shown(SET) || Shown(QUIT));
		Play.Do("back");
		Assert.True(Shown(QUIT));
		Play.Do("tap " + QUIT + " OnClick_Cancel");
		Assert.False(Shown(QUIT) || Player.QuitRequested);

		DEF.gRankingID = "quitter";
		// GAME_SERVER points at an address the test expects to fail, so quitting with a ranking id
		// shows retry and does not quit. The variable goes back to the shared server in finally.
		Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:9/");
		try { Play.Do("back", "tap " + QUIT + " OnClick_Off", "wait 1"); }
		finally { Environment.SetEnvironmentVariable("GAME_SERVER", Play.Server.Url); }
		Assert.True(Shown(QUIT + "/pop/retry"));
		Assert.False(Player.QuitRequested);

		Assert.Equal("FAIL", MyCloud.RecoveryRequest("quitter"));
		// With the server reachable again, quitting backs the data up first and only then requests
		// the quit.
		Play.Do("tap " + QUIT + " OnClick_Retry_Close", "tap " + QUIT + " OnClick_Off", "wait 1");
		Assert.True(Player.QuitRequested);
		Assert.Equal("SUCCESS", MyCloud.RecoveryRequest("quitter"));
	}

	[Fact]
	public void RebirthPastStage100PaysEmblemsByItsVariantAndStartsTheRunAgain()
	{
		Play.ToField(() => { DEF.gInfoShow = 3; DEF.gEventIndex = 20; DEF.Coin = 1000000; DEF.gJewel[0] = 5; DEF.SetVillageBuildingLevel(0, 3); DEF.Soul = 600; });
		// At stage 100 the plain rebirth pays nothing and shows text_3. At 150 it pays a base
		// amount, clears gold, jewels, buildings and the sword bonus, and the stage label returns
		// to 1.
		Assert.Equal(0, Rebirth("OnClick_Ok", 100));
		Assert.True(Shown(RESET + "/pop/pop/text_3"));
		ScottGarland.BigInteger tBase = Rebirth("OnClick_Ok", 150);
		Assert.True(tBase > 0);
		Assert.True(DEF.Coin == 0 && DEF.gJewel[0] == 0 && DEF.VillageBuildingLevel(0) == 0 && DEF.GetHeroWeaponPlus(DEF.WEAPON.SWORD) == 0);
		Assert.Equal(1, DEF.gResetCount);
		Play.Do("wait 1", "tap " + RESET + "/pop_reset_fade_out OnClick_Close", "wait 3");
		Assert.False(Shown(RESET));
		Assert.Equal("1", Play.Label("UI Root/screen_game/page_field/ui/stage_level/now"));

		// With 499 gems the paid variant is refused with an alert. With 3500 it costs 500 and pays
		// twice the base. The power variant then costs the remaining 3000 and pays ten times the
		// base. Relic 0 at 10 doubles the plain payout.
		DEF.Cash = 499;
		Assert.Equal(0, Rebirth("OnClick_Cash", 150));
		Assert.True(Shown("UI Root/Camera/pop"));
		DEF.Cash = 3500;
		Assert.Equal(tBase * 2, Rebirth("OnClick_Cash", 150));
		Assert.Equal(3000, DEF.Cash);
		Assert.Equal(tBase * 10, Rebirth("OnClick_Cash_Power", 150));
		Assert.Equal(0, DEF.Cash);
		DEF.gRelic[0] = 10;
		Assert.Equal(tBase * 2, Rebirth("OnClick_Ok", 150));
		DEF.gRelic[0] = 0;
		// The soul variant at stage 2100 takes Soul from 600 to 100 and brings Dimention to 220.
		// Five rebirths succeeded, at 150, paid, power, relic and soul, so gResetCount is 5.
		Rebirth("OnClick_Soul_Dimention", 2100);
		Assert.Equal(100, DEF.Soul);
		Assert.Equal(220, DEF.Dimention);
		Assert.Equal(5, DEF.gResetCount);
	}

	[Fact]
	public void TheTutorialStepsOpenWhereTheirMissionsLeadAndEndForGood()
	{
		const string FIELD = "UI Root/screen_game/page_field", TUT = "UI Root/Camera/Tutorial";
		Play.ToField(() => DEF.gTutorial = 1);
		Assert.Equal("story/tutorial/tutorial_shop_1", Play.Label(TUT + "/text"));
		// Six Next taps walk the shop tutorial text. Close then leaves the village page shown,
		// with Event at 1.
		Play.Do("tap " + TUT + " OnClick_Next", "tap " + TUT + " OnClick_Next", "tap " + TUT + " OnClick_Next", "tap " + TUT + " OnClick_Next", "tap " + TUT + " OnClick_Next", "tap " + TUT + " OnClick_Next", "wait 3", "tap " + TUT + " OnClick_Close");
		Assert.True(Shown("UI Root/screen_game/page_village") && !Shown(TUT));
		Assert.Equal(1, DEF.Event);
		// Both arrays are indexed by tutorial step from 2 to 8. tGroup names the expected text,
		// and tOpen the page tap that brings it up. An empty entry means the text appears without
		// a tap.
		string[] tGroup = { "", "", "hero", "pet", "stage50", "dungeon", "stage100", "reset", "last" };
		string[] tOpen = { "", "", "tap " + FIELD + " OnClick_GoHero", "tap " + FIELD + " OnClick_GoPet", "", "tap " + FIELD + " OnClick_GoGuard", "", "tap " + FIELD + " OnClick_GoUpgrade", "" };
		for (int tStep = 2; tStep <= 8; tStep++)
		{
			// Setting EventCount to the event's clear count lets the mission reward be taken at
			// once, which advances Event and the tutorial step.
			DEF.EventCount = DEF_EVENT.ClearCount(DEF.Event);
			Play.Do("tap " + FIELD + "/ui/field_event_mission OnClick_GetReward", "wait 1", tOpen[tStep], "wait 0.5");
			Assert.Equal(tStep, DEF.gTutorial);
			Assert.Equal("story/tutorial/tutorial_" + tGroup[tStep] + "_1", Play.Label(TUT + "/text"));
			// The step-8 text must survive a restart and show again after the intro.
			if (tStep == 8)
			{
				Play.Restart();
				Play.Do("wait 12", "tap UI Root/Camera/screen_intro OnClick_Start", "wait 6");
				Assert.Equal("story/tutorial/tutorial_last_1", Play.Label(TUT + "/text"));
			}
			Play.Do("tap " + TUT + " OnClick_Close");
			// Closing a step sets gTutorial to Tutorial.END until the next mission reward raises
			// it.
			Assert.Equal(Tutorial.END, DEF.gTutorial);
			Assert.Equal(tStep, DEF.Event);
		}
		// The manager's clear shows the ending text. After it closes, a restart brings up no
		// tutorial.
		Play.Do("tap UI Root/screen_game/pop_manager OnClick_Clear");
		Assert.Equal("story/tutorial/tutorial_ending_1", Play.Label(TUT + "/text"));
		Play.Do("tap " + TUT + " OnClick_Close");
		Play.Restart();
		Play.Do("wait 12", "tap UI Root/Camera/screen_intro OnClick_Start", "wait 6");
		Assert.True(Shown("UI Root/screen_game/page_village") && !Shown(TUT));
	}
}

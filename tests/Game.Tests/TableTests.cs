/*
 * Checks the helpers beside DEF: number shortening, timed skills, one-time mission rewards and
 * encrypted prefs, each on a field or a new phone that Play sets up.
 */
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// The rules beside DEF that the jobs rest on.
public class TableTests
{
	[Fact]
	public void ShowShortGivesThreeDigitsAndAUnit()
	{
		// ShowShort keeps three significant digits and adds a letter for each three digits. For
		// example, 1234 gives 1.23A, 123456789012 gives 123C, 1234567890123456 gives 1.23E, and
		// 999 stays as it is.
		Play.ToField(() => DEF.Coin = new ScottGarland.BigInteger("1234567890123456"));
		Assert.Equal("1.23E", Play.Label("UI Root/Camera/RootUI/coin"));
		Assert.Equal("999", DEF_String.ShowShort("999"));
		Assert.Equal("1.23A", DEF_String.ShowShort("1234"));
		Assert.Equal("10A", DEF_String.ShowShort("10000"));
		Assert.Equal("123C", DEF_String.ShowShort("123456789012"));
		Assert.Equal("-1.5A", DEF_String.ShowShort("-1500"));
	}

	[Fact]
	public void TimedSkillStartedForSecondsIsInUseThenEndsAndAStartWhileRunningAddsTime()
	{
		Play.ToField();
		// A second start while the skill is running extends it, so it is still in use after 1.2
		// seconds of real time and has ended after 2.2. The waits let the game update gATTUse.
		Datamanager.SkillStart(Datamanager.SKILL.ATT, 1);
		Assert.True(Datamanager.SkillUse(Datamanager.SKILL.ATT));
		Datamanager.SkillStart(Datamanager.SKILL.ATT, 1);
		Play.Do("wait 0.1");
		Assert.True(Datamanager.gATTUse);
		Thread.Sleep(1200);
		Assert.True(Datamanager.SkillUse(Datamanager.SKILL.ATT));
		Thread.Sleep(1000);
		Assert.False(Datamanager.SkillUse(Datamanager.SKILL.ATT));
		Play.Do("wait 0.1");
		Assert.False(Datamanager.gATTUse);
	}

	[Fact]
	public void MissionCompletedPaysItsRewardOnce()
	{
		Play.ToField();
		// Completing the mission twice still counts 1 / 1, and two claims pay the reward only
		// once, which still holds after a restart.
		DEF_MISSION.MissionComplete(0);
		DEF_MISSION.MissionComplete(0);
		Assert.Equal("1 / 1", DEF_MISSION.getStringMissionCount(0));
		int tSoul = DEF.Soul;
		string tItem = "UI Root/screen_game/page_field/pop_mission/pop/Scroll View/Grid/item(Clone)";
		Play.Do("tap UI Root/screen_game/page_field Tutorial_OpenMissionPOP", "tap " + tItem + " OnClick_GetReward", "tap " + tItem + " OnClick_GetReward");
		Assert.Equal(tSoul + DEF_MISSION.getMissionReward(0), DEF.Soul);
		Play.Restart();
		Play.Do("wait 12");
		Assert.False(DEF_MISSION.ReadyReward(0));
		Assert.Equal(tSoul + DEF_MISSION.getMissionReward(0), DEF.Soul);
	}

	[Fact]
	public void EncryptedPrefsGiveBackTheValueAndKeepNoPlainText()
	{
		Play.NewPhone();
		EncryptedPlayerPrefs.SetString("gTest", "gold=12345;cash=678");
		PlayerPrefs.Save();
		Assert.Equal("gold=12345;cash=678", EncryptedPlayerPrefs.GetString("gTest"));
		// Neither the raw PlayerPrefs value nor the saved playerprefs.json may hold the plain
		// text.
		Assert.DoesNotContain("gold=", PlayerPrefs.GetString("gTest"));
		Assert.DoesNotContain("gold=", File.ReadAllText(Path.Combine(Application.persistentDataPath, "playerprefs.json")));
	}
}

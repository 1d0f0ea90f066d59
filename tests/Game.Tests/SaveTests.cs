/*
 * Checks three save-state rules through the DEF statics. Refused spending must leave gold, gems,
 * building level and skill untouched. A SAVE followed by LOAD_DATA must give back the same
 * serialized string. A new phone must start at the opening values. Each test first places the game
 * on the field or on a new phone through Play, then drives it with scripted taps and waits.
 */
using ScottGarland;
using UnityEngine;
using Xunit;

// DEF's rules: the callers refuse spending more than is held; a save comes back whole; a first start begins at the start.
public class SaveTests
{
	[Fact]
	public void SpendingMoreGoldOrGemsThanHeldIsRefusedAndLeavesThemUnchanged()
	{
		Play.ToField(() => { DEF.Coin = 49; DEF.Cash = 9; });
		// The upgrade and the 30-second skill are tried with 49 gold and 9 gems, which the asserts
		// below expect to be too few for either.
		Play.Do("tap UI Root/screen_game/page_village/scroll/Grid/item(Clone) OnClick_UP", "tap UI Root/screen_game/pop_skill Open",
			"tap UI Root/screen_game/pop_skill OnClick_Use_30s");
		Assert.Equal("49", DEF.Coin.ToString());
		Assert.Equal(0, DEF.VillageBuildingLevel(0));
		Assert.Equal(9, DEF.Cash);
		Assert.False(Datamanager.SkillUse(Datamanager.SKILL.SPEED));
	}

	[Fact]
	public void ASaveThenAFreshLoadGivesBackEverySavedValue()
	{
		// The coin value is far beyond 64-bit range, so comparing its ToString after the load
		// shows that every digit survives the save.
		Play.ToField(() => { DEF.Coin = new BigInteger("123456789012345678901234567890"); DEF.Cash = 77; DEF.Emble = 5; DEF.Ruby = 6;
			DEF.gHeroMonsterKillCount = 321; DEF.gWeaponPlus[0] = 7; DEF.gHeroUpgrade[3] = 9; DEF.gSkillPassiveTime[2] = 8;
			DEF.gJewel[4] = 1000; DEF.SetVillageBuildingLevel(3, 12); DEF.PetGet(0, 21); DEF.gBankLevel = 4; DEF.gTreasure[1] = 3; });
		Play.Do("wait 3");
		DEF.SAVE();
		string tSaved = DEF.getSaveData();
		// Coin, a jewel and the first pet are changed after the save, so only the load can bring
		// them back.
		DEF.Coin = 0;
		DEF.gJewel[4] = 0;
		DEF.gPetList[0].Init(-1);
		DEF.LOAD_DATA();
		Assert.Equal(tSaved, DEF.getSaveData());
		Assert.Equal("123456789012345678901234567890", DEF.Coin.ToString());
		Assert.Equal(21, DEF.gPetList[0].Index);
	}

	[Fact]
	public void AFirstStartHasTheStartingValues()
	{
		Play.NewPhone();
		Play.Do("wait 12");
		Assert.True(DEF.Coin == 0 && DEF.Cash == 0 && DEF.STAGE == 1 && DEF.gBankLevel == 0 && DEF.gResetCount == 0);
		Assert.True(DEF.DungeonTicket == 5 && DEF.gPVPTicket == 5 && DEF.GetTreasureMax == 4 && DEF.gPetMaxCount == 2);
		Assert.Equal(-1, DEF.gPetList[0].Index);
	}
}

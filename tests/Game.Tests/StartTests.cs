using UnityEngine;
using Xunit;

// The start (JOBS §I): splash, story, title, field; a restart comes back to the same progress.
public class StartTests
{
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

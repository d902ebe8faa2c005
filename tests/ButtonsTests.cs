/*
 * Checks that buttons on the shop, character-select and game-over screens load the right level,
 * judged by the engine's most recent "level" line.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ButtonsTests : Play
{
	[Theory]
	[InlineData("Shop1", "ShopPlay", "testes")]
	[InlineData("SelectPlayer", "Back", "menu")]
	public void ShopButtonsOpenTheGameOrTheMenu(string scene, string button, string level)
	{
		Load(scene);
		Click(button);
		Assert.Equal("level " + level, Engine.Shown.Last(line => line.StartsWith("level")));
	}

	[Theory]
	[InlineData("MenuButton", "menu")]
	[InlineData("PlayButton", "adscene")]
	public void GameOverButtonsLeaveTheSlowedRound(string button, string level)
	{
		Load("testes");
		Engine.Frame();
		EndRound();
		// After the player is gone the round runs at half speed, and pressing either button must
		// also restore timeScale to 1.
		Assert.Equal(0.5f, Time.timeScale);
		Click(button);
		Assert.Equal("level " + level, Engine.Shown.Last());
		Assert.Equal(1, Time.timeScale);
	}
}

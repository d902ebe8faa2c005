/*
 * Plays the menu scene, which the constructor loads before each test, and checks tabs, sliding
 * panels, links and buttons through the levels, sounds, URLs and quit they produce.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	public MenuTests() { Load("menu"); }

	[Fact]
	public void MissionPlaysItsSoundAndOpensCharacterSelect()
	{
		Click("Mission");
		Assert.Equal(new[] { "level menu", "play Menu", "level SelectPlayer" }, Engine.Shown);
		Engine.Frame();
		// The nine portrait textures show the first character open and the others locked.
		string portraits = string.Join(" ", Enumerable.Range(1, 9).Select(n => Find<GUITexture>("Portrait" + n).texture.name));
		Assert.Equal("open1 locked2 locked3 locked4 locked5 locked6 locked7 locked8 locked9", portraits);
	}

	[Fact]
	public void TabsSlideTheirPanelInAndOutAndLinksOpenPages()
	{
		Transform panel = GameObject.Find("YouTubeLink").transform;
		// The same spot is clicked once with the panel shut and once with it open, and exactly one
		// URL line is expected.
		Engine.Click(60, 940);
		Click("YouTubeTab");
		Engine.Run(1);
		Assert.InRange(panel.position.x, -0.01f, 0);
		Engine.Click(60, 940);
		Click("YouTubeTab");
		Engine.Run(1);
		// Clicking the tab again slides the panel back near -0.15, while the Twitter link stays at
		// -0.155.
		Assert.InRange(panel.position.x, -0.155f, -0.145f);
		Assert.Equal(-0.155f, GameObject.Find("TwitterLink").transform.position.x);
		Assert.Equal(new[] { "level menu", "url https://www.youtube.com/user/SampleStudioVideos/videos" }, Engine.Shown);
	}

	[Fact]
	public void EmptyScreenDoesNothingAndCloseQuits()
	{
		Engine.Click(360, 1000);
		Assert.Equal(new[] { "level menu" }, Engine.Shown);
		Click("Close");
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void WeaponsSlidesItsBoxBetweenTheLimits()
	{
		Transform box = GameObject.Find("WeaponBox").transform;
		Click("Weapons");
		Engine.Run(0.1f);
		// The box slides from 1 toward 0.7 and back again, and each click plays the Menu2 sound.
		Assert.InRange(box.position.x, 0.7f, 0.99f);
		Engine.Run(1);
		Assert.Equal(0.7f, box.position.x);
		Click("Weapons");
		Engine.Run(1);
		Assert.Equal(1f, box.position.x);
		Assert.Equal(new[] { "level menu", "play Menu2", "play Menu2" }, Engine.Shown);
	}

	[Fact]
	public void PlusGrowsAndShrinksItsPanel()
	{
		Transform panel = GameObject.Find("PlusPanel").transform;
		Click("Plus");
		Engine.Run(1);
		Assert.Equal(1f, panel.localScale.x);
		Click("Plus");
		Engine.Run(1);
		Assert.Equal(0f, panel.localScale.y);
	}

	[Theory]
	[InlineData("Ninjas", "Shop1")]
	[InlineData("Play", "testes")]
	public void Menu2ButtonsOpenTheirLevel(string button, string level)
	{
		Click(button);
		// Only the first three lines are compared, so anything shown after the level switch is
		// ignored.
		Assert.Equal(new[] { "level menu", "play Menu2", "level " + level }, Engine.Shown.Take(3));
	}

	[Fact]
	public void Menu2ExitQuits()
	{
		Click("Exit");
		Assert.Equal(new[] { "level menu", "quit" }, Engine.Shown);
	}

	[Fact]
	public void SocialIconsOpenPagesOnTouchAndPauseStopsTime()
	{
		Engine.Touch(360, 1000);
		Engine.Frame();
		Rect store = Engine.PixelRect(Find<GUIElement>("StoreIcon"));
		// The touch lands one pixel inside the store icon's screen rectangle, after a first touch
		// on empty space that must open nothing.
		Engine.Touch(store.x + 1, store.y + 1);
		Engine.Frame();
		Assert.Equal(new[] { "level menu", "url https://play.google.com/store/apps/developer?id=SampleStudio" }, Engine.Shown);
		Engine.Pause(true);
		Assert.Equal(0, Time.timeScale);
		Engine.Pause(false);
		Assert.Equal(1, Time.timeScale);
	}
}

/*
 * Runs the character-select and shop scenes and checks which characters open, which choices are
 * saved, how coins are spent and how the 3D previews appear, swap and turn. Locks, coins and the
 * selection all live in PlayerPrefs, so each test presets them before loading.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectTests : Play
{
	[Fact]
	public void SelectPSavesOnlyOpenCharactersAndShowsPriceOfLockedOnes()
	{
		// In this test, saving 1 under PlayerLocked3 makes portrait 3 open.
		PlayerPrefs.SetInt("PlayerLocked3", 1);
		Load("SelectPlayer");
		SelectP select = Find<SelectP>("SelectP");
		Click("Portrait3");
		Assert.Equal("open3 locked2", select.Player[3].texture.name + " " + select.Player[2].texture.name);
		Assert.True(select.PlayerClass[3].active);
		Click("Portrait2");
		Assert.Equal(3, PlayerPrefs.GetInt("PlayerSelecionado"));
		// Clicking locked portrait 2 records it as the clicked one and shows its price, but leaves
		// 3 as the selected character.
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerSelecionadoClicado"));
		Assert.True(select.PlayerPrice[2].active && select.PlayerClass[2].active);
		Assert.False(select.PlayerPrice[3].active || select.PlayerClass[3].active);
	}

	[Fact]
	public void ShopBuysWithEnoughCoinsOnceAndThePortraitOpens()
	{
		PlayerPrefs.SetInt("Dinheiro", 500);
		Load("Shop1");
		Engine.Frame();
		Assert.Equal("locked3", Find<GUITexture>("Portrait3").texture.name);
		Engine.Click(620, 1105);
		Assert.Equal("open3", Find<GUITexture>("Portrait3").texture.name);
		Assert.Equal(new[] { "level Shop1", "log Planeta 3 Comprado", "play PlayerUnlock" }, Engine.Shown);
		Engine.Click(620, 1105);
		Click("ShopPrice4");
		// The first click at (620,1105) buys character 3. The repeat click and the click on
		// ShopPrice4 change nothing, so 200 of the 500 coins remain and character 4 stays locked.
		Assert.Equal(200, PlayerPrefs.GetInt("Dinheiro"));
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerLocked4"));
		Assert.Null(GameObject.Find("ShopPrice3"));
	}

	[Fact]
	public void SelectAppearPSwapsThePreviewAndIgnoresClicksInTheCooldown()
	{
		Load("SelectPlayer");
		Engine.Run(1.1f);
		Assert.Equal(1, Count("Preview1(Clone)"));
		Click("Portrait5");
		Assert.Equal(0, Count("Preview1(Clone)"));
		Click("Portrait6");
		Engine.Run(1);
		// The Portrait6 click comes during the swap cooldown and is ignored. Preview5 stands at
		// (0,-4,0) with two explosions, and Portrait9 works once the cooldown is over.
		Assert.Equal(new[] { 1, 0, 2 }, new[] { Count("Preview5(Clone)"), Count("Preview6(Clone)"), Count("Explosion(Clone)") });
		Assert.Equal(new Vector3(0, -4, 0), GameObject.Find("Preview5(Clone)").transform.position);
		Click("Portrait9");
		Engine.Run(1);
		Assert.Equal(1, Count("Preview9(Clone)"));
	}

	[Fact]
	public void SlectApperSavesThePickAndSwapsThePreview()
	{
		Load("Shop1");
		Click("Portrait0");
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerSelecionado"));
		Engine.Run(1);
		Assert.Equal(1, Count("Preview0(Clone)"));
		Click("Portrait4");
		Engine.Run(1);
		Assert.Equal(4, PlayerPrefs.GetInt("PlayerSelecionado"));
		Assert.Equal(new[] { 0, 1 }, new[] { Count("Preview0(Clone)"), Count("Preview4(Clone)") });
		Click("Portrait6");
		Engine.Run(1);
		Assert.Equal(6, PlayerPrefs.GetInt("PlayerSelecionado"));
		Assert.Equal(1, Count("Preview6(Clone)"));
	}

	[Fact]
	public void DraggingAPreviewTurnsItByTheDistanceAndItEasesBack()
	{
		Load("SelectPlayer");
		Engine.Run(1);
		Transform preview = GameObject.Find("Preview1(Clone)").transform;
		Engine.Press(340, 240);
		Engine.Frame();
		Assert.Equal(0, preview.rotation.y, 3);
		Engine.Move(370, 240);
		Engine.Frame();
		// A 30-pixel drag gives y = -0.2588, which is sin(-15°): a 30° turn about y, one degree
		// for each pixel. After release, the preview eases back to 0 within 2 s.
		Assert.Equal(-0.2588, preview.rotation.y, 3);
		Engine.Release();
		Engine.Run(2);
		Assert.Equal(0, preview.rotation.y, 3);
	}

	[Fact]
	public void MenuCharacterScrollsOnlyByDragsInsideItsArea()
	{
		Load("SelectPlayer");
		MenuCharacter list = Find<MenuCharacter>("MenuCharacter");
		Engine.Press(500, 300);
		Engine.Frame();
		Engine.Move(500, 250);
		Engine.Frame();
		Engine.Release();
		Engine.Press(300, 350);
		Engine.Frame();
		Engine.Move(300, 300);
		Engine.Frame();
		// Only the drag from (300,350) counts, because the one at x = 500 starts outside the
		// list's area. Its 50-pixel move sets scrollPosition.y to 50, so the nine boxes are drawn
		// 50 apart starting at -25.
		Assert.Equal(50, list.scrollPosition.y);
		Assert.Equal(Enumerable.Range(0, 9).Select(i => -25f + 50 * i), Engine.Drawn.Select(d => d.rect.y));
	}

	[Theory]
	[InlineData(0, "Trunks(Clone)")]
	[InlineData(2, "Zero(Clone)")]
	[InlineData(10, null)]
	public void SpawnPlayersPlacesTheSavedCharacter(int saved, string spawned)
	{
		PlayerPrefs.SetInt("PlayerSelecionado", saved);
		Load("testes");
		Engine.Frame();
		// 0 spawns Trunks and 2 spawns Zero, while 10 spawns no player, so the null-conditional
		// gives null.
		Assert.Equal(spawned, GameObject.FindWithTag("Player")?.name);
	}
}

/*
 * Plays the test level with values preset in PlayerPrefs and reads back what the HUD draws or
 * writes: the energy bar, the hearts, kill and best counts, the game-over screen and the fade.
 * Most tests change a saved value between frames, so each frame's redraw must pick up the new
 * value.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests : Play
{
	[Fact]
	public void EnergyBarFollowsTheSelectedCharacterAndFindsANewOne()
	{
		PlayerPrefs.SetInt("PlayerSelecionado", 2);
		Load("testes");
		Engine.Frame();
		Find<Zero>("Zero(Clone)").energia = 50;
		Engine.Frame();
		// With energia at 50 the bar is 360 pixels wide, half the 720-pixel screen, checked to one
		// decimal place.
		Assert.Equal(360, Engine.Drawn.Single(d => d.texture.name == "EnergyBar").rect.width, 1);
		Object.Destroy(GameObject.Find("Zero(Clone)"));
		Engine.Frame();
		Object.Instantiate(Find<SpawnPlayers>("SpawnPlayers").Player[2], new Vector3(0, 0, 0), new Quaternion(0, 0, 0, 1));
		Engine.Frame();
		// After the character is destroyed and a fresh one is instantiated, two frames are enough
		// for the bar to find it and draw it at the full 720 pixels.
		Engine.Frame();
		Assert.Equal(720, Engine.Drawn.Single().rect.width, 1);
	}

	[Fact]
	public void HeartsEmptyFromTheRightAndFillBack()
	{
		PlayerPrefs.SetInt("VIDA", 3);
		Load("testes");
		Engine.Run(0.2f);
		GUITexture[] hearts = Enumerable.Range(0, 3).Select(i => Find<GUITexture>("Heart(Clone)" + i)).ToArray();
		// The three hearts are laid out 0.05 apart, starting at x = 0.05.
		Assert.Equal(new[] { 0.05, 0.1, 0.15 }, hearts.Select(h => System.Math.Round(h.transform.position.x, 3)));
		// Saves a life count, runs one frame and returns each heart's texture name minus its first
		// five characters.
		string Shown(int vida)
		{
			PlayerPrefs.SetInt("VIDA", vida);
			Engine.Frame();
			return string.Join(" ", hearts.Select(h => h.texture.name.Substring(5)));
		}
		Assert.Equal("Full Full Full", Shown(3));
		Assert.Equal("Full Full Empty", Shown(2));
		Assert.Equal("Full Empty Empty", Shown(1));
		Assert.Equal("Full Full Full", Shown(3));
	}

	[Fact]
	public void GameOverShowsOnlyOnceThePlayerIsGone()
	{
		PlayerPrefs.SetInt("inimigosmortos", 5);
		PlayerPrefs.SetInt("GameOver", 1);
		Load("testes");
		Engine.Run(2);
		GameOver gameOver = Find<GameOver>("GameOver");
		// Loading the level resets the saved kill count and game-over flag to 0, and the game-over
		// object stays hidden while the player lives.
		Assert.Equal(new[] { 0, 0 }, new[] { PlayerPrefs.GetInt("inimigosmortos"), PlayerPrefs.GetInt("GameOver") });
		Assert.False(gameOver.gameoverObj.active);
		EndRound();
		Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
		Assert.True(gameOver.gameoverObj.active);
	}

	[Theory]
	[InlineData(4, true)]
	[InlineData(9, false)]
	public void KillsAreCountedAndABetterBestIsSaved(int best, bool record)
	{
		PlayerPrefs.SetInt("High", best);
		Load("testes");
		Engine.Frame();
		PlayerPrefs.SetInt("inimigosmortos", 7);
		Engine.Frame();
		Assert.Equal("7", Find<GUIText>("KillCount").text);
		EndRound();
		Assert.Equal("7 7 " + best, Find<GUIText>("ResultText").text + " " + Find<GUIText>("KillsText").text + " " + Find<GUIText>("BestText").text);
		Assert.Equal(record, Find<GameOverResult>("GameOverScreen").NewRecord.active);
		// 7 kills beat a best of 4, so the record marker shows and 7 is saved; a best of 9 stays
		// unchanged and the marker stays hidden.
		Assert.Equal(record ? 7 : best, PlayerPrefs.GetInt("High"));
	}

	[Fact]
	public void ScoreShowsTheBestAndSavesABetterOne()
	{
		PlayerPrefs.SetInt("High", 3);
		PlayerPrefs.SetInt("inimigosmortos", 5);
		Score score = new GameObject("Score").AddComponent<Score>();
		score.Highinimigosmortoscontador = new GameObject("Best").AddComponent<GUIText>();
		Engine.Frame();
		Assert.Equal("3", score.Highinimigosmortoscontador.text);
		// In the same frame the text still shows the old best, 3, while 5 is already saved as
		// High.
		Assert.Equal(5, PlayerPrefs.GetInt("High"));
	}

	[Fact]
	public void TheMenuShowsTheBestAfterARound()
	{
		PlayerPrefs.SetInt("High", 4);
		Load("testes");
		Engine.Frame();
		PlayerPrefs.SetInt("inimigosmortos", 7);
		EndRound();
		Click("MenuButton");
		Engine.Frame();
		Assert.Equal("7", Find<GUIText>("BestScore").text);
	}

	[Fact]
	public void FadeClearsTheScreenAndDarkensItAgainWhenAsked()
	{
		Load("testes");
		Fade fade = Find<Fade>("Fade");
		fade.FOut = true;
		fade.InicFadeOut = 2;
		Engine.Run(0.5f);
		// The fade-in is half done at 0.5 s, close to clear by 1.1 s, and close to dark again
		// after the fade-out starts at InicFadeOut, 2 s.
		Assert.Equal(0.5f, fade.guia.color.a, 1);
		Engine.Run(0.6f);
		Assert.InRange(fade.guia.color.a, -0.05f, 0.05f);
		Engine.Run(2);
		Assert.InRange(fade.guia.color.a, 0.95f, 1.05f);
	}
}

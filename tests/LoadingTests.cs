/*
 * Checks that the loading level clears ContGameOver and switches to the menu at the 2-second mark
 * and not before.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : Play
{
	[Fact]
	public void LoadsTheMenuAfterItsTime()
	{
		PlayerPrefs.SetInt("ContGameOver", 5);
		Load("loading");
		Engine.Run(1.9f);
		Assert.DoesNotContain("level menu", Engine.Shown);
		Assert.Equal(0, PlayerPrefs.GetInt("ContGameOver"));
		Engine.Run(0.1f);
		Assert.Contains("level menu", Engine.Shown);
	}
}

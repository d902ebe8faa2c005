using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
	public LoadingTests() { Engine.Reset(); }

	[Fact]
	public void LoadsTheMenuAfterItsTime()
	{
		PlayerPrefs.SetInt("ContGameOver", 5);
		new GameObject("Loading").AddComponent<Loading>().time = 2;
		Engine.Run(1.9f);
		Assert.DoesNotContain("level menu", Engine.Shown);
		Assert.Equal(0, PlayerPrefs.GetInt("ContGameOver"));
		Engine.Run(0.1f);
		Assert.Contains("level menu", Engine.Shown);
		Assert.Equal("menu", Application.loadedLevelName);
	}
}

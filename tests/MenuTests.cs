using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MissionPlaysItsSoundAndOpensCharacterSelect()
	{
		Load("menu");
		Click("Mission");
		Assert.Equal(new[] { "level menu", "play Menu", "level SelectPlayer" }, Engine.Shown);
		Engine.Frame();
		string portraits = string.Join(" ", Enumerable.Range(1, 9).Select(n => Find<GUITexture>("Portrait" + n).texture.name));
		Assert.Equal("open1 locked2 locked3 locked4 locked5 locked6 locked7 locked8 locked9", portraits);
	}
}

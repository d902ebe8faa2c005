using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine with the example's scenes registered, and plays them as a player would.
public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		Scenes.Register();
	}

	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		Engine.Frame();
	}

	protected static T Find<T>(string name) where T : Component
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	protected static int Count(string name)
	{
		return Engine.Objects.Count(g => g.name == name);
	}

	// The player is gone, and the game-over screen has had time to show.
	protected static void EndRound()
	{
		Object.Destroy(GameObject.FindWithTag("Player"));
		Engine.Run(1.5f);
	}

	protected static void Click(string name)
	{
		Rect r = Engine.PixelRect(Find<GUIElement>(name));
		Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
	}
}

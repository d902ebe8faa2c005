// The host: registers the scenes, loads "loading", then runs the typed commands, one a line, until quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
Application.LoadLevel("loading");
Engine.Frame();
string line;
while (!Engine.Quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	if (words[0] == "quit") break;
	float[] n = words.Skip(1).Select(w => float.TryParse(w, out float value) ? value : float.NaN).ToArray();
	switch (words[0] + "/" + n.Count(v => !float.IsNaN(v)) + "/" + n.Length)
	{
		case "click/2/2": Engine.Click(n[0], n[1]); break;
		case "press/2/2": Engine.Press(n[0], n[1]); Engine.Frame(); break;
		case "move/2/2": Engine.Move(n[0], n[1]); Engine.Frame(); break;
		case "release/0/0": Engine.Release(); Engine.Frame(); break;
		case "touch/2/2": Engine.Touch(n[0], n[1]); Engine.Frame(); break;
		case "wait/1/1": Engine.Run(n[0]); break;
		case "pause/0/0": Engine.Pause(true); break;
		case "resume/0/0": Engine.Pause(false); break;
		case "show/0/0": Show(); break;
		default: Console.WriteLine("unknown command: " + line); break;
	}
}

static void Show()
{
	foreach (GameObject g in Engine.Live().ToList())
	{
		string text = g.name + " at " + g.transform.position;
		if (g.GetComponent(typeof(GUIElement)) is GUIElement element)
		{
			text += " rect " + Pixels(Engine.PixelRect(element));
			if (element is GUIText label) text += " text " + label.text;
			if (element is GUITexture picture) text += (picture.texture ? " texture " + picture.texture.name : "") + " alpha " + Math.Round(picture.color.a, 3);
		}
		else
		{
			Vector3 forward = g.transform.forward;
			text += " yaw " + Math.Round(Math.Atan2(forward.x, forward.z) * 180 / Math.PI, 1);
		}
		Console.WriteLine(text);
	}
	foreach ((Rect rect, Texture texture) in Engine.Drawn)
		Console.WriteLine("drawn " + (texture ? texture.name : "") + " rect " + Pixels(rect));
}

static string Pixels(Rect r)
{
	return Math.Round(r.x, 2) + " " + Math.Round(r.y, 2) + " " + Math.Round(r.width, 2) + " " + Math.Round(r.height, 2);
}

// Stand-in for the engine, which is not here: input, time, screen, saved values, levels, physics queries and drawing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static bool down, up, held;

		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];

		/// <summary>
		/// Only button 0 ever reports a press in this stub, while Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		/// <summary>
		/// deltaTime is fixed at timeScale/60 here, so every frame lasts exactly a sixtieth of a
		/// scaled second; Unity measures each frame's real duration.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60f; } }
	}

	public static class Screen
	{
		public static int width { get; set; } = 720;
		public static int height { get; set; } = 1280;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Application
	{
		internal static string levelToLoad;

		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name) { levelToLoad = name; }
		/// <summary>
		/// Opening a URL is only recorded as a "url" line here, while Unity hands the address to
		/// the system to open.
		/// </summary>
		public static void OpenURL(string url) { Engine.Show("url " + url); }

		public static void Quit()
		{
			Engine.Quit = true;
			Engine.Show("quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Show("log " + message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Physics
	{
		internal static readonly bool[,] ignored = new bool[32, 32];

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			ignored[layer1, layer2] = ignored[layer2, layer1] = ignore;
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return ignored[layer1, layer2]; }

		// The nearest sphere collider that the ray passes through.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			Vector3 direction = ray.direction / ray.direction.magnitude;
			foreach (GameObject g in Engine.Live())
			{
				SphereCollider sphere = (SphereCollider)g.GetComponent(typeof(SphereCollider));
				if (sphere == null) continue;
				Vector3 toCentre = g.transform.position - ray.origin;
				float along = Vector3.Dot(toCentre, direction);
				float inside = sphere.radius * sphere.radius - (Vector3.Dot(toCentre, toCentre) - along * along);
				if (inside < 0 || along + Math.Sqrt(inside) < 0) continue;
				float distance = Math.Max(0, along - (float)Math.Sqrt(inside));
				if (distance < best)
				{
					best = distance;
					hit.transform = g.transform;
				}
			}
			return hit.transform != null;
		}
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();

		// Orthographic, looking along +z from z = -10, 100 pixels a unit.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = new Vector3((position.x - Screen.width / 2f) / 100, (position.y - Screen.height / 2f) / 100, -10);
			return new Ray(origin, new Vector3(0, 0, 1));
		}
	}

	public enum EventType { Layout, Repaint }

	public class Event
	{
		public static Event current { get; } = new Event();

		public EventType type { get; internal set; }
	}

	public static class GUI
	{
		static Vector2 scrollOffset;

		public static int depth { get; set; }

		/// <summary>
		/// This stub returns the scroll position unchanged and draws no scrollbars, while Unity
		/// returns it moved by scrollbar input.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
		{
			scrollOffset = new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() { scrollOffset = Vector2.zero; }

		public static void Box(Rect position, Texture image)
		{
			if (Event.current.type == EventType.Repaint)
				Engine.Drawn.Add((new Rect(position.x + scrollOffset.x, position.y + scrollOffset.y, position.width, position.height), image));
		}
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture, Material mat) { Engine.Drawn.Add((screenRect, texture)); }
	}
}

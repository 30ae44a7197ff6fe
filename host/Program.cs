using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The start of the game on this machine. It plays the engine's part: makes the first object with
/// GE_Main, runs frames at 60 per second of game time, turns the commands read from standard input
/// into the engine's Input, and after each command prints the open screen (its name, then its
/// visible texts and sprites from top to bottom) in place of drawing it.
///
/// Commands, one per line (positions are screen pixels from the bottom-left, as Input has them):
///   tap X Y               press and release at X,Y
///   drag X1 Y1 X2 Y2      press at X1,Y1, move to X2,Y2 over a quarter second, release
///   key NAME              press a key for one frame (a KeyCode name: Escape, T, Space...)
///   wheel D               turn the mouse wheel by D for one frame
///   wait SECONDS          let game time pass
///   quit                  end (as does the end of the input)
/// Lines starting with # are ignored.
/// </summary>
public static class Program
{
	/// <summary>
	/// Game time let pass after an input before the screen is printed, so what it opened has
	/// appeared.
	/// </summary>
	public const float settleSeconds = 0.5f;

	const int dragFrames = 15;
	const int maxStartFrames = 600;

	public static int Main(string[] args)
	{
		Launch();
		Console.WriteLine(Describe());

		string line;
		while (!Application.quitRequested && (line = Console.In.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line.Equals("quit", StringComparison.OrdinalIgnoreCase)) break;

			string error = Command(line);
			Console.WriteLine(error ?? Describe());
		}

		Application.Quit();
		return 0;
	}

	/// <summary>
	/// Makes the engine's first object with GE_Main and runs frames until the first screen is open.
	/// </summary>
	public static GE_Main Launch()
	{
		GameObject start = new GameObject("GE_Main");
		GE_Main main = start.AddComponent<GE_Main>();

		for (int i = 0; i < maxStartFrames && CurrentScreen() == null; i++) EngineLoop.Step(1);

		return main;
	}

	/// <summary>
	/// Carries out one command line; returns an error text, or null when it ran.
	/// </summary>
	public static string Command(string line)
	{
		string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return null;

		try
		{
			switch (p[0].ToLowerInvariant())
			{
				case "tap": Need(p, 3); Tap(Num(p[1]), Num(p[2])); return null;
				case "drag": Need(p, 5); Drag(Num(p[1]), Num(p[2]), Num(p[3]), Num(p[4])); return null;
				case "key": Need(p, 2); Key(p[1]); return null;
				case "wheel": Need(p, 2); Wheel(Num(p[1])); return null;
				case "wait": Need(p, 2); Wait(Num(p[1])); return null;
				default: return "unknown command: " + p[0] + " (tap X Y, drag X1 Y1 X2 Y2, key NAME, wheel D, wait SECONDS, quit)";
			}
		}
		catch (FormatException e)
		{
			return e.Message;
		}
	}

	static void Need(string[] p, int n)
	{
		if (p.Length < n) throw new FormatException("missing values for " + p[0]);
	}

	static float Num(string s)
	{
		float v;
		if (!float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) throw new FormatException("not a number: " + s);
		return v;
	}

	// ---- the player's inputs (tests call these too)

	/// <summary>
	/// Presses at x,y for one frame and releases there on the next, then lets settleSeconds pass.
	/// </summary>
	public static void Tap(float x, float y)
	{
		Vector3 pos = new Vector3(x, y, 0);
		Input.SetMouse(pos, true);
		EngineLoop.Step(1);
		Input.SetMouse(pos, false);
		EngineLoop.Step(1);
		EngineLoop.Run(settleSeconds);
	}

	/// <summary>
	/// Presses at x1,y1, moves in even steps to x2,y2 over a quarter second, releases there, then
	/// lets settleSeconds pass.
	/// </summary>
	public static void Drag(float x1, float y1, float x2, float y2)
	{
		Input.SetMouse(new Vector3(x1, y1, 0), true);
		EngineLoop.Step(1);
		for (int i = 1; i <= dragFrames; i++)
		{
			float t = (float)i / dragFrames;
			Input.SetMouse(new Vector3(x1 + (x2 - x1) * t, y1 + (y2 - y1) * t, 0), true);
			EngineLoop.Step(1);
		}
		Input.SetMouse(new Vector3(x2, y2, 0), false);
		EngineLoop.Step(1);
		EngineLoop.Run(settleSeconds);
	}

	/// <summary>
	/// Presses the key named (a KeyCode name, any case) for one frame, then lets settleSeconds pass.
	/// </summary>
	public static void Key(string name)
	{
		KeyCode key;
		if (!Enum.TryParse(name, true, out key)) throw new FormatException("unknown key: " + name);
		Input.PressKey(key);
		EngineLoop.Step(1);
		EngineLoop.Run(settleSeconds);
	}

	/// <summary>
	/// Turns the mouse wheel by d for one frame, then lets settleSeconds pass.
	/// </summary>
	public static void Wheel(float d)
	{
		Input.SetWheel(d);
		EngineLoop.Step(1);
		EngineLoop.Run(settleSeconds);
	}

	/// <summary>
	/// Lets that much game time pass.
	/// </summary>
	public static void Wait(float seconds)
	{
		if (seconds > 0) EngineLoop.Run(seconds);
	}

	// ---- the printed screen

	static MGUIScreenBase CurrentScreen()
	{
		return MGMenuSystem.instance == null ? null : MGMenuSystem.instance.getCurrentScreen();
	}

	/// <summary>
	/// The open screen's name, then one line per visible text and sprite from top to bottom (left
	/// to right on the same height), each with its screen position in pixels from the bottom-left.
	/// </summary>
	public static string Describe()
	{
		MGUIScreenBase screen = CurrentScreen();
		StringBuilder sb = new StringBuilder();
		sb.Append("== ").Append(screen == null ? "(no screen)" : screen.GetType().Name).Append('\n');
		if (screen == null) return sb.ToString();

		foreach (Item item in Items(screen).OrderByDescending(i => Math.Round(i.y)).ThenBy(i => i.x))
		{
			sb.Append(item.kind == "text" ? "  text   " : "  sprite ");
			sb.Append(item.label);
			sb.Append(string.Format(CultureInfo.InvariantCulture, "  @ {0:0},{1:0}", item.x, item.y));
			sb.Append('\n');
		}
		return sb.ToString();
	}

	struct Item { public string kind, label; public float x, y; }

	/// <summary>
	/// The screen's texts and sprites that would be drawn: active, shown, not fully transparent,
	/// not empty, and with their position on the screen.
	/// </summary>
	static IEnumerable<Item> Items(MGUIScreenBase screen)
	{
		Camera cam = screen.screenCamera;

		foreach (MGBaseObject obj in screen.GetComponentsInChildren<MGBaseObject>())
		{
			if (obj == screen || !obj.visible) continue;

			Item item = new Item();
			MGTextField tf = obj as MGTextField;
			if (tf != null)
			{
				string text = tf.uText != null ? tf.uText.text : tf.currentString;
				if (string.IsNullOrEmpty(text) || (tf.uText != null && tf.uText.color.a <= 0)) continue;
				item.kind = "text";
				item.label = "\"" + text.Replace("\n", " / ") + "\"";
			}
			else
			{
				if (obj.spriteData == null || MaxAlpha(obj) <= 0) continue;
				item.kind = "sprite";
				item.label = obj.spriteData.spriteName;
			}

			Vector3 p = cam != null ? cam.WorldToScreenPoint(obj.transform.position) : obj.transform.position;
			if (p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height) continue;
			item.x = p.x;
			item.y = p.y;
			yield return item;
		}
	}

	static float MaxAlpha(MGBaseObject obj)
	{
		MeshFilter mf = obj.GetComponent<MeshFilter>();
		if (mf == null || mf.sharedMesh == null) return 1;
		Color[] colors = mf.sharedMesh.colors;
		if (colors == null || colors.Length == 0) return 1;
		return colors.Max(c => c.a);
	}
}

/*
 * Reads commands from standard input, one a line, and turns each into calls on Driver or straight
 * onto scene objects, printing a usage line for a bad one. Main loads the first scene and runs one
 * frame before reading, so the controls that frame drew can be printed. After each good command
 * they are printed again from the latest frame.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The program's start. It plays Unity's part: it registers the build's scenes, loads scene 0 and
/// runs frames at typed commands, one a line, until "quit", the end of the input, or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Driver.Load(Scenes.Names[0]);
		Driver.Frames();
		PrintControls();
		string line;
		// Ends on quit, at the end of input, or once a frame sets Driver.Quitted.
		while (!Driver.Quitted && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			string wrong = Run(words);
			if (wrong != null) Console.WriteLine(wrong + ": " + line);
			else PrintControls();
		}
		// Reached on every way out of the loop, so values set during play are written even when
		// the input just ends.
		PlayerPrefs.Save();
	}

	static void PrintControls()
	{
		foreach (string control in Driver.Controls) Console.WriteLine(control);
	}

	static bool Number(string text, out float value)
	{
		// Invariant culture keeps the decimal point a dot whatever the machine's locale is.
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// Runs one command; returns what is wrong with it, or null.
	static string Run(string[] w)
	{
		// n starts at 1, so frames and key without a count run one frame; counts are truncated, so
		// frames 2.7 runs 2.
		float x = 0f, y = 0f, n = 1f;
		switch (w[0])
		{
			case "frames":
				if (w.Length > 2 || (w.Length == 2 && !Number(w[1], out n))) return "usage: frames N";
				Driver.Frames((int)n);
				return null;
			case "click":
			case "point":
				if (w.Length != 3 || !Number(w[1], out x) || !Number(w[2], out y)) return "usage: " + w[0] + " X Y";
				if (w[0] == "click") Driver.Click(x, y);
				else Driver.Point(x, y);
				return null;
			case "hold":
				if (w.Length != 4 || !Number(w[1], out x) || !Number(w[2], out y) || !Number(w[3], out n)) return "usage: hold X Y N";
				Driver.Hold(x, y, (int)n);
				return null;
			case "key":
				if (w.Length < 2 || w.Length > 3 || !new[] { "W", "A", "S", "D", "R", "C", "Fire1" }.Contains(w[1]) || (w.Length == 3 && !Number(w[2], out n)))
					return "usage: key W|A|S|D|R|C|Fire1 N";
				Driver.Key(w[1], (int)n);
				return null;
			case "mouse":
				return Mouse(w);
			case "place":
				return Place(w);
			case "show":
				Show();
				return null;
			default:
				return "unknown command";
		}
	}

	static string Mouse(string[] w)
	{
		string[] events = { "enter", "exit", "down", "up" };
		// The event is the last word and the name is every word between, so names may hold spaces:
		// mouse Main Camera down finds Main Camera.
		if (w.Length < 3 || !events.Contains(w[w.Length - 1])) return "usage: mouse OBJECT enter|exit|down|up";
		GameObject target = GameObject.Find(string.Join(" ", w, 1, w.Length - 2));
		if (target == null) return "no active object of that name";
		switch (w[w.Length - 1])
		{
			case "enter": target.SendMessage("OnMouseEnter"); break;
			case "exit": target.SendMessage("OnMouseExit"); break;
			case "down": target.SendMessage("OnMouseDown"); break;
			default: target.SendMessage("OnMouseUp"); target.SendMessage("OnMouseUpAsButton"); break;
		}
		Driver.Frames();
		return null;
	}

	static string Place(string[] w)
	{
		// Trailing numbers are counted from the end and at most three are kept, the rest joining
		// the name: place Car 1 2 3 4 counts 5, keeps 3, finds Car 1 and sets x 2, y 3, angle 4.
		int numbers = Enumerable.Reverse(w).TakeWhile(word => Number(word, out _)).Count();
		if (numbers > 3) numbers = 3;
		if (numbers < 2 || w.Length - numbers < 2) return "usage: place OBJECT X Y [A]";
		GameObject target = GameObject.Find(string.Join(" ", w, 1, w.Length - 1 - numbers));
		if (target == null) return "no active object of that name";
		int at = w.Length - numbers;
		Number(w[at], out float x);
		Number(w[at + 1], out float y);
		// z is kept; a given angle replaces the whole rotation with one about z.
		target.transform.position = new Vector3(x, y, target.transform.position.z);
		if (numbers == 3 && Number(w[at + 2], out float angle)) target.transform.eulerAngles = new Vector3(0f, 0f, angle);
		Driver.Frames();
		return null;
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevelName + ", timeScale " + Text(Time.timeScale) + ", volume " + Text(AudioListener.volume)
			+ ", quality " + QualitySettings.GetQualityLevel());
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>())
		{
			Vector3 at = go.transform.position;
			string parts = "";
			foreach (Component c in go.GetComponents(typeof(Component)))
			{
				// SpriteRenderer is tested before Renderer because it is one; components matching
				// no branch are left off the line.
				if (c is SpriteRenderer s)
					parts += "; SpriteRenderer " + (s.enabled ? "on" : "off") + " sprite " + (s.sprite == null ? "none" : s.sprite.name)
						+ " colour " + Text(s.color.r) + "," + Text(s.color.g) + "," + Text(s.color.b);
				else if (c is UnityEngine.Camera camera) parts += "; Camera size " + Text(camera.orthographicSize);
				else if (c is Renderer r) parts += "; " + c.GetType().Name + (r.enabled ? " on" : " off");
				else if (c is MonoBehaviour b) parts += "; " + c.GetType().Name + (b.enabled ? " on" : " off");
			}
			Console.WriteLine("  " + go.name + " at " + Text(at.x) + "," + Text(at.y) + " angle " + Text(go.transform.eulerAngles.z) + parts);
		}
		foreach (string pref in Driver.Prefs()) Console.WriteLine("  " + pref);
	}

	static string Text(float value)
	{
		// Rounds to two places and writes a dot: 1.23456 gives 1.23.
		return Math.Round(value, 2).ToString(CultureInfo.InvariantCulture);
	}
}

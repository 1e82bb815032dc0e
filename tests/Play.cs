using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes through the engine stand-in's driver, as a player would.</summary>
static class Play
{
	/// <summary>Loads a scene from a blank save (plus the given saved values) and runs its first frame.</summary>
	public static void Scene(string name, params (string key, int value)[] saved)
	{
		PlayerPrefs.DeleteAll();
		foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Driver.Lines.Clear();
		Scenes.Register();
		Driver.Load(name);
		Driver.Frames();
	}

	/// <summary>Loads a race and runs a second frame, so that the chosen car is out and started.</summary>
	public static GameObject Race(string name, params (string key, int value)[] saved)
	{
		Scene(name, saved);
		Driver.Frames();
		return GameObject.FindGameObjectWithTag("Car");
	}

	public static bool Drawn(string text) { return Driver.Controls.Any(c => c.Contains("\"" + text + "\"")); }

	public static bool Printed(string line) { return Driver.Lines.Contains(line); }

	public static GameObject Find(string name) { return GameObject.Find(name); }
}

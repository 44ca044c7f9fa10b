// Plays the example's scene 0 as the player does (typed lines, frames), then looks at what the scene holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	static StringWriter output;

	// A new start with only these prefs saved, then the menu's first frames.
	public static void Start (params (string, int)[] prefs) {
		PlayerPrefs.DeleteAll();
		foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
		Time.timeScale = 1;
		Console.SetOut(output = new StringWriter());
		Program.Start();
		Do("wait 0.2");
	}

	public static void Do (params string[] lines) {
		foreach (string line in lines) Program.Do(line);
	}

	// What was printed since the last call.
	public static string Output () {
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	public static GameManager GM { get { return GameObject.Find("GameManager").GetComponent<GameManager>(); } }
	public static bool Shown (string path) { return GameObject.Find(path) != null; }
	public static string Text (string path) { return GameObject.Find(path).GetComponent<Text>().text; }
	public static string Sprite (string path) { return GameObject.Find(path).GetComponent<Image>().sprite.name; }

	// Picks the terrain and the level button, then waits out the camera's zoom to the arrow.
	public static void Level (int terrain, string button) {
		Do("click Menu/Terrains/Terrain" + terrain, "click Menu/Levels/" + button, "wait 1.2");
	}

	// Release, the 3 s flight, the 1 s return to normal time and the next draw.
	public static void Shoot (string drag = null) {
		if (drag != null) Do("drag " + drag);
		Do("release", "wait 5.2");
	}

	// Level 1 of terrain 1: two bull's-eyes and a 60, all three goals reached.
	public static void WinLevel1 () {
		Level(1, "Arcade1/1");
		Shoot();
		Shoot();
		Shoot("0.3 0");
	}

	// Saved progress: every arcade level open, then 3 stars a level, arcade first, until stars are given out.
	public static (string, int)[] Progress (int stars) {
		List<(string, int)> prefs = new List<(string, int)>();
		foreach (int n in Enumerable.Range(2, 19).Concat(Enumerable.Range(101, 9))) {
			for (int t = 1; t <= 4; t++) {
				string key = "GameMode" + t + "Level" + n;
				prefs.Add((key + "LockStatus", n < 100 ? 1 : 0));
				if (stars > 0) prefs.Add((key + "Stars", Math.Min(3, stars)));
				stars -= 3;
			}
		}
		return prefs.ToArray();
	}
}

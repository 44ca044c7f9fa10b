// The start: builds scene 0, then runs frames of 1/50 s real time and reads typed lines as the player's input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	const float Frame = 0.02f;

	public static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Do(line);
	}

	public static void Start () {
		EngineHost.RegisterScene(Scene0.Build);
		SceneManager.LoadScene(0);
	}

	// One typed line; each takes one frame at least.
	public static void Do (string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.Length == 0 ? "" : word[0]) {
		case "click":
			EngineHost.SetInput(null, false, Tap(word[1]));
			break;
		case "drag":
			EngineHost.SetInput(new Vector2(Number(word[1]), Number(word[2])), false, null);
			break;
		case "release":
			EngineHost.SetInput(null, true, null);
			break;
		case "wait":
			for (int i = (int)MathF.Round(Number(word[1]) / Frame); i > 1; i--) EngineHost.RunFrame(Frame);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("commands: click PATH, drag DX DY, release, wait SECONDS, show");
			return;
		}
		EngineHost.RunFrame(Frame);
	}

	static float Number (string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	// A finger lands on what is drawn on top: an active child holding a Button (a lock screen) takes the tap.
	static Button Tap (string path) {
		GameObject go = GameObject.Find(path);
		Button button = go == null ? null : go.GetComponent<Button>();
		if (button == null) Console.WriteLine("no active button at " + path);
		for (int i = 0; go != null && i < go.transform.childCount; i++) {
			GameObject child = go.transform.GetChild(i).gameObject;
			if (child.activeSelf && child.GetComponent<Button>() != null) button = child.GetComponent<Button>();
		}
		return button;
	}

	static void Show () {
		foreach (Component c in UnityEngine.Object.FindObjectsOfType<Component>()) {
			if (c is Text text) Console.WriteLine(Path(c.transform) + ": " + text.text);
			if (c is Image image) Console.WriteLine(Path(c.transform) + ": [" + (image.sprite == null ? "" : image.sprite.name) + "]");
			if (c is Scrollbar bar) Console.WriteLine(Path(c.transform) + ": scrolled to " + bar.value.ToString("0.0", CultureInfo.InvariantCulture));
		}
		Console.WriteLine("PlayerPrefs other than 0: " + string.Join(", ", EngineHost.SavedPrefs().Where(p => p.Value != 0).Select(p => p.Key + "=" + p.Value)));
	}

	static string Path (Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }
}

// Stand-in for the Unity engine: time, input, saved prefs, animator, audio, sprites and the editor attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum TouchPhase { Moved = 1 }

	public enum KeyCode { Mouse0 = 323 }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input {
		internal static Vector2? drag;
		internal static bool released;

		public static int touchCount { get { return drag.HasValue ? 1 : 0; } }
		/// <summary>
		/// Ignores index and always reports Moved, unlike Unity, which returns the touch at that
		/// index with its real phase.
		/// </summary>
		public static Touch GetTouch (int index) { return new Touch { phase = TouchPhase.Moved, deltaPosition = drag.Value }; }
		public static bool GetKeyUp (KeyCode key) { return key == KeyCode.Mouse0 && released; }
	}

	// Kept in memory for as long as the program runs.
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

		public static int GetInt (string key) { return GetInt(key, 0); }
		public static int GetInt (string key, int defaultValue) { int v; return prefs.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static bool HasKey (string key) { return prefs.ContainsKey(key); }
		public static void Save () { }
		public static void DeleteAll () { prefs.Clear(); }
	}

	// Plays no clips: a state's animation events, which the scene gives, are sent as messages to its object.
	public class Animator : Behaviour {
		public string defaultState;
		public Dictionary<string, string[]> events = new Dictionary<string, string[]>();

		public void Play (string stateName) {
			string[] names;
			if (events.TryGetValue(stateName, out names)) foreach (string n in names) gameObject.SendMessage(n);
		}

		void OnEnable () {
			if (defaultState != null) Play(defaultState);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public bool mute;
		public float pitch = 1;

		public void PlayOneShot (AudioClip clip) {
			if (!mute) Console.WriteLine("PlayOneShot " + clip.name);
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public static class Application {
		/// <summary>
		/// Prints the address, where Unity would open it.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) { }
	}

	public class HideInInspector : Attribute { }

	public class RangeAttribute : Attribute {
		/// <summary>
		/// Keeps neither bound, unlike Unity's RangeAttribute, which holds them in its min and max
		/// fields.
		/// </summary>
		public RangeAttribute (float min, float max) { }
	}
}

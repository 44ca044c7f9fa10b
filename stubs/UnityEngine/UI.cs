// Stand-in for the Unity engine: the UI components the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
		public Color color;
	}

	public class Image : Component {
		public Sprite sprite;
	}

	public class Button : Component {
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		// The calls of the button's On Click list; the engine makes them only while it is interactable.
		public class ButtonClickedEvent {
			readonly List<Action> calls = new List<Action>();

			public void AddListener (Action call) { calls.Add(call); }

			public void Invoke () {
				foreach (Action call in calls) {
					try {
						call();
					} catch (Exception e) {
						Console.WriteLine(e);
					}
				}
			}
		}
	}

	public class Scrollbar : Component {
		float position;
		public float value { get { return position; } set { position = Mathf.Clamp(value, 0, 1); } }
	}
}

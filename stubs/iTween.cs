// Replaces the iTween plugin: MoveTo, RotateBy and ValueTo as components that tween their object frame by frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeInQuint }

	string kind;
	Hashtable args;
	float duration;
	float elapsed;
	Vector3 startPosition;
	Vector3 endPosition;
	Quaternion startRotation;
	float from;
	float to;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	// position is in world space; orienttopath turns the object along its path.
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = Launch(target, "move", args);
		tween.startPosition = target.transform.position;
		tween.endPosition = (Vector3)args["position"];
	}

	// z is whole turns about the local z axis.
	public static void RotateBy (GameObject target, Hashtable args) {
		iTween tween = Launch(target, "rotate", args);
		tween.startRotation = target.transform.localRotation;
		tween.to = Convert.ToSingle(args["z"]) * 360f;
	}

	// Sends onupdate with the value each frame.
	public static void ValueTo (GameObject target, Hashtable args) {
		iTween tween = Launch(target, "value", args);
		tween.from = Convert.ToSingle(args["from"]);
		tween.to = Convert.ToSingle(args["to"]);
	}

	// A new tween of the same kind replaces the one running on the object.
	static iTween Launch (GameObject target, string kind, Hashtable args) {
		foreach (iTween running in target.GetComponents<iTween>()) {
			if (running.kind == kind) Destroy(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		return tween;
	}

	void Update () {
		elapsed += true.Equals(args["ignoretimescale"]) ? Time.unscaledDeltaTime : Time.deltaTime;
		float t = Mathf.Clamp(elapsed / duration, 0f, 1f);
		float eased = EaseType.easeInQuint.Equals(args["easetype"]) ? t * t * t * t * t : t;
		if (kind == "move") {
			transform.position = t < 1f ? startPosition + (endPosition - startPosition) * eased : endPosition;
			if (true.Equals(args["orienttopath"])) transform.LookAt(transform.position + (endPosition - startPosition));
		} else if (kind == "rotate") {
			transform.localRotation = startRotation * Quaternion.Euler(0f, 0f, to * eased);
		} else {
			gameObject.SendMessage((string)args["onupdate"], t < 1f ? from + (to - from) * eased : to);
		}
		if (t < 1f) return;
		Destroy(this);
		GameObject target = args["oncompletetarget"] == null ? gameObject : (GameObject)args["oncompletetarget"];
		if (args["oncomplete"] != null) target.SendMessage((string)args["oncomplete"]);
	}
}

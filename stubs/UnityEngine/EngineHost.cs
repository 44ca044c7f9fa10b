// Stand-in for the Unity engine: the player loop, which the host (example/) drives frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine {
	public static class EngineHost {
		internal class Pending { public Object target; public string method; public float due; }

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Pending> pending = new List<Pending>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Func<GameObject[]> scene0;
		static Button clicked;
		static bool inFrame, loadPending;

		public static void RegisterScene (Func<GameObject[]> build) { scene0 = build; }

		// Input for the next frame only: a touch moving by drag, the mouse button coming up, a tap on a button.
		public static void SetInput (Vector2? drag, bool release, Button click) {
			Input.drag = drag;
			Input.released = release;
			clicked = click;
		}

		public static IEnumerable<KeyValuePair<string, int>> SavedPrefs () { return PlayerPrefs.prefs.OrderBy(p => p.Key); }

		public static void RunFrame (float realSeconds) {
			inFrame = true;
			Time.unscaledDeltaTime = realSeconds;
			Time.deltaTime = realSeconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Behaviour b in Live()) {
				if (!b.started && Alive(b)) { b.started = true; Call(b, "Start"); }
			}
			if (clicked != null && !loadPending && clicked.gameObject.activeInHierarchy && clicked.interactable) clicked.onClick.Invoke();
			Each("Update");
			foreach (Pending p in pending.Where(p => p.due <= Time.time).OrderBy(p => p.due).ToList()) {
				pending.Remove(p);
				if (loadPending || p.target.destroyed) continue;
				if (p.method == null) Object.Destroy(p.target); else Call((Component)p.target, p.method);
			}
			// Contacts are found once per frame, after Update, with no stay or exit messages.
			// Unity checks contacts in its fixed physics steps before Update and also sends exits.
			if (!loadPending) Contacts();
			Each("LateUpdate");
			SetInput(null, false, null);
			inFrame = false;
			if (loadPending) LoadScene();
		}

		// Inside a frame the load ends that frame; outside one it happens at once.
		internal static void LoadScene () {
			if (inFrame) { loadPending = true; return; }
			loadPending = false;
			foreach (GameObject go in roots.ToArray()) go.Remove();
			pending.Clear();
			touching.Clear();
			roots.AddRange(scene0());
			foreach (GameObject go in roots.ToArray()) if (go.activeSelf) Activate(go);
		}

		internal static IEnumerable<GameObject> Active () {
			Stack<Transform> stack = new Stack<Transform>();
			// Scripts run in this walk's order: roots in list order, then each subtree depth
			// first. Unity fixes no order between scripts unless an execution order is set.
			for (int i = roots.Count - 1; i >= 0; i--) if (roots[i].activeSelf) stack.Push(roots[i].transform);
			while (stack.Count > 0) {
				Transform t = stack.Pop();
				yield return t.gameObject;
				for (int i = t.childCount - 1; i >= 0; i--) if (t.GetChild(i).gameObject.activeSelf) stack.Push(t.GetChild(i));
			}
		}

		static List<Behaviour> Live () {
			return Active().SelectMany(go => go.components).OfType<Behaviour>().Where(b => b.awoken && b.enabled).ToList();
		}

		static bool Alive (Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static void Each (string message) {
			foreach (Behaviour b in Live()) {
				if (loadPending) return;
				if (b.started && Alive(b)) Call(b, message);
			}
		}

		internal static void Activate (GameObject go) {
			foreach (Component c in go.components.ToArray()) Wake(c);
			foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		internal static void Wake (Component c) {
			if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
			if (c is Behaviour b && b.enabled && !c.destroyed) Call(c, "OnEnable");
		}

		internal static void Deactivate (GameObject go) {
			foreach (Component c in go.components.ToArray()) if (c.awoken && c is Behaviour b && b.enabled) Call(c, "OnDisable");
			foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Deactivate(child.gameObject);
		}

		// A script's exception is printed and the frame goes on, as in Unity.
		internal static void Call (Component c, string name, object arg = null) {
			MethodInfo m;
			if (!methods.TryGetValue((c.GetType(), name), out m)) {
				m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(c.GetType(), name)] = m;
			}
			if (m == null) return;
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException);
			}
		}

		internal static List<Collider> Colliders () {
			return Active().SelectMany(go => go.components).OfType<Collider>().ToList();
		}

		// An object with a Rigidbody that comes to touch another collider gets, with that object, the enter message.
		static void Contacts () {
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++) {
				for (int j = 0; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					bool bodyA = a.GetComponent<Rigidbody>() != null, bodyB = b.GetComponent<Rigidbody>() != null;
					if (a.destroyed || b.destroyed || a.gameObject == b.gameObject || !bodyA || (bodyB && j < i) || !a.Touches(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger) {
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
					} else {
						Vector3 point = b.ClosestPoint(a.Center);
						a.gameObject.SendMessage("OnCollisionEnter", new Collision(b.gameObject, point));
						b.gameObject.SendMessage("OnCollisionEnter", new Collision(a.gameObject, point));
					}
				}
			}
			touching = now;
		}
	}
}

// Stand-in for the Unity engine: objects, components, behaviours and transforms.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy (Object obj) {
			// Removes the object at once and calls no OnDisable or OnDestroy, unlike Unity, which
			// delays destruction to the end of the current frame and sends those messages.
			if (obj is GameObject go) go.Remove();
			else if (obj is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
		}

		public static void Destroy (Object obj, float t) {
			if (obj != null) EngineHost.pending.Add(new EngineHost.Pending { target = obj, due = Time.time + t });
		}

		// Copies a GameObject, its children and its components field by field into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied here; Unity also takes a Component, copying its
			// whole object and returning the copy's matching component.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			EngineHost.roots.Add(copy);
			if (copy.activeSelf) EngineHost.Activate(copy);
			return copy;
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return EngineHost.Active().SelectMany(go => go.components).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		internal bool InScene {
			get {
				Transform t = transform;
				while (t.parent != null) t = t.parent;
				return !destroyed && EngineHost.roots.Contains(t.gameObject);
			}
		}

		public void SetActive (bool value) {
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!InScene || was == activeInHierarchy) return;
			if (value) EngineHost.Activate(this); else EngineHost.Deactivate(this);
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T> () where T : Component {
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.gameObject = this;
			components.Add(c);
			if (InScene && activeInHierarchy) EngineHost.Wake(c);
			return c;
		}

		// Calls the method of that name, public or not, on every component; inactive objects get no messages.
		public void SendMessage (string methodName, object value = null) {
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray()) EngineHost.Call(c, methodName, value);
		}

		// Active objects only; a name with '/' is a path from a root object.
		public static GameObject Find (string name) {
			if (!name.Contains('/')) return EngineHost.Active().FirstOrDefault(go => go.name == name);
			string[] names = name.Split('/');
			Transform t = EngineHost.roots.Where(go => go.activeSelf && go.name == names[0]).Select(go => go.transform).FirstOrDefault();
			for (int i = 1; i < names.Length && t != null; i++) {
				t = t.FindChild(names[i]);
				if (t != null && !t.gameObject.activeSelf) t = null;
			}
			return t == null ? null : t.gameObject;
		}

		public static GameObject FindWithTag (string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return EngineHost.Active().Where(go => go.tag == tag).ToArray();
		}

		internal GameObject Copy (Transform parent) {
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.Attach(parent);
			foreach (Component c in components.Skip(1)) {
				Component clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}

		internal void Remove () {
			transform.Attach(null);
			EngineHost.roots.Remove(this);
			MarkDestroyed();
		}

		void MarkDestroyed () {
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
		}
	}

	public class Component : Object {
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }

		internal Component Clone () {
			Component c = (Component)MemberwiseClone();
			c.awoken = c.started = c.destroyed = false;
			return c;
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (awoken && gameObject.activeInHierarchy) EngineHost.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		// Calls the method after time seconds of scaled time, even while the object is inactive.
		public void Invoke (string methodName, float time) {
			EngineHost.pending.Add(new EngineHost.Pending { target = this, method = methodName, due = Time.time + time });
		}

		public static void print (object message) { Console.WriteLine(message); }
	}

	public class Transform : Component {
		Quaternion rotationInParent = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion localRotation { get { return rotationInParent; } set { rotationInParent = value.normalized; } }

		public Vector3 position {
			// Parents' scale is left out of world positions, unlike Unity, where a parent's scale
			// also stretches its children's offsets.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		// Keeps the world pose; an object of the scene set free becomes one of its roots.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				bool inScene = gameObject.InScene;
				EngineHost.roots.Remove(gameObject);
				Attach(value);
				if (value == null && inScene) EngineHost.roots.Add(gameObject);
				position = p;
				rotation = r;
			}
		}

		internal void Attach (Transform value) {
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		/// <summary>
		/// Matches direct children by name only, unlike Unity, whose lookup also follows a path
		/// through slashes.
		/// </summary>
		public Transform FindChild (string name) { return children.FirstOrDefault(t => t.name == name); }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
		public void LookAt (Transform target) { LookAt(target.position); }
		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}
}

// Stand-in for the Unity engine: sphere and axis-aligned box colliders, raycasts and contact messages.
using System;

namespace UnityEngine {
	public abstract class Collider : Component {
		public bool isTrigger;
		public Vector3 center;

		internal Vector3 Center { get { return transform.position + center; } }
		internal abstract Vector3 ClosestPoint (Vector3 p);
		// Distance along a unit ray to where it enters, or -1.
		internal abstract float Enter (Vector3 origin, Vector3 direction);

		internal bool Contains (Vector3 p) { return Vector3.Distance(ClosestPoint(p), p) < 1e-5f; }

		internal bool Touches (Collider other) {
			if (this is SphereCollider s) return Vector3.Distance(other.ClosestPoint(Center), Center) <= s.radius;
			if (other is SphereCollider o) return Vector3.Distance(ClosestPoint(other.Center), other.Center) <= o.radius;
			Vector3 d = Center - other.Center, a = ((BoxCollider)this).size, b = ((BoxCollider)other).size;
			return MathF.Abs(d.x) <= (a.x + b.x) / 2 && MathF.Abs(d.y) <= (a.y + b.y) / 2 && MathF.Abs(d.z) <= (a.z + b.z) / 2;
		}
	}

	public class SphereCollider : Collider {
		/// <summary>
		/// The radius is not scaled by the transform, unlike Unity, which grows it by the object's
		/// largest scale axis.
		/// </summary>
		public float radius = 0.5f;

		internal override Vector3 ClosestPoint (Vector3 p) {
			Vector3 d = p - Center;
			return d.magnitude <= radius ? p : Center + d.normalized * radius;
		}

		internal override float Enter (Vector3 origin, Vector3 direction) {
			Vector3 m = origin - Center;
			float b = m.x * direction.x + m.y * direction.y + m.z * direction.z;
			float disc = b * b - (m.magnitude * m.magnitude - radius * radius);
			return disc < 0 ? -1 : -b - MathF.Sqrt(disc);
		}
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>
		/// The box keeps to world axes and ignores its object's rotation and scale, unlike Unity,
		/// where both turn and stretch it.
		/// </summary>
		internal override Vector3 ClosestPoint (Vector3 p) {
			Vector3 c = Center;
			return new Vector3(Mathf.Clamp(p.x, c.x - size.x / 2, c.x + size.x / 2),
				Mathf.Clamp(p.y, c.y - size.y / 2, c.y + size.y / 2), Mathf.Clamp(p.z, c.z - size.z / 2, c.z + size.z / 2));
		}

		internal override float Enter (Vector3 origin, Vector3 direction) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] c = { Center.x, Center.y, Center.z }, s = { size.x / 2, size.y / 2, size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (MathF.Abs(o[i] - c[i]) > s[i]) return -1;
					continue;
				}
				float t1 = (c[i] - s[i] - o[i]) / d[i], t2 = (c[i] + s[i] - o[i]) / d[i];
				near = MathF.Max(near, MathF.Min(t1, t2));
				far = MathF.Min(far, MathF.Max(t1, t2));
			}
			return near > far ? -1 : near;
		}
	}

	/// <summary>
	/// Has no mass, velocity or gravity here; Unity's Rigidbody moves its object under the physics
	/// simulation.
	/// </summary>
	public class Rigidbody : Component { }

	public struct RaycastHit {
		public Vector3 point { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		internal Collision (GameObject other, Vector3 point) {
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}

		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
		public ContactPoint[] contacts { get; }
	}

	public static class Physics {
		// The nearest active collider along the ray, triggers included, leaving out those the ray starts inside
		// and, as the default layer mask does, those on layer 2 (Ignore Raycast).
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			foreach (Collider c in EngineHost.Colliders()) {
				if (c.gameObject.layer == 2 || c.Contains(origin)) continue;
				float t = c.Enter(origin, d);
				if (t < 0 || t > maxDistance) continue;
				maxDistance = t;
				hitInfo = new RaycastHit { point = origin + d * t, collider = c };
			}
			return hitInfo.collider != null;
		}
	}
}

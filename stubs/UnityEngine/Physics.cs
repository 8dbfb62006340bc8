// Stand-in for the Unity engine (not the engine itself): colliders as oriented boxes, rigidbodies
// that move by their velocity, raycasts, and the trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity physics with each collider reduced to an oriented box. WorldBox places the
	/// local box by the transform, and Raycast returns the nearest box a ray enters from outside.
	/// Simulate moves non-kinematic bodies, then tests boxes pairwise, with a swept check from last
	/// frame's centres, to send Enter messages.
	/// </summary>
	public abstract class Collider : Component
	{
		public bool enabled = true, isTrigger;
		internal abstract void LocalBox(out Vector3 center, out Vector3 half);

		/// <summary>The world box: follows the transform's position, rotation and scale.</summary>
		internal Box WorldBox()
		{
			LocalBox(out Vector3 c, out Vector3 h);
			Vector3 s = transform.lossyScale;
			Quaternion r = transform.rotation;
			return new Box
			{
				center = transform.TransformPoint(c),
				axes = new[] { r * Vector3.right, r * Vector3.up, r * Vector3.forward },
				half = new Vector3(Math.Abs(h.x * s.x), Math.Abs(h.y * s.y), Math.Abs(h.z * s.z))
			};
		}

		internal Rigidbody Body()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				Rigidbody b = t.GetComponent<Rigidbody>();
				if (b != null) return b;
			}
			return null;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal override void LocalBox(out Vector3 c, out Vector3 h) { c = center; h = size / 2; }
	}

	/// <summary>
	/// A box whose half extents all equal the radius, where Unity tests a true sphere.
	/// </summary>
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override void LocalBox(out Vector3 c, out Vector3 h) { c = center; h = Vector3.one * radius; }
	}

	/// <summary>
	/// A box twice the radius wide and the height tall (never shorter than its width), where Unity
	/// tests a capsule.
	/// </summary>
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f, height = 2;
		internal override void LocalBox(out Vector3 c, out Vector3 h) { c = center; h = new Vector3(radius, Math.Max(radius, height / 2), radius); }
	}

	/// <summary>A box of its object's scale.</summary>
	public class MeshCollider : Collider
	{
		/// <summary>
		/// The mesh is never read, whereas Unity collides against the mesh itself.
		/// </summary>
		internal override void LocalBox(out Vector3 c, out Vector3 h) { c = Vector3.zero; h = Vector3.one / 2; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity = true;
		public float drag, mass = 1;
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity += force / mass * 0.02f; }
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier)
		{
			Vector3 d = transform.position - position;
			float dist = d.magnitude;
			if (dist > radius) return;
			AddForce(((dist > 0 ? d / dist : Vector3.up) + Vector3.up * upwardsModifier).normalized * force * (1 - dist / radius));
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Transform transform => gameObject.transform;
	}

	internal struct Box
	{
		public Vector3 center, half;
		public Vector3[] axes;

		/// <summary>Separating axis test of two oriented boxes.</summary>
		public bool Overlaps(Box o)
		{
			List<Vector3> tests = new List<Vector3>(axes);
			tests.AddRange(o.axes);
			foreach (Vector3 a in axes)
				foreach (Vector3 b in o.axes)
				{
					Vector3 c = Vector3.Cross(a, b);
					if (c.sqrMagnitude > 1e-6f) tests.Add(c.normalized);
				}
			Vector3 d = o.center - center;
			foreach (Vector3 l in tests)
				if (Math.Abs(Vector3.Dot(d, l)) > Radius(l) + o.Radius(l) + 1e-5f) return false;
			return true;
		}
		float Radius(Vector3 l) => Math.Abs(Vector3.Dot(axes[0], l)) * half.x + Math.Abs(Vector3.Dot(axes[1], l)) * half.y + Math.Abs(Vector3.Dot(axes[2], l)) * half.z;

		/// <summary>The distance at which the ray enters the box, or -1; a ray that starts inside does not hit.</summary>
		public float Enter(Vector3 origin, Vector3 dir)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			Vector3 d = center - origin;
			for (int i = 0; i < 3; i++)
			{
				float e = Vector3.Dot(axes[i], d), f = Vector3.Dot(axes[i], dir), h = half[i];
				if (Math.Abs(f) < 1e-8f) { if (Math.Abs(e) > h) return -1; continue; }
				float t1 = (e - h) / f, t2 = (e + h) / f;
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				near = Math.Max(near, t1); far = Math.Min(far, t2);
				if (near > far) return -1;
			}
			return near > 1e-4f ? near : -1;
		}
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<Collider, Vector3> last = new Dictionary<Collider, Vector3>();
		internal static void Reset() { touching.Clear(); last.Clear(); }

		static List<Collider> Live()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject g in Engine.SceneObjects())
				if (g.activeInHierarchy)
					foreach (Collider c in g.GetComponents<Collider>()) if (c.enabled) list.Add(c);
			return list;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo);
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			Vector3 dir = direction.normalized;
			float best = float.PositiveInfinity;
			foreach (Collider c in Live())
			{
				float t = c.WorldBox().Enter(origin, dir);
				if (t > 0 && t < best) { best = t; hitInfo = new RaycastHit { collider = c, distance = t, point = origin + dir * t }; }
			}
			return hitInfo.collider != null;
		}

		/// <summary>Moves the bodies, then sends OnTriggerEnter or OnCollisionEnter for each pair of boxes that meet this frame and did not the frame before.</summary>
		internal static void Simulate(float unscaled)
		{
			// Unlike Unity, only Enter messages are ever sent, never Stay or Exit. Bodies also
			// pass through each other: nothing here pushes them apart or changes velocity on
			// contact.
			float dt = Time.deltaTime;
			foreach (GameObject g in Engine.SceneObjects())
				foreach (Rigidbody b in g.GetComponents<Rigidbody>())
				{
					if (b.isKinematic || !g.activeInHierarchy) continue;
					if (b.useGravity) b.velocity += new Vector3(0, -9.81f, 0) * dt;
					if (b.drag > 0) b.velocity *= Math.Max(0, 1 - b.drag * dt);
					b.transform.position += b.velocity * dt;
				}
			List<Collider> all = Live();
			Dictionary<Collider, Box> boxes = new Dictionary<Collider, Box>();
			foreach (Collider c in all) boxes[c] = c.WorldBox();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> enter = new List<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || (a.Body() == null && b.Body() == null)) continue;
					bool meet = boxes[a].Overlaps(boxes[b]);
					if (meet) now.Add((a, b));
					if (!touching.Contains((a, b)) && (meet || Swept(a, boxes[a], b, boxes[b]))) enter.Add((a, b));
				}
			touching = now;
			last.Clear();
			foreach (Collider c in all) last[c] = boxes[c].center;
			foreach ((Collider a, Collider b) in enter)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Engine.Send(a.gameObject, "OnTriggerEnter", b, true);
					Engine.Send(b.gameObject, "OnTriggerEnter", a, true);
				}
				else
				{
					Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject, collider = b }, true);
					Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject, collider = a }, true);
				}
			}
		}

		/// <summary>Whether the two boxes met on the way from last frame's places to this frame's: a body that went through within the frame counts.</summary>
		static bool Swept(Collider a, Box ba, Collider b, Box bb)
		{
			Vector3 pa = last.TryGetValue(a, out Vector3 la) ? la : ba.center, pb = last.TryGetValue(b, out Vector3 lb) ? lb : bb.center;
			Vector3 ea = ba.center, eb = bb.center;
			float move = ((ea - pa) - (eb - pb)).magnitude;
			float step = Math.Max(0.01f, Math.Min(Min(ba.half), Min(bb.half)));
			int n = Math.Min(200, (int)Math.Ceiling(move / step));
			for (int k = 1; k < n; k++)
			{
				float t = (float)k / n;
				ba.center = Vector3.LerpUnclamped(pa, ea, t);
				bb.center = Vector3.LerpUnclamped(pb, eb, t);
				if (ba.Overlaps(bb)) return true;
			}
			return false;
		}
		static float Min(Vector3 v) => Math.Min(v.x, Math.Min(v.y, v.z));
	}
}

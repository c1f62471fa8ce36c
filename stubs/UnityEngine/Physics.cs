// Stand-in for the Unity engine's physics on the sea plane: rigidbodies moved by velocity and
// force, sphere colliders, contact messages and ray casts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		internal float mass = 1;
		internal Vector3 v;
		internal Vector3 force;
		internal RigidbodyConstraints frozen;

		public Vector3 velocity
		{
			get { return v; }
			set { v = value; }
		}

		public RigidbodyConstraints constraints
		{
			get { return frozen; }
			set { frozen = value; }
		}

		public void AddForce(Vector3 f)
		{
			force = force + f;
		}
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		internal GameObject other;

		public GameObject gameObject
		{
			get { return other; }
		}
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;

		public Collider collider
		{
			get { return hitCollider; }
		}
	}

	public static class Physics
	{
		const float contactOffset = 0.01f;
		static HashSet<long> contacts = new HashSet<long>();
		static Dictionary<long, Collider[]> contactPairs = new Dictionary<long, Collider[]>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo);
		}

		/// <summary>
		/// The nearest sphere the ray enters. Colliders that hold the origin are ignored.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 d = Vector3.Normalize(direction);
			if (d.magnitude == 0)
			{
				return false;
			}
			float best = float.MaxValue;
			foreach (SphereCollider c in ActiveColliders())
			{
				Vector3 m = origin - c.transform.position;
				float r = c.radius;
				float mm = m.x * m.x + m.y * m.y + m.z * m.z;
				if (mm <= r * r)
				{
					continue;
				}
				float b = m.x * d.x + m.y * d.y + m.z * d.z;
				float disc = b * b - (mm - r * r);
				if (b > 0 || disc < 0)
				{
					continue;
				}
				float t = -b - (float)Math.Sqrt(disc);
				if (t < best)
				{
					best = t;
					hitInfo.hitCollider = c;
				}
			}
			return hitInfo.hitCollider != null;
		}

		static List<SphereCollider> ActiveColliders()
		{
			List<SphereCollider> list = new List<SphereCollider>();
			foreach (GameObject go in SceneRunner.Objects())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				SphereCollider c = go.GetComponent<SphereCollider>();
				if (c != null)
				{
					list.Add(c);
				}
			}
			return list;
		}

		internal static void Reset()
		{
			contacts.Clear();
			contactPairs.Clear();
		}

		/// <summary>
		/// Moves the bodies, keeps them out of the colliders they reach, and sends
		/// OnCollisionEnter on a new touch and OnCollisionExit on separation.
		/// </summary>
		internal static void Step(float dt)
		{
			foreach (GameObject go in SceneRunner.Objects())
			{
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb == null || !go.activeInHierarchy)
				{
					continue;
				}
				// Unlike Unity, this stub applies no gravity, drag or rotation. Unity's Rigidbody
				// falls under Physics.gravity by default and turns with its angular velocity. Here
				// velocity changes only through AddForce, the velocity setter and collision stops.
				Vector3 vel = rb.v + rb.force * (dt / rb.mass);
				rb.force = new Vector3(0, 0, 0);
				if ((rb.frozen & RigidbodyConstraints.FreezePositionX) != 0) vel.x = 0;
				if ((rb.frozen & RigidbodyConstraints.FreezePositionY) != 0) vel.y = 0;
				if ((rb.frozen & RigidbodyConstraints.FreezePositionZ) != 0) vel.z = 0;
				rb.v = vel;
				go.transform.position = go.transform.position + vel * dt;
			}

			List<SphereCollider> all = ActiveColliders();
			HashSet<long> now = new HashSet<long>();
			List<Collider[]> entered = new List<Collider[]>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = i + 1; j < all.Count; j++)
				{
					SphereCollider a = all[i];
					SphereCollider b = all[j];
					Rigidbody ra = Movable(a);
					Rigidbody rb = Movable(b);
					if (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null)
					{
						continue;
					}
					Vector3 pa = a.transform.position;
					Vector3 pb = b.transform.position;
					float dx = pb.x - pa.x;
					float dz = pb.z - pa.z;
					// Unlike Unity, which tests the full 3D distance, touching is measured on the
					// X and Z axes only, so spheres at different heights still meet.
					float dist = (float)Math.Sqrt(dx * dx + dz * dz);
					float reach = a.radius + b.radius;
					if (dist >= reach + contactOffset)
					{
						continue;
					}
					long key = Key(a, b);
					now.Add(key);
					if (!contacts.Contains(key))
					{
						entered.Add(new Collider[] { a, b });
					}
					contactPairs[key] = new Collider[] { a, b };
					if (dist < reach && (ra != null || rb != null))
					{
						float nx = dist > 1e-5f ? dx / dist : 1;
						float nz = dist > 1e-5f ? dz / dist : 0;
						float push = reach - dist;
						// Two movable bodies split the overlap evenly whatever their masses.
						// Unity's solver weighs the push by mass and applies bounce and friction;
						// here the push only moves positions and cancels inward velocity.
						float shareA = ra == null ? 0 : (rb == null ? 1 : 0.5f);
						float shareB = 1 - shareA;
						if (ra != null)
						{
							a.transform.position = pa - new Vector3(nx, 0, nz) * (push * shareA);
							StopInward(ra, -nx, -nz);
						}
						if (rb != null)
						{
							b.transform.position = pb + new Vector3(nx, 0, nz) * (push * shareB);
							StopInward(rb, nx, nz);
						}
					}
				}
			}
			List<Collider[]> left = new List<Collider[]>();
			foreach (long key in contacts)
			{
				if (!now.Contains(key))
				{
					left.Add(contactPairs[key]);
				}
			}
			foreach (Collider[] pair in left)
			{
				contactPairs.Remove(Key(pair[0], pair[1]));
			}
			contacts = now;
			foreach (Collider[] pair in entered)
			{
				Send(pair[0], pair[1], "OnCollisionEnter");
				Send(pair[1], pair[0], "OnCollisionEnter");
			}
			foreach (Collider[] pair in left)
			{
				Send(pair[0], pair[1], "OnCollisionExit");
				Send(pair[1], pair[0], "OnCollisionExit");
			}
		}

		static Rigidbody Movable(Collider c)
		{
			Rigidbody rb = c.GetComponent<Rigidbody>();
			if (rb == null || (rb.frozen & RigidbodyConstraints.FreezePosition) == RigidbodyConstraints.FreezePosition)
			{
				return null;
			}
			return rb;
		}

		static void StopInward(Rigidbody rb, float outX, float outZ)
		{
			float along = rb.v.x * outX + rb.v.z * outZ;
			if (along < 0)
			{
				rb.v = new Vector3(rb.v.x - along * outX, rb.v.y, rb.v.z - along * outZ);
			}
		}

		static long Key(Collider a, Collider b)
		{
			long ha = a.instanceId;
			long hb = b.instanceId;
			return ha < hb ? (ha << 32) | hb : (hb << 32) | ha;
		}

		static void Send(Collider to, Collider other, string message)
		{
			if (to.destroyed || other.destroyed)
			{
				return;
			}
			Collision c = new Collision();
			c.other = other.gameObject;
			to.gameObject.SendMessage(message, c);
		}
	}
}

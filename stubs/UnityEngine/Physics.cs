// Stand-in for Unity 4's physics (no engine here): gravity, landing on box tops, overlap messages, ray and sweep tests; no rotation, friction or solver
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		const float Eps = 1e-4f;
		static HashSet<(Collider, Collider)> _touching = new HashSet<(Collider, Collider)>();

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
		public static int solverIterationCount { get; set; } = 6;

		public static bool Raycast(Ray ray)
		{
			return Raycast(ray, out RaycastHit hit, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, float distance)
		{
			return Raycast(ray, out RaycastHit hit, distance);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			bool any = false;
			foreach (Collider c in Colliders())
			{
				if (c.bounds.IntersectRay(ray, out float d) && d <= distance && (!any || d < hitInfo.distance))
				{
					any = true;
					// The hit normal is left zero here, unlike Unity, which fills in the surface
					// normal.
					hitInfo = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) };
				}
			}
			return any;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			return Raycast(new Ray(origin, direction), distance);
		}

		internal static void Clear()
		{
			_touching.Clear();
			gravity = new Vector3(0f, -9.81f, 0f);
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return StandIn._scene.Where(g => !g._destroyed && g.activeInHierarchy).SelectMany(g => g._components.OfType<Collider>()).Where(c => c.enabled).ToArray();
		}

		internal static void Simulate(float dt)
		{
			Collider[] colliders = Colliders().ToArray();
			foreach (Rigidbody rb in StandIn._scene.Where(g => !g._destroyed && g.activeInHierarchy).SelectMany(g => g._components.OfType<Rigidbody>()).ToArray())
				rb.Move(dt, colliders);
			Contacts(Colliders().ToArray());
		}

		/// <summary>
		/// Only Enter and Exit messages are sent here; unlike Unity, OnCollisionStay and
		/// OnTriggerStay never arrive.
		/// </summary>
		static void Contacts(Collider[] colliders)
		{
			var now = new HashSet<(Collider, Collider)>();
			Bounds[] bounds = colliders.Select(c => c.bounds).ToArray();
			Rigidbody[] bodies = colliders.Select(c => c.attachedRigidbody).ToArray();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					if ((object)ra == null && (object)rb == null || (object)ra == rb)
						continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (!trigger && ((object)ra == null || ra.isKinematic) && ((object)rb == null || rb.isKinematic))
						continue;
					if (!Touch(bounds[i], bounds[j]))
						continue;
					var key = a._id < b._id ? (a, b) : (b, a);
					now.Add(key);
					if (!_touching.Contains(key))
						Send(a, b, trigger, true);
				}
			}
			foreach ((Collider, Collider) old in _touching.ToArray())
			{
				if (now.Contains(old) || old.Item1._destroyed || old.Item2._destroyed)
					continue;
				if (old.Item1.gameObject.Live && old.Item2.gameObject.Live)
					Send(old.Item1, old.Item2, old.Item1.isTrigger || old.Item2.isTrigger, false);
			}
			_touching = now;
		}

		static void Send(Collider a, Collider b, bool trigger, bool enter)
		{
			if (trigger)
			{
				string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
				a.gameObject.Deliver(message, b, true);
				b.gameObject.Deliver(message, a, true);
				return;
			}
			string name = enter ? "OnCollisionEnter" : "OnCollisionExit";
			a.gameObject.Deliver(name, MakeCollision(a, b), true);
			b.gameObject.Deliver(name, MakeCollision(b, a), true);
		}

		static Collision MakeCollision(Collider self, Collider other)
		{
			Bounds s = self.bounds, o = other.bounds;
			Vector3 lo = Vector3.Max(s.min, o.min), hi = Vector3.Min(s.max, o.max);
			Vector3 point = (lo + hi) * 0.5f;
			Vector3 d = s.center - o.center;
			Vector3 overlap = hi - lo;
			// The normal is taken from the x or y axis only, so a contact facing along z still
			// gets a y normal here, unlike Unity.
			Vector3 normal = overlap.x < overlap.y ? new Vector3(Math.Sign(d.x), 0f, 0f) : new Vector3(0f, Math.Sign(d.y), 0f);
			Rigidbody rs = self.attachedRigidbody, ro = other.attachedRigidbody;
			Vector3 vs = (object)rs == null ? Vector3.zero : rs.velocity, vo = (object)ro == null ? Vector3.zero : ro.velocity;
			return new Collision
			{
				collider = other,
				rigidbody = ro,
				relativeVelocity = vs - vo,
				contacts = new[] { new ContactPoint { point = point, normal = normal, thisCollider = self, otherCollider = other } }
			};
		}

		internal static bool Touch(Bounds a, Bounds b)
		{
			Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
			return amin.x <= bmax.x + Eps && amax.x >= bmin.x - Eps && amin.y <= bmax.y + Eps && amax.y >= bmin.y - Eps && amin.z <= bmax.z + Eps && amax.z >= bmin.z - Eps;
		}

		internal static bool Overlap(float amin, float amax, float bmin, float bmax)
		{
			return amin < bmax - Eps && amax > bmin + Eps;
		}

		// Earliest time along dir (within distance) at which box a meets box b, or -1.
		internal static float Sweep(Bounds a, Bounds b, Vector3 dir, float distance)
		{
			var expanded = new Bounds(b.center, b.size + a.size);
			if (!expanded.IntersectRay(new Ray(a.center, dir), out float d) || d > distance)
				return -1f;
			return d;
		}
	}

	public class Rigidbody : Component
	{
		Vector3 _force;
		bool _sleeping;

		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public bool isKinematic;
		public bool useGravity = true;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;
		public RigidbodyInterpolation interpolation;
		public CollisionDetectionMode collisionDetectionMode;

		public void AddForce(Vector3 force)
		{
			AddForce(force, ForceMode.Force);
		}

		public void AddForce(Vector3 force, ForceMode mode)
		{
			_sleeping = false;
			switch (mode)
			{
				case ForceMode.Force: _force += force / mass; break;
				case ForceMode.Acceleration: _force += force; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				case ForceMode.VelocityChange: velocity += force; break;
			}
		}

		public void WakeUp()
		{
			_sleeping = false;
		}

		public void Sleep()
		{
			_sleeping = true;
			velocity = Vector3.zero;
		}

		public bool IsSleeping()
		{
			return _sleeping;
		}

		public RaycastHit[] SweepTestAll(Vector3 direction, float distance)
		{
			Vector3 dir = direction.normalized;
			var hits = new List<RaycastHit>();
			Collider[] own = Own();
			foreach (Collider other in Physics.Colliders())
			{
				if (other.isTrigger || (object)other.attachedRigidbody == this)
					continue;
				foreach (Collider c in own)
				{
					float d = Physics.Sweep(c.bounds, other.bounds, dir, distance);
					if (d < 0f)
						continue;
					Bounds ob = other.bounds;
					Vector3 p = c.bounds.center + dir * d;
					// Each hit's normal is the reverse of the sweep direction here, unlike Unity,
					// which reports the surface normal of the collider struck.
					hits.Add(new RaycastHit { collider = other, distance = d, point = Vector3.Max(ob.min, Vector3.Min(ob.max, p)), normal = -dir });
					break;
				}
			}
			return hits.ToArray();
		}

		Collider[] Own()
		{
			return gameObject.GetComponentsInChildren<Collider>().Where(c => c.enabled && !c.isTrigger && (object)c.attachedRigidbody == this).ToArray();
		}

		/// <summary>
		/// Move never reads angular velocity, angular drag, freezeRotation, interpolation or
		/// collision detection mode, and never puts a body to sleep by itself, unlike Unity.
		/// </summary>
		internal void Move(float dt, Collider[] colliders)
		{
			if (isKinematic || _sleeping)
			{
				_force = Vector3.zero;
				return;
			}
			Vector3 v = velocity + (_force + (useGravity ? Physics.gravity : Vector3.zero)) * dt;
			_force = Vector3.zero;
			if (drag > 0f)
				v *= Mathf.Clamp01(1f - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
			Vector3 move = v * dt;
			if (move.y < 0f)
			{
				foreach (Collider c in Own())
				{
					Bounds b = c.bounds;
					foreach (Collider o in colliders)
					{
						if (o.isTrigger || (object)o.attachedRigidbody == this)
							continue;
						Bounds ob = o.bounds;
						if (!Physics.Overlap(b.min.x, b.max.x, ob.min.x, ob.max.x) || !Physics.Overlap(b.min.z, b.max.z, ob.min.z, ob.max.z))
							continue;
						float top = ob.max.y;
						if (b.min.y >= top - 1e-3f && b.min.y + move.y < top)
						{
							move.y = top - b.min.y;
							// On landing the whole velocity, sideways included, is zeroed here,
							// whereas Unity keeps horizontal motion.
							v = Vector3.zero;
						}
					}
				}
			}
			transform.position += move;
			velocity = v;
		}
	}

	public class Collider : Component
	{
		PhysicMaterial _material;
		bool _enabled = true;

		public bool isTrigger;

		public bool enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>
		/// A collider with no material gets a new default one; otherwise this returns the shared
		/// material itself, unlike Unity, which hands back a per-collider copy.
		/// </summary>
		public PhysicMaterial material
		{
			get
			{
				if ((object)_material == null)
					_material = new PhysicMaterial();
				return _material;
			}
			set { _material = value; }
		}

		public PhysicMaterial sharedMaterial
		{
			get { return _material; }
			set { _material = value; }
		}

		public Rigidbody attachedRigidbody
		{
			get { return gameObject.GetComponentInParent<Rigidbody>(); }
		}

		public virtual Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public override Bounds bounds
		{
			get
			{
				Vector3 e = size * 0.5f;
				var b = new Bounds(transform.TransformPoint(center), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
				return b;
			}
		}
	}

	public class PhysicMaterial : Object
	{
		public float bounciness;
		public float dynamicFriction = 0.6f;
		public float staticFriction = 0.6f;

		public PhysicMaterial()
		{
		}

		public PhysicMaterial(string name)
		{
			_name = name;
		}
	}

	public class Collision
	{
		public Collider collider;
		public Rigidbody rigidbody;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;

		public GameObject gameObject
		{
			get { return collider.gameObject; }
		}

		public Transform transform
		{
			get { return collider.transform; }
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
		public Collider thisCollider;
		public Collider otherCollider;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Vector3 normal;
		public float distance;

		public Transform transform
		{
			get { return (object)collider == null ? null : collider.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return (object)collider == null ? null : collider.attachedRigidbody; }
		}
	}

	public enum ForceMode
	{
		Force = 0,
		Acceleration = 5,
		Impulse = 1,
		VelocityChange = 2
	}

	public enum CollisionDetectionMode
	{
		Discrete,
		Continuous,
		ContinuousDynamic
	}

	public enum RigidbodyInterpolation
	{
		None,
		Interpolate,
		Extrapolate
	}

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
}

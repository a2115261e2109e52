// Stand-in for UnityEngine (the Unity engine): Rigidbody (velocity, gravity, landing and sliding on fixed colliders), Collider/BoxCollider bounds, trigger/collision enter events, Physics.Raycast against collider bounds.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine
{
	public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		/// <summary>
		/// drag and angularDrag are stored, but Step never applies them, unlike Unity, which slows
		/// bodies by them.
		/// </summary>
		public float mass = 1, drag, angularDrag = 0.05f;
		public bool isKinematic, useGravity = true, freezeRotation;
		public CollisionDetectionMode collisionDetectionMode;
		public void AddForce(Vector3 f, ForceMode m = ForceMode.Force)
		{
			if (isKinematic) return;
			float dt = Time.fixedDeltaTime;
			// Velocity changes at once here, whereas Unity accumulates the force and applies it at
			// the next physics step.
			velocity += m == ForceMode.Impulse ? f / mass : m == ForceMode.VelocityChange ? f : m == ForceMode.Acceleration ? f * dt : f * dt / mass;
		}
		public void AddTorque(Vector3 t, ForceMode m = ForceMode.Force)
		{
			if (isKinematic) return;
			angularVelocity += m == ForceMode.Impulse ? t / mass : m == ForceMode.VelocityChange ? t : m == ForceMode.Acceleration ? t * Time.fixedDeltaTime : t * Time.fixedDeltaTime / mass;
			if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
		}
		public void AddTorque(float x, float y, float z, ForceMode m = ForceMode.Force) => AddTorque(new Vector3(x, y, z), m);
		public float maxAngularVelocity = 7;
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) { var r = t.gameObject.Own(typeof(Rigidbody)); if (r != null) return (Rigidbody)r; } return null; } }
		/// <summary>
		/// A plain Collider is a box the size of the object's scale at its position, ignoring
		/// rotation, unlike Unity, which bounds the actual shape.
		/// </summary>
		public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		public override Bounds bounds
		{
			get
			{
				var b = new Bounds(transform.TransformPoint(center), Vector3.zero);
				for (int i = 0; i < 8; i++) b.Encapsulate(transform.TransformPoint(center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) * 2 - 1, (i & 2) - 1, (i & 4) / 2 - 1))));
				return b;
			}
		}
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
		public Rigidbody rigidbody => collider.attachedRigidbody;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
		public Transform transform => collider?.transform;
		public Rigidbody rigidbody => collider?.attachedRigidbody;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public const int DefaultRaycastLayers = ~4;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static void Reset() { gravity = new Vector3(0, -9.81f, 0); touching.Clear(); }
		static IEnumerable<Collider> Live() => EngineHost.comps.OfType<Collider>().Where(c => c.enabled && c.gameObject.activeInHierarchy).ToList();

		internal static void Step(float dt)
		{
			foreach (var r in EngineHost.comps.OfType<Rigidbody>().ToList())
				if (!r.isKinematic && r.gameObject.activeInHierarchy) 
				{
					if (r.useGravity) r.velocity += gravity * dt;
					r.transform.position += r.velocity * dt;
					if (!r.freezeRotation && r.angularVelocity.sqrMagnitude > 0) r.transform.rotation = Quaternion.AngleAxis(r.angularVelocity.magnitude * dt * Mathf.Rad2Deg, r.angularVelocity) * r.transform.rotation;
				}
			var all = Live().ToList(); var now = new HashSet<(Collider, Collider)>();
			var boxes = all.ToDictionary(c => c, c => c.bounds);
			foreach (var a in all.Where(c => c.attachedRigidbody != null))
				foreach (var b in all)
				{
					if (a == b || a.attachedRigidbody == b.attachedRigidbody || (b.attachedRigidbody != null && b.GetInstanceID() < a.GetInstanceID())) continue;
					if (!boxes[a].Intersects(boxes[b])) continue;
					var key = a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a);
					now.Add(key);
					// a falling body lands on a fixed surface below its centre (the street) and slides on it with friction
					if (!a.isTrigger && !b.isTrigger && b.attachedRigidbody == null && !a.attachedRigidbody.isKinematic && a.attachedRigidbody.velocity.y <= 0 && boxes[a].center.y > boxes[b].max.y)
					{
						// This landing is the only contact response, so other solid overlaps pass
						// through each other, unlike with Unity's solver.
						var r = a.attachedRigidbody; var h = new Vector3(r.velocity.x, 0, r.velocity.z);
						r.transform.position += new Vector3(0, boxes[b].max.y - boxes[a].min.y, 0);
						r.velocity = h * Mathf.Max(0, 1 - 0.6f * -gravity.y * dt / Mathf.Max(h.magnitude, 1e-4f));
					}
					if (touching.Contains(key)) continue;
					// Only Enter messages are sent; Unity also sends Stay and Exit messages.
					if (a.isTrigger || b.isTrigger) { Send(a, "OnTriggerEnter", b); Send(b, "OnTriggerEnter", a); }
					else if (!a.attachedRigidbody.isKinematic || b.attachedRigidbody?.isKinematic == false) { Send(a, "OnCollisionEnter", new Collision { collider = b }); Send(b, "OnCollisionEnter", new Collision { collider = a }); }
				}
			touching = now;
		}
		static void Send(Collider c, string msg, object arg)
		{
			if (!c.gameObject.activeInHierarchy) return;
			var targets = new List<GameObject> { c.gameObject }; var r = c.attachedRigidbody;
			if (r != null && r.gameObject != c.gameObject) targets.Add(r.gameObject);
			foreach (var g in targets) foreach (var m in g.comps.OfType<MonoBehaviour>().ToList()) if (!m.destroyed) EngineHost.Call(m, msg, arg);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hit = default; bool any = false;
			foreach (var c in Live())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0 || !c.bounds.IntersectRay(ray, out float d) || d > maxDistance || (any && d >= hit.distance)) continue;
				// The normal is the reversed ray direction, not the surface normal Unity returns.
				any = true; hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
			}
			return any;
		}
		public static bool Raycast(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Raycast(ray, out _, maxDistance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(origin, dir), out hit, maxDistance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 dir, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(origin, dir), out _, maxDistance, layerMask);
	}
}

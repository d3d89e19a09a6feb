// Stand-in for the Unity engine: colliders and rigidbodies; raycasts against the colliders are real, contacts are not simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	public enum CollisionDetectionMode { Discrete, Continuous }

	public class PhysicMaterial : Object
	{
		public float bounciness { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public PhysicMaterial sharedMaterial { get; set; }
		public PhysicMaterial material { get { return sharedMaterial ?? (sharedMaterial = new PhysicMaterial()); } set { sharedMaterial = value; } }

		internal virtual Bounds LocalBounds { get { return new Bounds(Vector3.zero, Vector3.one); } }

		public Bounds bounds { get { return transform.TransformBounds(LocalBounds); } }

		internal bool Raycast(Ray ray, out float distance)
		{
			distance = 0f;
			// A collider scaled to nothing has no extent for a ray to hit.
			if (transform.lossyScale == Vector3.zero) return false;
			Vector3 origin = transform.InverseTransformPoint(ray.origin);
			Vector3 through = transform.InverseTransformPoint(ray.origin + ray.direction);
			// The ray is tested only against the collider's local box, so a sphere or capsule is
			// hit on the corners of its bounding box, unlike Unity, which tests the real shape.
			if (!LocalBounds.IntersectRay(new Ray(origin, through - origin), out float localDistance)) return false;
			Vector3 localHit = origin + (through - origin).normalized * localDistance;
			distance = Vector3.Distance(ray.origin, transform.TransformPoint(localHit));
			return true;
		}
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 extents { get { return size * 0.5f; } set { size = value * 2f; } }

		internal override Bounds LocalBounds { get { return new Bounds(center, size); } }
	}

	public sealed class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal override Bounds LocalBounds { get { return new Bounds(center, Vector3.one * radius * 2f); } }
	}

	public sealed class CapsuleCollider : Collider
	{
		/// <summary>
		/// The capsule is always a fixed 1 by 2 by 1 box with no radius, height or direction,
		/// unlike Unity's CapsuleCollider, whose size and axis can be set.
		/// </summary>
		internal override Bounds LocalBounds { get { return new Bounds(Vector3.zero, new Vector3(1f, 2f, 1f)); } }
	}

	public sealed class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }

		internal override Bounds LocalBounds
		{
			get
			{
				Mesh mesh = sharedMesh ?? GetComponent<MeshFilter>()?.sharedMesh;
				if (mesh == null) return new Bounds(Vector3.zero, Vector3.zero);
				mesh.RecalculateBounds();
				return mesh.bounds;
			}
		}
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public CollisionDetectionMode collisionDetectionMode { get; set; }

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			switch (mode)
			{
				case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / mass); break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }

		internal void Step(float dt)
		{
			if (isKinematic || !gameObject.activeInHierarchy) return;
			if (useGravity) velocity += Physics.gravity * dt;
			// Only gravity and velocity move the body here: angularVelocity never turns it and
			// angularDrag has no effect, unlike Unity, which applies both each physics step.
			transform.position += velocity * dt;
		}
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
		public Vector3 impactForceSum { get; internal set; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, -5); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, -5); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0 || !c.Raycast(ray, out float distance) || distance > maxDistance) continue;
				if (found && distance >= hitInfo.distance) continue;
				hitInfo = new RaycastHit { point = ray.GetPoint(distance), distance = distance, collider = c };
				found = true;
			}
			return found;
		}

		private static IEnumerable<Collider> Colliders()
		{
			return GameObject.Live.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled);
		}

		internal static void Step(float dt)
		{
			foreach (Rigidbody body in GameObject.Live.ToList().SelectMany(g => g.GetComponents<Rigidbody>())) body.Step(dt);
		}
	}
}

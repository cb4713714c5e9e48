// Stand-in for the Unity engine (not Unity's code): colliders, collisions and rigidbodies as plain
// data. It is no physics engine: nothing falls or collides by itself. The host hands a script its
// collision with these constructors and SendMessage.
namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public struct ContactPoint
	{
		public Vector3 point { get; }
		public Vector3 normal { get; }
		public Collider otherCollider { get; }

		public ContactPoint(Vector3 point, Vector3 normal, Collider otherCollider)
		{
			this.point = point;
			this.normal = normal;
			this.otherCollider = otherCollider;
		}
	}

	public class Collision
	{
		public Collider collider { get; }
		/// <summary>The object of the Rigidbody that the collider belongs to, where there is one; else the collider's.</summary>
		public GameObject gameObject { get { return rigidbody != null ? rigidbody.gameObject : collider.gameObject; } }
		public Rigidbody rigidbody { get { return collider.GetComponentInParent<Rigidbody>(); } }
		public ContactPoint[] contacts { get; }

		/// <summary>A collision with that collider; with no contact given, one at its position, facing up.</summary>
		public Collision(Collider collider, params ContactPoint[] contacts)
		{
			this.collider = collider;
			this.contacts = contacts.Length > 0 ? contacts : new[] { new ContactPoint(collider.transform.position, Vector3.up, collider) };
		}
	}

	public class ControllerColliderHit
	{
		public Collider collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }

		public ControllerColliderHit(Collider collider)
		{
			this.collider = collider;
		}
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public RigidbodyConstraints constraints;
		public bool isKinematic;
		public bool useGravity = true;

		/// <summary>A continuous force over one physics step: velocity grows by force / mass × fixedDeltaTime.</summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force / mass * Time.fixedDeltaTime;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active collider on a layer in the mask that lies ahead of the ray, within
		/// maxDistance, and within one unit of it.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			bool found = false;
			foreach (GameObject o in Engine.objects)
			{
				Collider c = o.GetComponent<Collider>();
				if (c == null || !o.activeInHierarchy || (layerMask & (1 << o.layer)) == 0)
					continue;
				Vector3 to = o.transform.position - origin;
				float along = Vector3.Dot(to, dir);
				if (along < 0f || along > maxDistance || (to - dir * along).magnitude > 1f || (found && along >= hitInfo.distance))
					continue;
				hitInfo = new RaycastHit { collider = c, distance = along };
				found = true;
			}
			return found;
		}
	}
}

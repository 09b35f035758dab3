// A stand-in for the Unity engine: colliders, bodies and rays, with no physics simulated.
namespace UnityEngine
{
	public class Collider : Component
	{
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collision
	{
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 moveDirection;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// the nearest collider whose ball of radius 0.5 round its position the ray meets within the distance
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			foreach (var gameObject in GameObject.all)
			{
				var collider = gameObject.GetComponent<Collider>();
				if (collider == null || !gameObject.activeSelf)
					continue;
				var toCentre = gameObject.transform.position - ray.origin;
				var along = toCentre.x * ray.direction.x + toCentre.y * ray.direction.y + toCentre.z * ray.direction.z;
				var miss = Vector3.Distance(toCentre, ray.direction * along);
				var enter = along - (float)System.Math.Sqrt(0.25 - miss * miss);
				if (miss <= 0.5f && along >= 0 && enter <= distance)
				{
					hitInfo.collider = collider;
					distance = enter;
				}
			}
			return hitInfo.collider != null;
		}
	}
}

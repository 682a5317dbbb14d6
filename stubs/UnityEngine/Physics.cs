// Stand-in for the Unity engine, written from the calls in src/: colliders, contacts and the ray.
using N = System.Numerics;

namespace UnityEngine
{
	public class Collider : Component { }

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; private set; }

		// Host-side: the contact with the other object.
		public Collision2D (GameObject other) { gameObject = other; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The nearest sphere collider of an active object that the ray meets within maxDistance;
		// a sphere that holds the origin is left out.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			N.Vector3 d = direction.normalized;
			foreach (GameObject g in Engine.objects)
			{
				SphereCollider s = g.live ? g.GetComponent<SphereCollider>() : null;
				if (s == null)
					continue;
				N.Vector3 toCentre = s.transform.position - origin;
				float along = N.Vector3.Dot(toCentre, d);
				float gap = s.radius * s.radius - (toCentre.LengthSquared() - along * along);
				float distance = along - System.MathF.Sqrt(gap);
				if (toCentre.Length() > s.radius && gap >= 0 && distance >= 0 && distance <= maxDistance)
				{
					hitInfo.collider = s;
					maxDistance = distance;
				}
			}
			return hitInfo.collider != null;
		}
	}
}

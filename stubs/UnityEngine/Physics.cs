// Stand-in for Unity's physics: box colliders as axis-aligned boxes for Raycast and
// OverlapSphere, rigidbodies that keep their state; contacts happen when the host names them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// The box sits centred on the transform position and axis-aligned, ignoring rotation, scale
	/// and a center offset, all of which Unity's BoxCollider applies.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collision
	{
		public GameObject gameObject { get; }
		internal Collision(GameObject other) { gameObject = other; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;

		/// <summary>
		/// Changes velocity directly and ignores the upwards modifier and mass, unlike Unity, which
		/// applies a force.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			velocity += away.normalized * explosionForce * Mathf.Clamp01(1f - away.magnitude / explosionRadius);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (BoxCollider box in Boxes())
			{
				if ((layerMask & (1 << box.gameObject.layer)) == 0) continue;
				Vector3 min = box.transform.position - box.size / 2, max = box.transform.position + box.size / 2;
				float enter = float.MinValue, exit = float.MaxValue;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				for (int i = 0; i < 3; i++)
				{
					if (Math.Abs(d[i]) < 1e-7f)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) exit = float.MinValue;
						continue;
					}
					float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(a, b));
					exit = Math.Min(exit, Math.Max(a, b));
				}
				if (enter < 0 || enter > exit || enter > maxDistance || (found && enter >= hitInfo.distance)) continue;
				found = true;
				hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter, distance = enter, collider = box };
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> list = new List<Collider>();
			foreach (BoxCollider box in Boxes())
			{
				Vector3 c = box.transform.position, h = box.size / 2;
				Vector3 near = new Vector3(Math.Clamp(position.x, c.x - h.x, c.x + h.x), Math.Clamp(position.y, c.y - h.y, c.y + h.y), Math.Clamp(position.z, c.z - h.z, c.z + h.z));
				if ((near - position).magnitude <= radius) list.Add(box);
			}
			return list.ToArray();
		}

		static IEnumerable<BoxCollider> Boxes()
		{
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components) if (c is BoxCollider box && box.enabled) yield return box;
			}
		}
	}
}

// Stands in for Unity's physics: bodies move by their velocity only, colliders are boxes at their object's position (rotation ignored)
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public bool isKinematic;
		public bool freezeRotation;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	public class BoxCollider : Collider
	{
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float radius;
		public float suspensionDistance;

		// turns a minute as a wheel rolling at its body's velocity along the wheel's forward would
		public float rpm
		{
			get
			{
				Transform body = transform;
				while (body != null && !body.rigidbody)
				{
					body = body.parent;
				}
				if (body == null)
				{
					return 0;
				}
				Vector3 forward = transform.rotation * Quaternion.Euler(0, steerAngle, 0) * new Vector3(0, 0, 1);
				Vector3 velocity = body.rigidbody.velocity;
				return (velocity.x * forward.x + velocity.y * forward.y + velocity.z * forward.z) / (2 * (float)Math.PI * radius) * 60;
			}
		}
	}

	public enum CollisionFlags
	{
		None = 0,
		CollidedBelow = 4
	}

	public class CharacterController : Collider
	{
		// moves the object and stops it on a collider below
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 from = transform.position;
			Vector3 to = from + motion;
			RaycastHit hit;
			if (motion.y <= 0 && Physics.Raycast(new Vector3(to.x, from.y, to.z), -Vector3.up, out hit, size.y / 2 - motion.y))
			{
				transform.position = new Vector3(to.x, hit.point.y + size.y / 2, to.z);
				return CollisionFlags.CollidedBelow;
			}
			transform.position = to;
			return CollisionFlags.None;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		// the colliders that bodies meet and rays hit: no triggers, no wheel colliders
		internal static Collider[] Solids()
		{
			return Engine.objects.SelectMany(o => o.GetComponents<Collider>()).Where(c => !c.isTrigger && !(c is WheelCollider)).ToArray();
		}

		// the nearest hit within distance, leaving out colliders that hold the ray's start
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			direction = direction * (1 / direction.magnitude);
			float nearest = float.MaxValue;
			foreach (Collider collider in Solids())
			{
				Bounds b = collider.bounds;
				if (b.Contains(origin))
				{
					continue;
				}
				float enter = 0;
				float exit = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z };
				float[] d = { direction.x, direction.y, direction.z };
				float[] min = { b.min.x, b.min.y, b.min.z };
				float[] max = { b.max.x, b.max.y, b.max.z };
				for (int i = 0; i < 3; i++)
				{
					if (d[i] == 0)
					{
						if (o[i] < min[i] || o[i] > max[i])
						{
							exit = -1;
						}
						continue;
					}
					float t1 = (min[i] - o[i]) / d[i];
					float t2 = (max[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter <= exit && enter <= distance && enter < nearest)
				{
					nearest = enter;
				}
			}
			hitInfo = new RaycastHit { point = origin + direction * nearest };
			return nearest <= distance;
		}
	}
}

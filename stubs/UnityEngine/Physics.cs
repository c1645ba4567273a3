// Stand-in for the Unity engine, which is not rebuilt here: raycasts against the scene's axis-aligned
// box colliders, and wheel colliders with no vehicle physics (their rpm and ground hit are what the
// host reports). Only the members that src/ and example/ call.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public class Collider : Component
	{
		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		//the box does not turn with its object; a ray that starts inside it does not hit it, as in Unity.
		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 c = transform.position + center;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float low = c[i] - size[i] / 2, high = c[i] + size[i] / 2, o = ray.origin[i], d = ray.direction[i];
				if (d == 0)
				{
					if (o < low || o > high)
						return false;
					continue;
				}
				float t1 = (low - o) / d, t2 = (high - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (near > far || near < 0 || near > maxDistance)
				return false;
			hitInfo.point = ray.origin + ray.direction * near;
			hitInfo.distance = near;
			return true;
		}
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float suspensionDistance = 0.3f;
		public float radius = 0.5f;
		public float steerAngle, motorTorque, brakeTorque;
		//reported by the host: there is no vehicle physics.
		public float rpm;
		public bool isGrounded;
		public WheelHit groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit;
			return isGrounded;
		}
	}

	public static class Physics
	{
		//the nearest hit on any of the scene's colliders.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool any = false;
			Ray ray = new Ray(origin, direction.normalized);
			foreach (GameObject g in GameObject.scene)
				foreach (Component c in g.components)
				{
					RaycastHit hit;
					if (c is Collider && ((Collider)c).Raycast(ray, out hit, maxDistance) && (!any || hit.distance < hitInfo.distance))
					{
						hitInfo = hit;
						any = true;
					}
				}
			return any;
		}
	}
}

/*
 * Keeps a visible wheel model on its WheelCollider each frame. It places the model at the ground
 * contact or at full suspension drop, turns it by the steer angle and accumulated spin, and spawns
 * SlipPrefab at the contact while sideways slip is high.
 */
using UnityEngine;

public class wheelAlignment : MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	public GameObject SlipPrefab;
	public float RotationValue = 0.0f;

	void Update()
	{
		RaycastHit Hit;
		Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);

		// The ray reaches suspensionDistance + radius below the collider center. On a hit the
		// wheel center sits one radius above the hit point; otherwise it sits at full suspension
		// extension.
		if (Physics.Raycast(ColliderCenterPoint, -CorrespondingCollider.transform.up, out Hit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
		{
			transform.position = Hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
		}
		else
		{
			transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
		}

		transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// 360 / 60 is the integer 6, which turns rpm into degrees per second: 100 rpm over 0.02 s
		// adds 12 degrees.
		RotationValue += CorrespondingCollider.rpm * (360 / 60) * Time.deltaTime;

		WheelHit Hit2;
		CorrespondingCollider.GetGroundHit(out Hit2);
		// One instance is spawned on every frame that the slip stays above 1.5.
		if ((Mathf.Abs(Hit2.sidewaysSlip) > 1.5f) && SlipPrefab != null)
		{
			Instantiate(SlipPrefab, Hit2.point, Quaternion.identity);
		}
	}
}

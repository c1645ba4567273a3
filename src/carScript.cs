using UnityEngine;

//drives the bus: multiTouch sets the wheel, gas and brake inputs, and each physics step hands them to the wheel colliders.
public class carScript : MonoBehaviour
{
	public static float direksiyon;
	public static float motorInput;
	public static float fren;
	public WheelCollider onSolTeker;
	public WheelCollider onSagTeker;
	public WheelCollider arkaSolTeker;
	public WheelCollider arkaSagTeker;
	public float maxDonus = 30.0f;
	public float motorGucu = 500.0f;
	public float frenGucu = 100.0f;

	void FixedUpdate()
	{
		onSolTeker.steerAngle = direksiyon * maxDonus;
		onSagTeker.steerAngle = direksiyon * maxDonus;
		arkaSolTeker.motorTorque = motorInput * motorGucu;
		arkaSagTeker.motorTorque = motorInput * motorGucu;
		onSolTeker.brakeTorque = fren * frenGucu;
		onSagTeker.brakeTorque = fren * frenGucu;
		arkaSolTeker.brakeTorque = fren * frenGucu;
		arkaSagTeker.brakeTorque = fren * frenGucu;
	}
}

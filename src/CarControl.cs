using System;
using UnityEngine;

/// <summary>
/// Drives the two front wheels. gaz and fren put a motor or brake torque on both while held, and
/// direksiyon turns both. The callers divide the steering by the speed, so at a standstill the input is
/// +-infinity (full lock) or NaN (the wheel is centred: straight ahead).
/// </summary>
[System.Serializable]
public class CarControl : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;

	const float motortorku = 400;
	const float frentorku = 1000;
	const float enbuyukaci = 30;

	public void gaz(bool basili)
	{
		FrontLeftWheel.motorTorque = basili ? motortorku : 0;
		FrontRightWheel.motorTorque = basili ? motortorku : 0;
	}

	public void fren(bool basili)
	{
		FrontLeftWheel.brakeTorque = basili ? frentorku : 0;
		FrontRightWheel.brakeTorque = basili ? frentorku : 0;
	}

	/// <summary>The input is clamped to -1..1 and scaled to the largest steer angle.</summary>
	public void direksiyon(double deger)
	{
		if (double.IsNaN(deger))
			deger = 0;
		float aci = (float)(Math.Clamp(deger, -1, 1) * enbuyukaci);
		FrontLeftWheel.steerAngle = aci;
		FrontRightWheel.steerAngle = aci;
	}
}

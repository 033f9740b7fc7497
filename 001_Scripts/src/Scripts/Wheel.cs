/*
 * Places the visible wheel at the raycast contact point, raised by the collider radius. On a miss
 * it places it at full suspension drop. The wheel spins by rpm and turns by the collider's steer
 * angle.
 */
using System;
using UnityEngine;

[Serializable]
public class Wheel : MonoBehaviour
{
	public WheelCollider wCollider;

	private float wheelRotation;

	public Wheel()
	{
		return;
	}

	public virtual void Awake()
	{
		wheelRotation = 0;
		return;
	}

	public virtual void Update()
	{
		RaycastHit hit;
		Vector3 wheelPos;
		if (!Physics.Raycast(wCollider.transform.position, -wCollider.transform.up, out hit, wCollider.radius + wCollider.suspensionDistance))
		{
			wheelPos = wCollider.transform.position - wCollider.transform.up * wCollider.suspensionDistance;
		}
		else
		{
			wheelPos = hit.point + wCollider.transform.up * wCollider.radius;
		}
		transform.position = wheelPos;
		transform.rotation = wCollider.transform.rotation * Quaternion.Euler(wheelRotation, wCollider.steerAngle, 0);
		// rpm × 6 gives degrees per second (360/60); for example, 100 rpm turns 600° per second.
		wheelRotation = wheelRotation + wCollider.rpm * 6 * Time.deltaTime;
		return;
	}
}

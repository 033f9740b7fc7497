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
		wheelRotation = (float)0;
		return;
	}

	public virtual void Update()
	{
		RaycastHit raycastHit;
		Vector3 vector3;
		raycastHit = default(RaycastHit);
		vector3 = default(Vector3);
		if (!Physics.Raycast(wCollider.transform.position, -wCollider.transform.up, out raycastHit, wCollider.radius + wCollider.suspensionDistance))
		{
			vector3 = wCollider.transform.position - wCollider.transform.up * wCollider.suspensionDistance;
		}
		else
		{
			vector3 = raycastHit.point + wCollider.transform.up * wCollider.radius;
		}
		transform.position = vector3;
		transform.rotation = wCollider.transform.rotation * Quaternion.Euler(wheelRotation, wCollider.steerAngle, (float)0);
		wheelRotation = wheelRotation + wCollider.rpm * 6 * Time.deltaTime;
		return;
	}
}

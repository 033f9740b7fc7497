using UnityEngine;

public class Wheel : MonoBehaviour 
{
	public WheelCollider wCollider;

	private float wheelRotation;		//the rotation of the wheel, towards turning left or right

	void Awake()
	{
		wheelRotation = 0f;
	}


	void Update () 
	{

		RaycastHit hit;
		Vector3 wheelPos;

		//wheel suspension
		if(Physics.Raycast( wCollider.transform.position, -wCollider.transform.up, out hit, wCollider.radius + wCollider.suspensionDistance))
		{
			// Puts the mesh centre one radius above the ground contact.
			wheelPos = (hit.point + wCollider.transform.up * wCollider.radius);
		}
		else
		{
			//if it cant do a raycast to the wheel, raycast to the maximum in air position
			wheelPos = wCollider.transform.position - wCollider.transform.up*wCollider.suspensionDistance;
		}

		//pass position to this object
		transform.position = wheelPos;

		
		//to rotate the wheel forward and left/right
		transform.rotation = wCollider.transform.rotation * Quaternion.Euler(wheelRotation,wCollider.steerAngle,0);
		
		//add this to the main wheel rotation variable
		wheelRotation += wCollider.rpm * 6.0f*Time.deltaTime;
	}
}

/*
 * Reports to game each frame whether the car is parked in this spot. It counts objects tagged
 * carsensor whose positions lie inside this collider's bounds, and needs at least four of them
 * plus a low speed.
 */
using System;
using UnityEngine;

[Serializable]
public class CarParkingSpot : MonoBehaviour
{
	private bool parked;

	private game gameScript;

	public CarParkingSpot()
	{
		return;
	}

	public virtual void Start()
	{
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<game>();
		return;
	}

	public virtual void Update()
	{
		int sensorPoint = 0;
		GameObject carObject = GameObject.FindGameObjectWithTag("car");
		// With no car in the scene, carParked keeps its previous value.
		if (carObject)
		{
			Bounds bound = gameObject.collider.bounds;
			GameObject[] sensors = GameObject.FindGameObjectsWithTag("carsensor");
			for (int i = 0; i < sensors.Length; i++)
			{
				if (bound.Contains(sensors[i].transform.position))
				{
					sensorPoint++;
				}
			}
			if (sensorPoint < 4)
			{
				gameScript.carParked = false;
			}
			else
			{
				// Speed times 3.6 must be under 0.5: 0.1 gives 0.36 (parked), 0.2 gives 0.72 (not
				// parked).
				float speed = carObject.rigidbody.velocity.magnitude * 3.6f;
				if (speed < 0.5)
				{
					gameScript.carParked = true;
				}
				else
				{
					gameScript.carParked = false;
				}
			}
		}
		return;
	}
}

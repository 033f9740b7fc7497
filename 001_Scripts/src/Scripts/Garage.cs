/*
 * Runs the car and trailer parking checks from one collider, switched by parkCar and parkTrailer.
 * The car needs four carsensor objects inside the bounds and the trailer needs five sensor
 * objects. Both also need velocity × 3.6 under 0.5, and each writes its own flag on game.
 */
using System;
using UnityEngine;

[Serializable]
public class Garage : MonoBehaviour
{
	public bool parkCar;

	public bool parkTrailer;

	private game gameScript;

	public Garage()
	{
		return;
	}

	public virtual void Start()
	{
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<game>();
		// If both options are ticked, only the car check runs.
		if (parkCar)
		{
			parkTrailer = false;
		}
		return;
	}

	public virtual void Update()
	{
		if (parkCar)
		{
			int sensorPoint = 0;
			GameObject carObject = GameObject.FindGameObjectWithTag("car");
			// No tagged car means carParked is left unchanged.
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
		}
		if (parkTrailer)
		{
			int sensorPoint = 0;
			GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");
			// No tagged trailer means trailerParked is left unchanged.
			if (trailerObject)
			{
				Bounds bound = gameObject.collider.bounds;
				GameObject[] sensors = GameObject.FindGameObjectsWithTag("sensor");
				for (int i = 0; i < sensors.Length; i++)
				{
					if (bound.Contains(sensors[i].transform.position))
					{
						sensorPoint++;
					}
				}
				// The trailer needs five points inside; four or fewer counts as not parked.
				if (sensorPoint < 5)
				{
					gameScript.trailerParked = false;
				}
				else
				{
					float speed = trailerObject.rigidbody.velocity.magnitude * 3.6f;
					if (speed < 0.5)
					{
						gameScript.trailerParked = true;
					}
					else
					{
						gameScript.trailerParked = false;
					}
				}
			}
		}
		return;
	}
}

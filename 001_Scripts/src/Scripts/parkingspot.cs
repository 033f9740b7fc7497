/*
 * Reports to game each frame whether the trailer is parked here. It counts sensor-tagged objects
 * whose positions lie inside this collider's bounds, and needs at least five of them with velocity
 * × 3.6 under 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class parkingspot : MonoBehaviour
{
	private bool parked;

	private game gameScript;

	public parkingspot()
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
		GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");
		// With no trailer, trailerParked keeps its previous value.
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
			if (sensorPoint < 5)
			{
				gameScript.trailerParked = false;
			}
			else
			{
				// 0.1 gives 0.36 (parked); 0.2 gives 0.72 (not parked).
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
		return;
	}
}

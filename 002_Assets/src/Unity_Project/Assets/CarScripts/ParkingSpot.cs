using UnityEngine;

/// <summary>
/// Sets Game.trailerParked when at least five sensor objects lie inside this collider's bounds and
/// the trailer is below 0.5 km/h.
/// </summary>
public class ParkingSpot : MonoBehaviour 
{
	private bool parked = false;
	
	private Game gameScript;

	private void Start()
	{
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<Game>();
	}

	private void Update()
	{
		int sensorPoint = 0;
		Bounds bound;

		GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");

		//if there is the trailer reference
		if(trailerObject)
		{
			bound = gameObject.collider.bounds;
	
	
			//look for all the sensors in the scene
			GameObject[] sensors = GameObject.FindGameObjectsWithTag("sensor");
			foreach(GameObject obj in sensors)
			{
				//if the parking spot contains this object, then add one to the count
				if( bound.Contains(obj.transform.position) )
				{
					sensorPoint ++;
				}
			}

			//if count is equal or grater than 5, then check for speed
			if(sensorPoint >= 5)
			{
				// m/s times 3.6 gives km/h, so 0.5 km/h is about 0.14 m/s.
				float speed = trailerObject.rigidbody.velocity.magnitude*3.6f;
				//if speed is zero, then trailerParked is true
				if( speed < 0.5f)
				{
					gameScript.trailerParked = true;
				}
				else
				{
					gameScript.trailerParked = false;
				}
			}
			else
			{
				gameScript.trailerParked = false;
			}
		}
	}
}

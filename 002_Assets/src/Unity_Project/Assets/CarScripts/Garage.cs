using UnityEngine;

/// <summary>
/// Car check needs at least 4 carsensor objects inside the bounds. Trailer check needs at least 5
/// sensor objects. Both also need speed under 0.5 km/h.
/// </summary>
public class Garage : MonoBehaviour 
{
	public bool parkCar;		//set this garage as a parking spot for the car obj only
	public bool parkTrailer;	//set this garage as a parking spot for the car and trailer obj

	private Game gameScript;	//ref to game script

	void Start()
	{
		//set ref to game script
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<Game>();

		// Only one check ever runs per garage. parkCar wins, and parkTrailer alone runs just the
		// trailer check.
		if(parkCar)
		{
			parkTrailer = false;
		}
	}

	void Update()
	{
		if(parkCar)
		{
			//number of points
			int sensorPoint = 0;
			Bounds bound;

			GameObject carObject = GameObject.FindGameObjectWithTag("car");

			//if there is a car
			if(carObject)
			{
				bound = gameObject.collider.bounds;
				
				
				//look for all the sensors in the scene
				GameObject[] sensors = GameObject.FindGameObjectsWithTag("carsensor");
				foreach(GameObject obj in sensors)
				{
					//if the parking spot contains this object, then add one to the count
					if( bound.Contains(obj.transform.position) )
					{
						sensorPoint ++;
					}
				}
				
				//if count is equal or grater than lets say 4, then check for speed
				if(sensorPoint >= 4)
				{
					// m/s times 3.6 gives km/h. The 0.5 km/h threshold is about 0.14 m/s.
					float speed = carObject.rigidbody.velocity.magnitude*3.6f;
					//if speed is zero, then carParking is true
					if( speed < 0.5f)
					{
						gameScript.carParked = true;
					}
					else
					{
						gameScript.carParked = false;
					}
				}
				else
				{
					gameScript.carParked = false;
				}
			}
		}

		if(parkTrailer)
		{		
			//number of points
			int sensorPoint = 0;			
			Bounds bound;

			GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");
			
			//if there is a trailer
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
}

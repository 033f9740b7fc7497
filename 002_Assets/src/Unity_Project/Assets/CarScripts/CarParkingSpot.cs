using UnityEngine;

/// <summary>
/// Sets Game.carParked when at least four carsensor objects lie inside this collider's bounds and
/// the car is nearly still.
/// </summary>
public class CarParkingSpot : MonoBehaviour 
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
				if(speed < 0.5f)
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
}

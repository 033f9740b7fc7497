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
		int num;
		Bounds bound;
		GameObject[] gameObjectArray;
		GameObject[] gameObjectArray1;
		float single;
		num = (int)default(int);
		bound = default(Bounds);
		single = (float)default(float);
		GameObject carObject = GameObject.FindGameObjectWithTag("car");
		if (carObject)
		{
			bound = gameObject.collider.bounds;
			gameObjectArray1 = GameObject.FindGameObjectsWithTag("carsensor");
			gameObjectArray = gameObjectArray1;
			for (int i = 0; i < (int)gameObjectArray.Length; i = i + 1)
			{
				if (bound.Contains(gameObjectArray[i].transform.position))
				{
					num = num + 1;
				}
			}
			if (num < 4)
			{
				gameScript.carParked = false;
			}
			else
			{
				single = carObject.rigidbody.velocity.magnitude * 3.6f;
				if ((double)single < 0.5)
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

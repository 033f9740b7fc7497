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
		if (parkCar)
		{
			parkTrailer = false;
		}
		return;
	}

	public virtual void Update()
	{
		int num;
		Bounds bound;
		GameObject[] gameObjectArray;
		GameObject[] gameObjectArray1;
		float single;
		int num1;
		Bounds bound1;
		GameObject[] gameObjectArray2;
		GameObject[] gameObjectArray3;
		float single1;
		if (parkCar)
		{
			num = (int)default(int);
			bound = default(Bounds);
			single = (float)default(float);
			GameObject carObject = GameObject.FindGameObjectWithTag("car");
			if (carObject)
			{
				bound = gameObject.collider.bounds;
				gameObjectArray1 = GameObject.FindGameObjectsWithTag("carsensor");
				gameObjectArray = gameObjectArray1;
				int num2 = 0;
				GameObject[] gameObjectArray4 = gameObjectArray;
				for (int i = gameObjectArray4.Length; num2 < i; num2++)
				{
					if (bound.Contains(gameObjectArray4[num2].transform.position))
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
		}
		if (parkTrailer)
		{
			num1 = (int)default(int);
			bound1 = default(Bounds);
			single1 = (float)default(float);
			GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");
			if (trailerObject)
			{
				bound1 = gameObject.collider.bounds;
				gameObjectArray3 = GameObject.FindGameObjectsWithTag("sensor");
				gameObjectArray2 = gameObjectArray3;
				int num3 = 0;
				GameObject[] gameObjectArray5 = gameObjectArray2;
				for (int j = gameObjectArray5.Length; num3 < j; num3++)
				{
					if (bound1.Contains(gameObjectArray5[num3].transform.position))
					{
						num1 = num1 + 1;
					}
				}
				if (num1 < 5)
				{
					gameScript.trailerParked = false;
				}
				else
				{
					single1 = trailerObject.rigidbody.velocity.magnitude * 3.6f;
					if ((double)single1 < 0.5)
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

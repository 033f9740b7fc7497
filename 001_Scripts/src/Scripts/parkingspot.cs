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
		int num;
		Bounds bound;
		GameObject[] gameObjectArray;
		GameObject[] gameObjectArray1;
		float single;
		num = (int)default(int);
		bound = default(Bounds);
		single = (float)default(float);
		GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");
		if (trailerObject)
		{
			bound = gameObject.collider.bounds;
			gameObjectArray1 = GameObject.FindGameObjectsWithTag("sensor");
			gameObjectArray = gameObjectArray1;
			for (int i = 0; i < (int)gameObjectArray.Length; i = i + 1)
			{
				if (bound.Contains(gameObjectArray[i].transform.position))
				{
					num = num + 1;
				}
			}
			if (num < 5)
			{
				gameScript.trailerParked = false;
			}
			else
			{
				single = trailerObject.rigidbody.velocity.magnitude * 3.6f;
				if ((double)single < 0.5)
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

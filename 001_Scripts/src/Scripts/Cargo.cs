/*
 * Lowers the cargo's centre of mass. Any collision with an object not tagged trailer or crate
 * reports lost cargo through the car.
 */
using System;
using UnityEngine;

[Serializable]
public class Cargo : MonoBehaviour
{
	private Car carScript;

	public Cargo()
	{
		return;
	}

	public virtual void Awake()
	{
		gameObject.rigidbody.centerOfMass = new Vector3(0, -0.35f, 0);
		carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
		return;
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		string tag = col.gameObject.tag;
		if (tag != "trailer" && tag != "crate")
		{
			carScript.LostObject();
		}
		return;
	}
}

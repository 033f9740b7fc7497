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
		gameObject.rigidbody.centerOfMass = new Vector3((float)0, -0.35f, (float)0);
		carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
		return;
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		string str;
		str = col.gameObject.tag;
		if ((str != "trailer" && str != "crate"))
		{
			carScript.LostObject();
		}
		return;
	}
}

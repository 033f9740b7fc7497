/*
 * When the trailer hits one of the listed obstacle tags, it calls Car.Crashed, which ends the
 * round the same way a car crash does.
 */
using System;
using UnityEngine;

[Serializable]
public class Trailer : MonoBehaviour
{
	private Car carScript;

	public Trailer()
	{
		return;
	}

	public virtual void Awake()
	{
		carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
		return;
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		string tag = col.gameObject.tag;
		if (tag == "cone" || tag == "baricade" || tag == "fence" || tag == "pole" || tag == "garadge" || tag == "block" || tag == "pipe")
		{
			carScript.Crashed();
		}
		return;
	}
}

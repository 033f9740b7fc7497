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
		string str;
		str = null;
		str = col.gameObject.tag;
		if ((str == "cone" || str == "baricade" || str == "fence" || str == "pole" || str == "garadge" || str == "block" || str == "pipe"))
		{
			carScript.Crashed();
		}
		return;
	}
}

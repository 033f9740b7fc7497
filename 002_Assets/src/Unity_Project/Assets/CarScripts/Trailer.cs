/*
 * Reports a crash to the car's Car component, found by tag when the trailer wakes, whenever the
 * trailer hits a listed obstacle tag.
 */
using UnityEngine;

public class Trailer : MonoBehaviour 
{
	private Car carScript;

	
	private void Awake()
	{
		carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
	}

	void OnCollisionEnter(Collision col)
	{
		string tag = col.gameObject.tag;
		if( tag == "cone" || tag == "baricade" || tag == "fence" || 
			tag == "pole" || tag == "garadge" || tag == "block" || tag == "pipe")
		{
			// make controlls disabled
			carScript.Crashed();
		}
	}
}

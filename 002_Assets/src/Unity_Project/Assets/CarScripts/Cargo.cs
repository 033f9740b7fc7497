using UnityEngine;


/// <summary>
/// Reports lost cargo through the car. Contact with anything not tagged trailer or crate counts,
/// including untagged objects.
/// </summary>
public class Cargo : MonoBehaviour 
{
	private Car carScript;


	private void Awake()
	{
		//lowers the center of mass down so the crates does not flip with the slightest touch
		gameObject.rigidbody.centerOfMass = new Vector3(0,-0.35f,0);
		
		//gets access to car script
		carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
	}


	void OnCollisionEnter(Collision col)
	{
		string tag = col.gameObject.tag;

		//if this object hit something that is not a entity of the truck then restart level
		if( tag != "trailer" && tag != "crate" )
		{
			carScript.LostObject();
		}
	}
}

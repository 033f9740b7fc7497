using UnityEngine;

/// <summary>
/// Hitch logic for the trailer. Being kinematic means connected, and Update copies that to
/// Game.connected every frame.
/// </summary>
public class Guide : MonoBehaviour 
{
	public float connectSpeed;
	private Vector3 cPos;					//trailer start pos

	private Vector3 hookPos;				//hook pos
	private float timer;					//moving the trailer toward the hook position
	private bool connect = false;			//if this trailer is getting connected
	
	private GameObject hookObj;				//ref to hook obj

	private Game gameScript;				//ref to game script



	private void Start()
	{
		//get ref to the game script
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<Game>();
	}


	private void Update()
	{
		if(gameObject.rigidbody.isKinematic == true)
		{
			gameScript.connected = true;
		}
		else
		{
			gameScript.connected = false;
		}
	}
	

	private void FixedUpdate()
	{
		//if the connect phase is true lerp the trailer to the hook
		ConnectTrailer();
	}



	/// <summary>
	/// Records the start and the hook. FixedUpdate then moves the trailer over until it is parented
	/// to the hook.
	/// </summary>
	public void MakeConnection()
	{
		//set trailer to kinematic so its not influenced by physics and pass it on to a new position
		rigidbody.isKinematic = true;
		
		//connecting stuff
		cPos = transform.position;
		hookObj = GameObject.FindGameObjectWithTag("hook");
		hookPos = hookObj.transform.position;
		connect = true;
	}

	/// <summary>
	/// This does not clear connect. A detach during the move is undone when the move finishes.
	/// </summary>
	public void DisconnectTrailer()
	{
		gameObject.transform.parent = null;
		rigidbody.isKinematic = false;
	}


	public void ConnectTrailer()
	{
		//if its connecting then...
		if(connect == true)
		{
			//it takes a second to connect the trailer
			if(timer < 1)
			{
				// timer runs from 0 to 1 at connectSpeed per second. A connectSpeed of 2 takes
				// half a second.
				timer += connectSpeed * Time.deltaTime;

				// The hook is re-read each step, so the trailer follows a moving truck from its
				// fixed start point.
				hookPos = hookObj.transform.position;
				transform.position = Vector3.Lerp(cPos, hookPos,timer);
			}
			//when its done log this trailer as a child of the truck
			else
			{
				transform.position = hookPos;
				connect = false;
				timer = 0;	//ensure timer is set to zero for the next connection

				//set this trailer as a child of the truck
				gameObject.transform.parent = hookObj.transform;
			}
		}
	}
}

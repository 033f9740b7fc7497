using UnityEngine;

/// <summary>
/// Drives the four wheel colliders from the on-screen pads. After crashed, lostObj or outOfTime is
/// set, the gas pad is ignored. After clear is set, the brakes are forced on.
/// </summary>
public class Car : MonoBehaviour 
{
	public WheelCollider frontRight;
	public WheelCollider frontLeft;

	public WheelCollider backRight;
	public WheelCollider backLeft;

	//stats
	public float maxAngle;				//max turning angle for the wheels
	public float maxTorque;				//Torque applied on the wheels when moving
	public int brakeTorque;				//torque applied on the wheel when breaking

	private float wheelAngle;			//the angle of the wheel
	public float turnSpeed;				//turn speed of the wheel

	private bool lostObj = false;		//if you lost the obj
	private bool crashed = false;		//if you crashed
	private bool outOfTime = false;		//if you run out of time
	private bool clear = false;			//if you finished the game

	private Game gameScript;

	private Joystick joySteer;			//steer pad joystick
	private Joystick joyGas;			//gas pad joystick
	private Joystick joyBrake;			//brake pad joystick
	private Joystick joyConnect;		//connect pad joystick

	private int carSpeed = 0;

	private bool connectPhase = false;	//for the connected buttons



	private void Start()
	{
		//lowers the center of mass down so the car doesnt flip easy
		rigidbody.centerOfMass = new Vector3(0,-0.05f,0);
		
		//gets access to game script
		gameScript = GameObject.FindGameObjectWithTag("game")
						.GetComponent<Game>();

		//initialises joysticks
		joySteer = GameObject.Find("Single Joystick").GetComponent<Joystick>();
		joyBrake = GameObject.Find("Brake Pad").GetComponent<Joystick>();
		joyGas = GameObject.Find("Gas Pad").GetComponent<Joystick>();
		joyConnect = GameObject.Find("Connect Pad").GetComponent<Joystick>();
	}
	

	private void FixedUpdate()
	{
		//-- BREAK TO ALWAYS WORK, EVEN WITH ANOTHER TOUCH -//
		//-------------------------------------------------//
		if(joyBrake.tapCount == 0)
		{
			// The cast happens before the multiply, so a magnitude of 2.9 becomes 2 and then 10.
			// This value is only refreshed while the brake is not held, so it stays frozen during
			// a brake press.
			carSpeed = (int)rigidbody.velocity.magnitude*5;
		}


		// carSpeed is frozen while braking, so a brake pressed at speed keeps braking until it is
		// released. Reverse starts only on a press made while the reading is already 0.
		if(joyBrake.tapCount > 0 || clear == true)
		{
			// carSpeed is a non-negative int here, so this holds once the velocity magnitude
			// reaches 1 (the reading is then 5).
			if( carSpeed > 0.01 || carSpeed < -0.01 || clear == true )		//if we still moving or the level is clear, then apply brake torque
			{
				backLeft.brakeTorque = brakeTorque;
				backRight.brakeTorque = brakeTorque;
				frontLeft.brakeTorque = brakeTorque;
				frontRight.brakeTorque = brakeTorque;

				backLeft.motorTorque = 0;
				backRight.motorTorque = 0;
				frontLeft.motorTorque = 0;
				frontRight.motorTorque = 0;
			}
			else											//if we are not moving and our brake is pressed, then apply reverse torque							
			{
				backRight.brakeTorque = 0;
				backLeft.brakeTorque = 0;
				frontRight.brakeTorque = 0;
				frontLeft.brakeTorque = 0;

				// Torque is scaled by the fixed step. With a 0.02 step, a maxTorque of 5000 gives
				// 100.
				backRight.motorTorque = maxTorque * -1f * Time.deltaTime;
				backLeft.motorTorque = maxTorque * -1f * Time.deltaTime;
				frontRight.motorTorque = maxTorque * -1f * Time.deltaTime;
				frontLeft.motorTorque = maxTorque * -1f * Time.deltaTime;
			}
		}


		//-- GAS -//
		//-------//
		else									//if brake is not pressed, then allow the gas input
		{
			backRight.brakeTorque = 0;
			backLeft.brakeTorque = 0;
			frontRight.brakeTorque = 0;
			frontLeft.brakeTorque = 0;

			// Gas needs the pad touched and no end state set. Otherwise motor torque is zeroed so
			// the car coasts.
			if(joyGas.tapCount > 0 && crashed == false && lostObj == false && outOfTime == false && clear == false)
			{	
				backRight.motorTorque = maxTorque * 1 * Time.deltaTime;
				backLeft.motorTorque = maxTorque * 1 * Time.deltaTime;
				frontRight.motorTorque = maxTorque * 1 * Time.deltaTime;
				frontLeft.motorTorque = maxTorque * 1 * Time.deltaTime;
			}
			else
			{
				backRight.motorTorque = 0;
				backLeft.motorTorque = 0;
				frontLeft.motorTorque = 0;
				frontRight.motorTorque = 0;
			}
		}



		//-- TURNING -//
		//-----------//
		if(joySteer.position.x != 0)
		{
			// The angle only changes while the stick is off centre. It keeps its value when the
			// stick is released and is never recentred here.
			var inputValue = joySteer.position.x;
			if (inputValue < 0) 
			{
				// This can step past -maxAngle by up to turnSpeed*deltaTime. The next step with
				// the same input snaps it back to the limit.
				if(wheelAngle > -maxAngle)
				{
					wheelAngle -= turnSpeed*Time.deltaTime;
				}
				else
				{
					wheelAngle = -maxAngle;
				}

			}
			if (inputValue > 0) 
			{
				if(wheelAngle < maxAngle)
				{
					wheelAngle += turnSpeed*Time.deltaTime;
				}
				else
				{
					wheelAngle = maxAngle;
				}
			}

			//set the wheel angle to the front two wheels
			frontRight.steerAngle = wheelAngle;
			frontLeft.steerAngle = wheelAngle;
		}
	}



	private void Update()
	{
		//--CONNECTING AND DISCONNECTING TRAILERS TO THE TRUCK---//
		//------------------------------------------------------//
		if(joyConnect.tapCount > 0)
		{	
			// connectPhase makes a held touch act once. It resets only when the connect pad has no
			// taps.
			if(connectPhase == false)
			{
				//get a ref to the trailer and the hook object from which to connect
				GameObject trailerRef = GameObject.FindGameObjectWithTag("guide");
				GameObject hookRef = GameObject.FindGameObjectWithTag("hook");


				//if the trailer and the hook exist and are close enough, then connect them
				if(trailerRef != null && hookRef != null)
				{
					float dist = Vector3.Distance(trailerRef.transform.position, hookRef.transform.position); 
					// Within 0.3 units, the same tap connects a trailer that is not kinematic and
					// detaches a kinematic one. Only the first objects tagged "guide" and "hook"
					// are checked.
					if(dist < 0.3f)
					{
						if(trailerRef.rigidbody.isKinematic == false)
						{
							trailerRef.GetComponent<Guide>().MakeConnection();
						}
						else
						{
							trailerRef.GetComponent<Guide>().DisconnectTrailer();
						}
					}
				}

				connectPhase = true;
			}
		}
		else
		{
			connectPhase = false;
		}
	}
	


	void OnCollisionEnter(Collision col)
	{
		string tag = col.gameObject.tag;
		if( tag == "cone" || tag == "baricade" || tag == "crate" || tag == "fence" || 
			tag == "pole" || tag == "wall" || tag == "block" || tag == "pipe")
		{
			Crashed();
		}
	}


	/// <summary>
	/// This can run on every listed collision. Each call sets the same flags again and re-notifies
	/// Game.
	/// </summary>
	public void Crashed()
	{
		crashed = true;

		Debug.LogError("Collision");
		if(gameScript == null)
		{
			Debug.LogError("No se encontroooo!!!");
		}
		else
		{
			Debug.LogError("Ok");
		}

		gameScript.Crashed();
	}

	public void LostObject()
	{
		lostObj = true;
		gameScript.CargoLost();
	}
	/// <summary>
	/// These only block gas (OutOfTime) or force the brakes (Clear). Game calls them when the level
	/// ends.
	/// </summary>
	public void OutOfTime()
	{
		outOfTime = true;
	}
	public void Clear()
	{
		clear = true;
	}

}

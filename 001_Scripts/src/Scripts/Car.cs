/*
 * Drives a car with four wheel colliders from on-screen pads on every physics step, and records
 * how the round ended. Start finds the game controller and the steer, brake and gas pads.
 * FixedUpdate reads their tap counts and stick position to set motor torque, brake torque and
 * steering. Hitting a listed obstacle calls Crashed, which flags the car and tells game. game
 * calls OutOfTime and Clear, and Cargo calls LostObject. Once any end flag is set, the gas pad
 * gives no forward torque.
 */
using System;
using UnityEngine;

[Serializable]
public class Car : MonoBehaviour
{
	public WheelCollider frontRight;

	public WheelCollider frontLeft;

	public WheelCollider backRight;

	public WheelCollider backLeft;

	public float maxAngle;

	/// <summary>
	/// Multiplied by Time.deltaTime before use; for example, 5000 at a 0.02 s fixed step applies
	/// 100 per wheel.
	/// </summary>
	public float maxTorque;

	public int brakeTorque;

	[HideInInspector]
	public float wheelAngle;

	public float turnSpeed;

	[HideInInspector]
	public bool lostObj;

	[HideInInspector]
	public bool crashed;

	[HideInInspector]
	public bool outOfTime;

	[HideInInspector]
	public bool clear;

	[HideInInspector]
	public game gameScript;

	public Joystick joySteer;

	public Joystick joyGas;

	public Joystick joyBrake;

	public Joystick joyConnect;

	/// <summary>
	/// Velocity magnitude times 5, cut to an int; updated only while the brake pad has no taps, so
	/// it keeps its last value while braking.
	/// </summary>
	public int carSpeed;

	private bool connectPhase;

	public Car()
	{
		return;
	}

	public virtual void Start()
	{
		// Lowers the centre of mass 0.05 below the body origin, making the car less likely to tip.
		rigidbody.centerOfMass = new Vector3(0, -0.05f, 0);
		// Needs objects tagged "game" and named "Single Joystick", "Brake Pad" and "Gas Pad"; if
		// any is missing, the chained GetComponent throws a NullReferenceException.
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<game>();
		joySteer = GameObject.Find("Single Joystick").GetComponent<Joystick>();
		joyBrake = GameObject.Find("Brake Pad").GetComponent<Joystick>();
		joyGas = GameObject.Find("Gas Pad").GetComponent<Joystick>();
		return;
	}

	public virtual void FixedUpdate()
	{
		if (joyBrake.tapCount == 0)
		{
			carSpeed = (int)(rigidbody.velocity.magnitude * 5);
		}
		// Once clear is set, this test and the one at 98 both fail, so the full-brake branch runs
		// every step and holds the car.
		if (joyBrake.tapCount <= 0 && !clear)
		{
			backRight.brakeTorque = 0;
			backLeft.brakeTorque = 0;
			frontRight.brakeTorque = 0;
			frontLeft.brakeTorque = 0;
			if (joyGas.tapCount <= 0 || crashed || lostObj || outOfTime || clear)
			{
				backRight.motorTorque = 0;
				backLeft.motorTorque = 0;
				frontLeft.motorTorque = 0;
				frontRight.motorTorque = 0;
			}
			else
			{
				backRight.motorTorque = maxTorque * 1f * Time.deltaTime;
				backLeft.motorTorque = maxTorque * 1f * Time.deltaTime;
				frontRight.motorTorque = maxTorque * 1f * Time.deltaTime;
				frontLeft.motorTorque = maxTorque * 1f * Time.deltaTime;
			}
		}
		else
		{
			// Because carSpeed is an int, this is true only when it is exactly 0, that is, speed
			// under 0.2 (0.19 × 5 = 0.95 → 0); the brake pad then drives in reverse.
			if (carSpeed <= 0.01 && carSpeed >= -0.01 && !clear)
			{
				backRight.brakeTorque = 0;
				backLeft.brakeTorque = 0;
				frontRight.brakeTorque = 0;
				frontLeft.brakeTorque = 0;
				backRight.motorTorque = maxTorque * -1f * Time.deltaTime;
				backLeft.motorTorque = maxTorque * -1f * Time.deltaTime;
				frontRight.motorTorque = maxTorque * -1f * Time.deltaTime;
				frontLeft.motorTorque = maxTorque * -1f * Time.deltaTime;
			}
			else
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
		}
		// The angle moves turnSpeed degrees per second and is clamped to ±maxAngle. Near the limit
		// it can pass it by one step before snapping back: with maxAngle 30, -29.5 - 1 gives
		// -30.5, and the next step sets -30.
		if (joySteer.position.x != 0)
		{
			float inputValue = joySteer.position.x;
			if (inputValue < 0)
			{
				if (wheelAngle > -maxAngle)
				{
					wheelAngle = wheelAngle - turnSpeed * Time.deltaTime;
				}
				else
				{
					wheelAngle = -maxAngle;
				}
			}
			if (inputValue > 0)
			{
				wheelAngle = (wheelAngle < maxAngle ? wheelAngle + turnSpeed * Time.deltaTime : maxAngle);
			}
			frontRight.steerAngle = wheelAngle;
			frontLeft.steerAngle = wheelAngle;
		}
		return;
	}

	public virtual void Update()
	{
		return;
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		string tag = col.gameObject.tag;
		// Every contact with one of these tags calls Crashed again.
		if (tag == "cone" || tag == "baricade" || tag == "crate" || tag == "fence" || tag == "pole" || tag == "wall" || tag == "block" || tag == "pipe")
		{
			Crashed();
		}
		return;
	}

	public virtual void Crashed()
	{
		crashed = true;
		gameScript.Crashed();
		return;
	}

	public virtual void LostObject()
	{
		lostObj = true;
		gameScript.CargoLost();
		return;
	}

	/// <summary>
	/// Only sets the flag, because game.OutOfTime is the caller.
	/// </summary>
	public virtual void OutOfTime()
	{
		outOfTime = true;
		return;
	}

	/// <summary>
	/// Called by game.NextLevel; from then on FixedUpdate brakes.
	/// </summary>
	public virtual void Clear()
	{
		clear = true;
		return;
	}
}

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

	public int carSpeed;

	private bool connectPhase;

	public Car()
	{
		return;
	}

	public virtual void Start()
	{
		rigidbody.centerOfMass = new Vector3((float)0, -0.05f, (float)0);
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<game>();
		joySteer = GameObject.Find("Single Joystick").GetComponent<Joystick>();
		joyBrake = GameObject.Find("Brake Pad").GetComponent<Joystick>();
		joyGas = GameObject.Find("Gas Pad").GetComponent<Joystick>();
		return;
	}

	public virtual void FixedUpdate()
	{
		bool flag;
		flag = true;
		if (joyBrake.tapCount == 0)
		{
			carSpeed = (int)(rigidbody.velocity.magnitude * 5);
		}
		if (joyBrake.tapCount <= 0 && clear != flag)
		{
			backRight.brakeTorque = (float)0;
			backLeft.brakeTorque = (float)0;
			frontRight.brakeTorque = (float)0;
			frontLeft.brakeTorque = (float)0;
			if (joyGas.tapCount <= 0 || crashed || lostObj || outOfTime || clear)
			{
				backRight.motorTorque = (float)0;
				backLeft.motorTorque = (float)0;
				frontLeft.motorTorque = (float)0;
				frontRight.motorTorque = (float)0;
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
			if ((double)carSpeed <= 0.01 && (double)carSpeed >= -0.01 && clear != flag)
			{
				backRight.brakeTorque = (float)0;
				backLeft.brakeTorque = (float)0;
				frontRight.brakeTorque = (float)0;
				frontLeft.brakeTorque = (float)0;
				backRight.motorTorque = maxTorque * -1f * Time.deltaTime;
				backLeft.motorTorque = maxTorque * -1f * Time.deltaTime;
				frontRight.motorTorque = maxTorque * -1f * Time.deltaTime;
				frontLeft.motorTorque = maxTorque * -1f * Time.deltaTime;
			}
			else
			{
				backLeft.brakeTorque = (float)brakeTorque;
				backRight.brakeTorque = (float)brakeTorque;
				frontLeft.brakeTorque = (float)brakeTorque;
				frontRight.brakeTorque = (float)brakeTorque;
				backLeft.motorTorque = (float)0;
				backRight.motorTorque = (float)0;
				frontLeft.motorTorque = (float)0;
				frontRight.motorTorque = (float)0;
			}
		}
		float single;
		if ((double)joySteer.position.x != 0)
		{
			single = joySteer.position.x;
			if (!(single >= 0))
			{
				if ((double)wheelAngle > (double)(-maxAngle))
				{
					wheelAngle = wheelAngle - turnSpeed * Time.deltaTime;
				}
				else
				{
					wheelAngle = -maxAngle;
				}
			}
			if (!(single <= 0))
			{
				wheelAngle = ((!((double)wheelAngle < (double)maxAngle) ? maxAngle : wheelAngle + turnSpeed * Time.deltaTime));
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
		string str;
		str = null;
		str = col.gameObject.tag;
		if ((str == "cone" || str == "baricade" || str == "crate" || str == "fence" || str == "pole" || str == "wall" || str == "block" || str == "pipe"))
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

	public virtual void OutOfTime()
	{
		outOfTime = true;
		return;
	}

	public virtual void Clear()
	{
		clear = true;
		return;
	}
}

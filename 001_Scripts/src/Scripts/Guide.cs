/*
 * Attaches a trailer to a hook. MakeConnection makes the body kinematic and records the start and
 * hook positions. ConnectTrailer, run each FixedUpdate, moves the trailer toward the hook and at
 * the end parents it to the hook. DisconnectTrailer clears the parent and turns physics back on.
 * Update mirrors the kinematic state into game.connected.
 */
using System;
using UnityEngine;

[Serializable]
public class Guide : MonoBehaviour
{
	public float connectSpeed;

	private Vector3 cPos;

	private Vector3 hookPos;

	private float timer;

	private bool connect;

	private GameObject hookObj;

	private game gameScript;

	public Guide()
	{
		return;
	}

	public virtual void Start()
	{
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<game>();
		return;
	}

	public virtual void Update()
	{
		// Reports connected as soon as MakeConnection runs, before the trailer reaches the hook.
		if (!gameObject.rigidbody.isKinematic)
		{
			gameScript.connected = false;
		}
		else
		{
			gameScript.connected = true;
		}
		return;
	}

	public virtual void FixedUpdate()
	{
		ConnectTrailer();
		return;
	}

	public virtual void MakeConnection()
	{
		rigidbody.isKinematic = true;
		cPos = transform.position;
		hookObj = GameObject.FindGameObjectWithTag("hook");
		hookPos = hookObj.transform.position;
		connect = true;
		return;
	}

	public virtual void DisconnectTrailer()
	{
		gameObject.transform.parent = null;
		rigidbody.isKinematic = false;
		return;
	}

	public virtual void ConnectTrailer()
	{
		if (connect)
		{
			// At timer 1 the trailer snaps to the hook and is parented, so it then moves with the
			// hook.
			if (timer >= 1f)
			{
				transform.position = hookPos;
				connect = false;
				timer = 0;
				gameObject.transform.parent = hookObj.transform;
			}
			else
			{
				// The timer grows by connectSpeed per second, so 2 finishes in half a second.
				// hookPos is read again each step so the target follows a moving hook.
				timer = timer + connectSpeed * Time.deltaTime;
				hookPos = hookObj.transform.position;
				transform.position = Vector3.Lerp(cPos, hookPos, timer);
			}
		}
		return;
	}
}

/*
 * Moves a CharacterController using the Horizontal and Vertical axes in local space, plus jump and
 * gravity. Input is read only while grounded, and grounded comes from the previous Move's
 * CollisionFlags.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CharacterController)), Serializable]
public class FPSWalker : MonoBehaviour
{
	public float speed;

	public float jumpSpeed;

	public float gravity;

	private Vector3 moveDirection;

	private bool grounded;

	public FPSWalker()
	{
		speed = 6f;
		jumpSpeed = 8f;
		gravity = 20f;
		moveDirection = Vector3.zero;
		return;
	}

	public virtual void FixedUpdate()
	{
		CharacterController characterController = GetComponent<CharacterController>();
		if (grounded)
		{
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection = moveDirection * speed;
			if (Input.GetButton("Jump"))
			{
				moveDirection.y = jumpSpeed;
			}
		}
		// Gravity is added even when grounded, so Move keeps pushing down and CollidedBelow stays
		// set on the next step.
		moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
		grounded = (characterController.Move(moveDirection * Time.deltaTime) & CollisionFlags.CollidedBelow) != 0;
		return;
	}
}

/*
 * Drives the ship from input: FixedUpdate pushes and turns the body using the shared speed and
 * mobility totals, and Update sets the drag from the linearDrag flag and copies the velocity into
 * player.speedVector.
 */
using System;
using UnityEngine;

[Serializable]
public class playerMovement : MonoBehaviour
{
	public GameObject PlayerObject;

	public GameObject PlayerParent;

	private player playerScript;

	private Rigidbody2D TempRB;

	[NonSerialized]
	public static float linearDrag;

	public virtual void Start()
	{
		playerScript = (player)PlayerObject.GetComponent(typeof(player));
		TempRB = (Rigidbody2D)GetComponent(typeof(Rigidbody2D));
		linearDrag = 0f;
	}

	public virtual void FixedUpdate()
	{
		// Thrust applies only when the axis reads exactly 1; with totalSpeed 2 the force is 10 ×
		// the step time along the ship's up direction.
		if (Input.GetAxis("Vertical") == 1f && PlayerObject != null)
		{
			TempRB.AddForce(transform.up * (5 * player.totalSpeed) * Input.GetAxis("Vertical") * Time.deltaTime);
			player.playerDirection = transform.localRotation.eulerAngles.z;
		}
		if (Input.GetAxis("Horizontal") != 0f && PlayerObject != null)
		{
			// Turns 50 degrees per second per point of totalMobility; the axis is negated, so
			// positive input turns clockwise.
			transform.RotateAround(PlayerObject.transform.position, Vector3.forward, 50 * player.totalMobility * -Input.GetAxis("Horizontal") * Time.deltaTime);
		}
	}

	public virtual void Update()
	{
		if (linearDrag == 1f)
		{
			TempRB.drag = 1f;
		}
		else
		{
			TempRB.drag = 0.2f;
		}
		player.speedVector = TempRB.velocity;
	}
}

/*
 * Turns the gear forward 5 degrees per physics step while shots are queued, and back 5 per step
 * otherwise. While turning forward it sets the connected GearBridgeScript's elevator to false, and
 * it sets it to true once the angle drops below 160.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
 
[Serializable]
public class BigGearScript : MonoBehaviour
{
	public Transform connected;
	public int shotCounter = 0;
	public int extraTurns = 5;
	public float zRotation = 0;
	public virtual void Start()
	{
		extraTurns = 5;
	}

	public virtual void Update()
	{
		transform.eulerAngles = new Vector3(0, 0, zRotation);
	}

	public virtual void FixedUpdate()
	{
		if (shotCounter > 0)
		{
			// From 0, the last forward step is 170 to 175, and any remaining count is then
			// dropped.
			if (zRotation < 173)
			{
				zRotation += 5;
				shotCounter = checked(shotCounter - 1);
			}
			else
			{
				shotCounter = 0;
			}
			RuntimeServices.SetProperty(connected.gameObject.GetComponent(typeof(GearBridgeScript)), "elevator", false);
		}
		else
		{
			if (zRotation > 0)
			{
				zRotation -= 5;
			}
			if (zRotation < 160)
			{
				RuntimeServices.SetProperty(connected.gameObject.GetComponent(typeof(GearBridgeScript)), "elevator", true);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("PlayerFire") && zRotation < 160)
		{
			// Each hit queues six steps, which is a 30-degree turn.
			shotCounter = checked(shotCounter + 6);
		}
	}
}

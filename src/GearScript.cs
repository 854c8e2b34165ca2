/*
 * Gear that turns when hit by PlayerFire and opens the GearElevatorScript on connected. Each hit
 * queues six fixed ticks of 5-degree turns, stopping near 173 degrees, and while turning it holds
 * elevator false. Once the queue is empty, the gear turns back 5 degrees a tick and sets elevator
 * true whenever it is below 160.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GearScript : MonoBehaviour
{
	public Transform connected;
	public int shotCounter;
	public int extraTurns;
	public float zRotation;

	public GearScript()
	{
		shotCounter = 0;
		extraTurns = 5;
		zRotation = 0;
	}

	public void Start()
	{
		extraTurns = 5;
	}

	public void Update()
	{
		// zRotation replaces the whole euler rotation, so any x or y rotation is discarded.
		transform.eulerAngles = new Vector3( 0, 0, zRotation );
	}

	public void FixedUpdate()
	{
		if ( shotCounter > 0 )
		{
			if ( zRotation < 173 )
			{
				zRotation += 5;
				shotCounter = checked( shotCounter - 1 );
			}
			else
			{
				shotCounter = 0;
			}
			// This runs on every turning tick, including the tick that empties shotCounter at the
			// cap.
			RuntimeServices.SetProperty( connected.gameObject.GetComponent( typeof( GearElevatorScript ) ), "elevator", false );
		}
		else
		{
			if ( zRotation > 0 )
			{
				zRotation -= 5;
			}
			if ( zRotation < 160 )
			{
				RuntimeServices.SetProperty( connected.gameObject.GetComponent( typeof( GearElevatorScript ) ), "elevator", true );
			}
		}
	}

	public void OnTriggerEnter( Collider other )
	{
		if ( other.gameObject.CompareTag( "PlayerFire" ) && zRotation < 173 )
		{
			// One hit from rest turns the gear 30 degrees. About six hits reach 175, where turning
			// stops because zRotation is no longer below 173.
			shotCounter = checked( shotCounter + 6 );
		}
	}

	public void Main()
	{
	}
}

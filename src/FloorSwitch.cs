/*
 * Pressure plate that lifts a linked door while the player stands in its trigger and lets the door
 * sink back afterwards. It plays an opening sound on entry and a closing sound once the door is
 * down. The trigger callbacks raise doorLift and set doorOpen, while FixedUpdate places the door
 * at startVector plus doorLift and does the lowering. The closed and opened flags limit each sound
 * to one play per cycle.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class FloorSwitch : MonoBehaviour
{
	public Transform door;
	public float doorLiftMax;
	public float doorLift;
	public Vector3 startVector;
	public bool doorOpen;
	public AudioClip openingDoor;
	public AudioClip closingDoor;
	public bool closed;
	public bool opened;
	public int waitVar;
	public int waitmax;

	public FloorSwitch()
	{
		doorLiftMax = 2;
		doorLift = 0;
		doorOpen = false;
		closed = false;
		opened = false;
		waitVar = 0;
		waitmax = 3;
	}

	public void Start()
	{
		// The door's rest position is captured once, here, and FixedUpdate rewrites the door's
		// whole position from it every tick.
		startVector = new Vector3( door.transform.position.x, door.transform.position.y, door.transform.position.z );
		closed = true;
		opened = false;
		waitVar = 0;
		waitmax = 3;
	}

	public void Update()
	{
	}

	public void FixedUpdate()
	{
		door.transform.position = new Vector3( startVector.x, startVector.y + doorLift, startVector.z );
		if ( doorLift > 0 )
		{
			closed = false;
			// While the player stands on the plate, doorOpen is set again each stay event, which
			// skips the lowering for that tick. Once it stops being set, the door sinks 0.1 per
			// tick, down to 0.
			if ( doorOpen )
			{
				doorOpen = false;
			}
			else
			{
				doorLift = Mathf.Max( doorLift - 0.1f, 0 );
			}
		}
		else if ( closed == false && opened == false )
		{
			// This branch runs only once doorLift is back at 0 and neither flag is set, so the
			// closing sound plays once per cycle.
			audio.clip = closingDoor;
			audio.volume = 0.5f;
			audio.Play();
			closed = true;
		}
		else
		{
			opened = false;
		}
	}

	public void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.CompareTag( "Player" ) )
		{
			doorOpen = true;
			if ( doorLift < doorLiftMax )
			{
				// The door rises 0.01 per stay event, so reaching doorLiftMax 2 takes about 200
				// events, while sinking at 0.1 per tick takes about 20.
				doorLift += 0.01f;
			}
		}
	}

	public void OnTriggerEnter( Collider other )
	{
		if ( !other.gameObject.CompareTag( "Player" ) )
		{
			return;
		}
		if ( !opened )
		{
			audio.clip = openingDoor;
			audio.volume = 0.5f;
			audio.Play();
			opened = true;
			closed = false;
		}
	}

	public void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.CompareTag( "Player" ) && opened )
		{
			opened = false;
		}
	}

	public void Main()
	{
	}
}

/*
 * Moves the object up and down along y relative to its starting height, forever. Each fixed tick
 * raise climbs by raiseSpeed until it passes raiseMax, holds there, then falls until it drops
 * below zero and holds again. Start must record the base position before FixedUpdate writes y.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ElevatorScript : MonoBehaviour
{
	public Vector3 PositionRecord;
	public float raiseMax;
	public float raise;
	public bool up_;
	public float raiseSpeed;
	public int waitCount;
	public int waitMax;
	public bool elevator;

	public ElevatorScript()
	{
		raiseMax = 4;
		raise = 0;
		up_ = true;
		raiseSpeed = 0.05f;
		waitCount = 0;
		waitMax = 20;
		elevator = true;
	}

	public void Start()
	{
		PositionRecord = transform.position;
	}

	public void FixedUpdate()
	{
		if ( up_ )
		{
			if ( raise > raiseMax )
			{
				// waitCount must exceed waitMax, so each pause lasts 21 ticks with the default 20.
				// With the default speed of 0.05, raise needs about 81 ticks to pass 4.
				waitCount = checked( waitCount + 1 );
				if ( waitCount > waitMax )
				{
					up_ = false;
					waitCount = 0;
				}
			}
			else
			{
				raise += raiseSpeed;
			}
		}
		else if ( raise < 0 )
		{
			waitCount = checked( waitCount + 1 );
			if ( waitCount > waitMax )
			{
				up_ = true;
				waitCount = 0;
			}
		}
		else
		{
			raise -= raiseSpeed;
		}
		Vector3 position = transform.position;
		// Only y is overwritten here, so x and z keep whatever values other code gives them.
		position.y = PositionRecord.y + raise;
		transform.position = position;
	}

	public void Main()
	{
	}
}

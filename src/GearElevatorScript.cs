/*
 * Keeps the object raiseMax above its start height while elevator is true. While elevator is
 * false, it lowers the object by up to lowerMax. lower changes at raiseSpeed units per second, and
 * GearScript sets elevator from outside.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GearElevatorScript : MonoBehaviour
{
	public Vector3 PositionRecord;
	public float raiseMax;
	public float lowerMax;
	public bool up_;
	public float raiseSpeed;
	public int waitCount;
	public int waitMax;
	public float lower;
	public bool elevator;

	public GearElevatorScript()
	{
		raiseMax = 5.019996f;
		lowerMax = 2.320002f;
		up_ = true;
		raiseSpeed = 5;
		waitCount = 0;
		waitMax = 20;
		lower = 0;
		elevator = true;
	}

	public void Start()
	{
		elevator = true;
		PositionRecord = transform.position;
		raiseSpeed = 5;
	}

	public void FixedUpdate()
	{
		Vector3 position = transform.position;
		// With the defaults, y runs between start + 5.02 and about start + 2.70, so even at rest
		// the object sits above where it was placed. At 5 per second, the drop takes about 0.46 s.
		position.y = PositionRecord.y + raiseMax - lower;
		transform.position = position;
		if ( elevator )
		{
			if ( lower > 0 )
			{
				lower -= raiseSpeed * Time.deltaTime;
			}
		}
		else if ( lower < lowerMax )
		{
			lower += raiseSpeed * Time.deltaTime;
		}
	}

	public void Main()
	{
	}
}

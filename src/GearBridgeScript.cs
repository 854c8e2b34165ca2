/*
 * Slides the object along x. While elevator is false, it moves left of its recorded start by draw,
 * up to drawMax; while elevator is true, it moves back to the start. draw changes by raiseSpeed
 * each fixed tick, and Start replaces the constructor's speed with 0.033.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GearBridgeScript : MonoBehaviour
{
	public Vector3 PositionRecord;
	public float drawMax;
	public float draw;
	public float lowerMax;
	public bool up_;
	public float raiseSpeed;
	public int waitCount;
	public int waitMax;
	public bool elevator;

	public GearBridgeScript()
	{
		drawMax = 5.019996f;
		draw = 0;
		lowerMax = 2.320002f;
		up_ = true;
		raiseSpeed = 0.025f;
		waitCount = 0;
		waitMax = 20;
		elevator = true;
	}

	public void Start()
	{
		elevator = true;
		PositionRecord = transform.position;
		raiseSpeed = 0.033f;
	}

	public void FixedUpdate()
	{
		Vector3 position = transform.position;
		// The position is applied before draw changes, so the object trails draw by one tick, and
		// draw can step past 0 or drawMax by up to one step.
		position.x = PositionRecord.x - draw;
		transform.position = position;
		if ( elevator )
		{
			if ( draw > 0 )
			{
				draw -= raiseSpeed;
			}
		}
		else if ( draw < drawMax )
		{
			draw += raiseSpeed;
		}
	}

	public void Main()
	{
	}
}

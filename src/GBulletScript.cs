/*
 * Short-lived projectile. Each fixed tick it turns to face its axis of travel and steps by
 * direction_ times speed_. It destroys itself after seven steps, or on entering or leaving any
 * trigger not tagged Guard or TBullet. speed_ starts at 0, so the spawning code has to set
 * direction_ and speed_.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GBulletScript : MonoBehaviour
{
	public Vector3 direction_;
	public float speed_;
	public int moveCounter;
	public Transform sparks;

	public GBulletScript()
	{
		speed_ = 0;
		moveCounter = 0;
	}

	public void FixedUpdate()
	{
		// Only the z angle is set, and x is tested first, so a diagonal direction faces sideways.
		// A zero direction leaves the rotation as it is.
		if ( direction_.x > 0 )
		{
			Vector3 eulerAngles = transform.eulerAngles;
			eulerAngles.z = -90;
			transform.eulerAngles = eulerAngles;
		}
		else if ( direction_.x < 0 )
		{
			Vector3 eulerAngles = transform.eulerAngles;
			eulerAngles.z = 90;
			transform.eulerAngles = eulerAngles;
		}
		else if ( direction_.y > 0 )
		{
			Vector3 eulerAngles = transform.eulerAngles;
			eulerAngles.z = 0;
			transform.eulerAngles = eulerAngles;
		}
		else if ( direction_.y < 0 )
		{
			Vector3 eulerAngles = transform.eulerAngles;
			eulerAngles.z = 180;
			transform.eulerAngles = eulerAngles;
		}
		transform.position = new Vector3( transform.position.x + direction_.x * speed_, transform.position.y + direction_.y * speed_, transform.position.z + direction_.z * speed_ );
		moveCounter = checked( moveCounter + 1 );
		// moveCounter reaches 7 after the seventh move, so the bullet travels at most 7 × speed_.
		if ( moveCounter > 6 )
		{
			UnityEngine.Object.Destroy( gameObject );
		}
	}

	public void OnTriggerEnter( Collider other )
	{
		if ( other.gameObject.CompareTag( "Guard" ) )
		{
			return;
		}
		if ( other.gameObject.CompareTag( "TBullet" ) )
		{
			return;
		}
		UnityEngine.Object.Destroy( gameObject );
	}

	public void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.CompareTag( "Guard" ) )
		{
			return;
		}
		if ( other.gameObject.CompareTag( "TBullet" ) )
		{
			return;
		}
		// Leaving a collider also destroys the bullet, so one spawned inside another object is
		// removed when it exits.
		UnityEngine.Object.Destroy( gameObject );
	}

	public void Main()
	{
	}
}

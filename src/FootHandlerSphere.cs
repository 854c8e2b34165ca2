/*
 * Foot trigger that keeps CharacterScript's isOnGround and yDefault in step with the ground it
 * touches, and sets die on contact with TBullet objects. On each stay event with Ground it
 * computes a landing height from the ground's local y and scale. It then either lifts an already
 * grounded character onto a higher surface or lands an airborne one, and leaving Ground clears
 * isOnGround. other2 keeps the last collider used for landing.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class FootHandlerSphere : MonoBehaviour
{
	public Transform main;
	public object other2;

	public FootHandlerSphere()
	{
	}

	public void Update()
	{
	}

	public void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.CompareTag( "Ground" ) )
		{
			float height = other.gameObject.transform.lossyScale.y;
			// Ground pieces under 0.5 tall get 0.3 added, so a slab with lossy scale y 0.2 counts
			// as 0.5 high.
			if ( height < 0.5f )
			{
				height += 0.3f;
			}
			// This only ever raises the character. A grounded character moves only when its stored
			// yDefault is below the new target, so overlapping lower Ground never pulls it down.
			// For ground at local y 2 with height 1, the target is 2 + 1 + 0.6 = 3.6.
			if ( RuntimeServices.ToBool( RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround" ) ) && RuntimeServices.ToBool( RuntimeServices.InvokeBinaryOperator( "op_LessThan", RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "yDefault" ), other.gameObject.transform.localPosition.y + height + 0.6f ) ) )
			{
				other2 = other;
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround", true );
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "yDefault", other.gameObject.transform.localPosition.y + height + 0.6f );
				object character = main.GetComponent( typeof( CharacterScript ) );
				object characterTransform = RuntimeServices.GetProperty( character, "transform" );
				object position = RuntimeServices.GetProperty( characterTransform, "position" );
				// The boxed position copy reaches the transform only through the propagation call
				// that follows.
				RuntimeServices.SetProperty( position, "y", other.gameObject.transform.localPosition.y + height + 0.6f );
				UnityRuntimeServices.PropagateValueTypeChanges( new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange( characterTransform, "position", position ),
					new UnityRuntimeServices.MemberValueTypeChange( character, "transform", characterTransform )
				} );
			}
			// This check runs after the block above. If that block has just set isOnGround, this
			// one is skipped, so at most one snap happens per event.
			if ( !RuntimeServices.ToBool( RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround" ) ) )
			{
				other2 = other;
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround", true );
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "yDefault", other.gameObject.transform.localPosition.y + height + 0.6f );
				object character = main.GetComponent( typeof( CharacterScript ) );
				object characterTransform = RuntimeServices.GetProperty( character, "transform" );
				object position = RuntimeServices.GetProperty( characterTransform, "position" );
				RuntimeServices.SetProperty( position, "y", other.gameObject.transform.localPosition.y + height + 0.6f );
				UnityRuntimeServices.PropagateValueTypeChanges( new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange( characterTransform, "position", position ),
					new UnityRuntimeServices.MemberValueTypeChange( character, "transform", characterTransform )
				} );
			}
		}
		// This is checked apart from the Ground branch, so a TBullet contact sets die whether or
		// not the character is standing.
		if ( other.gameObject.CompareTag( "TBullet" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "die", true );
		}
	}

	public void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.CompareTag( "Ground" ) )
		{
			// Leaving any Ground clears the flag even while other Ground is still overlapped; that
			// Ground's next stay event sets it again.
			RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround", false );
		}
	}

	public void Main()
	{
	}
}

/*
 * Foot trigger for the character. When it overlaps an object tagged Ground while the
 * CharacterScript on main is not grounded, it marks the character grounded and snaps its y onto
 * that object. CharacterScript members are read and written by name through the late-bound runtime
 * services.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class FootHandler : MonoBehaviour
{
	public Transform main;

	public FootHandler()
	{
	}

	public void Update()
	{
	}

	public void OnTriggerStay( Collider other )
	{
		if ( !other.gameObject.CompareTag( "Ground" ) )
		{
			return;
		}
		// Both this return and the equality test below check isOnGround, so the snap runs only on
		// a stay event that finds the flag false.
		if ( RuntimeServices.ToBool( RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround" ) ) )
		{
			return;
		}
		if ( RuntimeServices.EqualityOperator( RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround" ), false ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround", true );
			// The landing height is the ground's y plus its local scale y plus 0.2. For ground at
			// y 1 with scale y 2, this gives 3.2.
			RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "yDefault", other.gameObject.transform.position.y + other.gameObject.transform.localScale.y + 0.2f );
			object character = main.GetComponent( typeof( CharacterScript ) );
			object characterTransform = RuntimeServices.GetProperty( character, "transform" );
			object position = RuntimeServices.GetProperty( characterTransform, "position" );
			RuntimeServices.SetProperty( position, "y", other.gameObject.transform.position.y + other.gameObject.transform.localScale.y + 0.2f );
			// position is a boxed Vector3 copy, so setting its y alone changes nothing. This call
			// writes the copy back through transform.position.
			UnityRuntimeServices.PropagateValueTypeChanges( new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange( characterTransform, "position", position ),
				new UnityRuntimeServices.MemberValueTypeChange( character, "transform", characterTransform )
			} );
		}
	}

	public void OnTriggerExit( Collider other )
	{
	}

	public void Main()
	{
	}
}

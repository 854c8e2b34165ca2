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

	/// <summary>
	/// This grounds the character on Ground contact and kills it on TBullet contact.
	/// </summary>
	public void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.CompareTag( "Ground" ) )
		{
			float num = other.gameObject.transform.lossyScale.y;
			// Thin ground, under 0.5 tall, gets 0.3 added so the snap height still clears it.
			if ( num < 0.5f )
			{
				num += 0.3f;
			}
			// While already grounded, the character is lifted only if the new surface is higher
			// than the current yDefault. This lets it step up onto taller ground but never pulls
			// it down.
			if ( RuntimeServices.ToBool( RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround" ) ) && RuntimeServices.ToBool( RuntimeServices.InvokeBinaryOperator( "op_LessThan", RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "yDefault" ), other.gameObject.transform.localPosition.y + num + 0.6f ) ) )
			{
				other2 = other;
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround", true );
				// This uses localPosition, unlike FootHandler, so the result matches world height
				// only when the ground has no offset parent. For example, y 2 with scale 1 gives
				// 3.6.
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "yDefault", other.gameObject.transform.localPosition.y + num + 0.6f );
				float num2 = other.gameObject.transform.localPosition.y + num + 0.6f;
				object o2 = main.GetComponent( typeof( CharacterScript ) );
				object o3 = RuntimeServices.GetProperty( o2, "transform" );
				object o = RuntimeServices.GetProperty( o3, "position" );
				RuntimeServices.SetProperty( o, "y", num2 );
				UnityRuntimeServices.PropagateValueTypeChanges( new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange( o3, "position", o ),
					new UnityRuntimeServices.MemberValueTypeChange( o2, "transform", o3 )
				} );
			}
			// Runs after the step-up check. Here a fresh landing snaps to this ground regardless
			// of height.
			if ( !RuntimeServices.ToBool( RuntimeServices.GetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround" ) ) )
			{
				other2 = other;
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround", true );
				RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "yDefault", other.gameObject.transform.localPosition.y + num + 0.6f );
				float num3 = other.gameObject.transform.localPosition.y + num + 0.6f;
				object o4 = main.GetComponent( typeof( CharacterScript ) );
				object o5 = RuntimeServices.GetProperty( o4, "transform" );
				object o6 = RuntimeServices.GetProperty( o5, "position" );
				RuntimeServices.SetProperty( o6, "y", num3 );
				UnityRuntimeServices.PropagateValueTypeChanges( new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange( o5, "position", o6 ),
					new UnityRuntimeServices.MemberValueTypeChange( o4, "transform", o5 )
				} );
			}
		}
		if ( other.gameObject.CompareTag( "TBullet" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "die", true );
		}
	}

	public void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.CompareTag( "Ground" ) )
		{
			// Leaving any Ground clears isOnGround even if another Ground is still touched. The
			// next stay event sets it again.
			RuntimeServices.SetProperty( main.GetComponent( typeof( CharacterScript ) ), "isOnGround", false );
		}
	}

	public void Main()
	{
	}
}

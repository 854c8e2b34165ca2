/*
 * Copies Ground contact into isOnGround on the GuardScript on main, setting it on every stay event
 * and clearing it on exit. Leaving one Ground clears the flag even while other Ground is still
 * touched, until that Ground's next stay event sets it again.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GuardFootHandlerSphere : MonoBehaviour
{
	public Transform main;
	public object other2;

	public GuardFootHandlerSphere()
	{
	}

	public void Update()
	{
	}

	public void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.CompareTag( "Ground" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "isOnGround", true );
		}
	}

	public void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.CompareTag( "Ground" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "isOnGround", false );
		}
	}

	public void Main()
	{
	}
}

/*
 * Trigger on the guard's left side that reports to the GuardScript on main by member name. A
 * PlayerFire hit sets gotShot, switches status to moveLeftShoot and takes one HP, and touching
 * Wall, Ground or GWall sets leftWall. Stay events refresh gotShot and leftWall every tick of
 * overlap, while HP drops only on entry, so one projectile costs one point.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GuardLeftBodyHandler : MonoBehaviour
{
	public Transform main;

	public GuardLeftBodyHandler()
	{
	}

	public void Update()
	{
	}

	public void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.CompareTag( "PlayerFire" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "gotShot", true );
		}
		if ( other.gameObject.CompareTag( "Wall" ) || other.gameObject.CompareTag( "Ground" ) || other.gameObject.CompareTag( "GWall" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "leftWall", true );
		}
	}

	public void OnTriggerEnter( Collider other )
	{
		if ( other.gameObject.CompareTag( "PlayerFire" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "gotShot", true );
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "status", "moveLeftShoot" );
			// HP is read, reduced by 1 through the runtime subtraction operator and written back,
			// once for each PlayerFire collider that enters. Nothing here stops it at zero.
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "HP", RuntimeServices.InvokeBinaryOperator( "op_Subtraction", RuntimeServices.GetProperty( main.GetComponent( typeof( GuardScript ) ), "HP" ), 1 ) );
		}
		if ( other.gameObject.CompareTag( "Wall" ) || other.gameObject.CompareTag( "Ground" ) || other.gameObject.CompareTag( "GWall" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "leftWall", true );
		}
	}

	public void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.CompareTag( "Wall" ) || other.gameObject.CompareTag( "Ground" ) || other.gameObject.CompareTag( "GWall" ) )
		{
			// Leaving any one wall-type collider clears leftWall even while another is still
			// overlapped; the next stay event sets it again.
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "leftWall", false );
		}
	}

	public void Main()
	{
	}
}

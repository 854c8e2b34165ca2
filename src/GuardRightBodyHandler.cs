/*
 * Trigger on the guard's right side, reporting to the GuardScript on main by member name. A
 * PlayerFire hit sets gotShot, switches status to moveRightShoot and takes one HP, and touching
 * Wall, Ground or GWall sets rightWall. Stay events refresh gotShot and rightWall every tick of
 * overlap, while HP drops only on entry, so each projectile costs one point.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GuardRightBodyHandler : MonoBehaviour
{
	public Transform main;

	public GuardRightBodyHandler()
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
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "rightWall", true );
		}
	}

	public void OnTriggerEnter( Collider other )
	{
		if ( other.gameObject.CompareTag( "PlayerFire" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "gotShot", true );
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "status", "moveRightShoot" );
			// HP is read, reduced by 1 through the runtime subtraction operator and written back,
			// once for each PlayerFire collider that enters. Nothing here stops it at zero.
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "HP", RuntimeServices.InvokeBinaryOperator( "op_Subtraction", RuntimeServices.GetProperty( main.GetComponent( typeof( GuardScript ) ), "HP" ), 1 ) );
		}
		if ( other.gameObject.CompareTag( "Wall" ) || other.gameObject.CompareTag( "Ground" ) || other.gameObject.CompareTag( "GWall" ) )
		{
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "rightWall", true );
		}
	}

	public void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.CompareTag( "Wall" ) || other.gameObject.CompareTag( "Ground" ) || other.gameObject.CompareTag( "GWall" ) )
		{
			// Leaving any one wall-type collider clears rightWall even while another is still
			// overlapped; the next stay event sets it again.
			RuntimeServices.SetProperty( main.GetComponent( typeof( GuardScript ) ), "rightWall", false );
		}
	}

	public void Main()
	{
	}
}

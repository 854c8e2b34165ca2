using System;
using UnityEngine;
using Boo.Lang.Runtime;
 
/// <summary>
/// A shot that hits this part sets the linked TurretBarrel rotating and adds 30 to its rotation
/// while it is under rotationMax, up to rotationMax at most.
/// </summary>
[Serializable]
public class BottomBarrel : MonoBehaviour
{
	public Transform barrel;
	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("PlayerFire"))
		{
			object turretBarrel = barrel.gameObject.GetComponent(typeof(TurretBarrel));
			RuntimeServices.SetProperty(turretBarrel, "rotating", true);
			// The add stops at rotationMax.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(turretBarrel, "rotation_"), RuntimeServices.GetProperty(turretBarrel, "rotationMax"))))
			{
				RuntimeServices.SetProperty(turretBarrel, "rotation_", Mathf.Min((float)RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(turretBarrel, "rotation_"), 30), (float)RuntimeServices.GetProperty(turretBarrel, "rotationMax")));
			}
		}
	}
}

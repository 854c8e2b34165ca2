/*
 * Forwards trigger contacts from a right-side sensor to the CharacterScript on main. Wall or
 * Ground contact sets its rightWall flag while touching and clears it on exit, and any TBullet
 * contact sets die.
 */
using UnityEngine;

[System.Serializable]
public class RightBodyHandler : MonoBehaviour
{

	public Transform main;

	public virtual void Update()
	{
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Ground"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).rightWall = true;
		}
		if (other.gameObject.CompareTag("TBullet"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).die = true;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Ground"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).rightWall = true;
		}
		if (other.gameObject.CompareTag("TBullet"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).die = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		// Leaving one wall clears rightWall even if another is still touched; OnTriggerStay sets
		// the flag again on the next physics step.
		if (other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Ground"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).rightWall = false;
		}
		if (other.gameObject.CompareTag("TBullet"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).die = true;
		}
	}

	public virtual void Main()
	{
	}
}

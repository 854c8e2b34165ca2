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
		if (((GameObject)other.gameObject).CompareTag("Wall") || ((GameObject)other.gameObject).CompareTag("Ground"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).rightWall = true;
		}
		if (((GameObject)other.gameObject).CompareTag("TBullet"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).die = true;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (((GameObject)other.gameObject).CompareTag("Wall") || ((GameObject)other.gameObject).CompareTag("Ground"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).rightWall = true;
		}
		if (((GameObject)other.gameObject).CompareTag("TBullet"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).die = true;
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (((GameObject)other.gameObject).CompareTag("Wall") || ((GameObject)other.gameObject).CompareTag("Ground"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).rightWall = false;
		}
		// Leaving a TBullet also kills, so a bullet that passes through within one physics step
		// still counts.
		if (((GameObject)other.gameObject).CompareTag("TBullet"))
		{
			((CharacterScript)main.GetComponent(typeof(CharacterScript))).die = true;
		}
	}

	public virtual void Main()
	{
	}
}

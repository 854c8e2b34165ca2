/*
 * Raises hit_ while a Player-tagged collider stays in this trigger, and BossScript polls the flag
 * each frame.
 */
using System;
using UnityEngine;
 
[Serializable]
public class BossCollision : MonoBehaviour
{
	public bool hit_ = false;
	public virtual void Start()
	{
		hit_ = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			hit_ = true;
		}
	}
}

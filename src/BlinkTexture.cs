/*
 * Swaps the renderer between textureList[0] and textureList[1] every 0.3 seconds, checked in
 * physics steps, or holds textureList[2] while gameBeat is true, so the list needs three
 * materials.
 */
using System;
using UnityEngine;
 
[Serializable]
public class BlinkTexture : MonoBehaviour
{
	public Material[] textureList;
	public bool boo = false;
	public float timeCounter;
	public bool gameBeat = false;
	public virtual void Start()
	{
		gameBeat = false;
		timeCounter = Time.time;
	}

	public virtual void Update()
	{
	}

	public virtual void FixedUpdate()
	{
		if (gameBeat)
		{
			renderer.material = textureList[2];
		}
		else
		{
			// Each swap resets timeCounter, so the 0.3 seconds count from the previous swap.
			if (boo && Time.time > timeCounter + 0.3f)
			{
				renderer.material = textureList[0];
				boo = false;
				timeCounter = Time.time;
			}
			else if (!(boo) && Time.time > timeCounter + 0.3f)
			{
				renderer.material = textureList[1];
				boo = true;
				timeCounter = Time.time;
			}
		}
	}
}

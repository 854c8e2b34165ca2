/*
 * Pulses the material's alpha between 0 and max by 0.005 per fixed tick. Start sets alpha to max,
 * and boo chooses fading out or in, flipping at each end. With max 0.3, one cycle takes about 120
 * ticks.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GlowEffect : MonoBehaviour
{
	public bool boo;
	public float max;

	public GlowEffect()
	{
		boo = true;
		max = 0.3f;
	}

	public void Start()
	{
		Color color = renderer.material.color;
		color.a = max;
		renderer.material.color = color;
	}

	public void FixedUpdate()
	{
		if ( boo )
		{
			if ( renderer.material.color.a > 0 )
			{
				Color color = renderer.material.color;
				color.a = renderer.material.color.a - 0.005f;
				renderer.material.color = color;
			}
			else
			{
				boo = false;
			}
		}
		else if ( renderer.material.color.a < max )
		{
			Color color = renderer.material.color;
			color.a = renderer.material.color.a + 0.005f;
			renderer.material.color = color;
		}
		else
		{
			boo = true;
		}
	}

	public void Main()
	{
	}
}

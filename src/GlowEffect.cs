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
		float num = max;
		Color color = renderer.material.color;
		float num2;
		color.a = ( num2 = num );
		Color color2;
		renderer.material.color = ( color2 = color );
	}

	/// <summary>
	/// The alpha ramps between 0 and max in steps of 0.005 per tick, so one swing at max 0.3 takes
	/// about 60 ticks.
	/// </summary>
	public void FixedUpdate()
	{
		if ( boo )
		{
			if ( renderer.material.color.a > 0 )
			{
				float num = renderer.material.color.a - 0.005f;
				Color color = renderer.material.color;
				float num2;
				color.a = ( num2 = num );
				Color color2;
				renderer.material.color = ( color2 = color );
			}
			else
			{
				boo = false;
			}
		}
		else if ( renderer.material.color.a < max )
		{
			float num3 = renderer.material.color.a + 0.005f;
			Color color3 = renderer.material.color;
			float num4;
			color3.a = ( num4 = num3 );
			Color color4;
			renderer.material.color = ( color4 = color3 );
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

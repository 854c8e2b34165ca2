// Stand-in for Unity's NoiseEffect image effect from its Standard Assets (a renderer effect; nothing
// is drawn here): the grain intensities the game scripts set.
using UnityEngine;

public class NoiseEffect : MonoBehaviour
{
	public float grainIntensityMin;

	public float grainIntensityMax;
}

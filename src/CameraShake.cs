using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class CameraShake : MonoBehaviour
{
	
	private bool shake = false;
	private int mag = 0;
	private System.Object backup;
	public int definedStrength = 0;
	public int definedTimeInSeconds = 0;   

	public void Update ()
	{
		if (shake == true) {
			Vector3 position = this.transform.position;
			// Int Range excludes the max, so each axis gains 0 to mag-1 units: mag 10 gives 0..9,
			// and mag 0 or 1 never moves. Offsets are never negative and add up every frame, so
			// the camera drifts until EndLoop restores it.
			position.x = transform.position.x + UnityEngine.Random.Range (0, mag);
			transform.position = position;
			position = transform.position;
			position.z = transform.position.z + UnityEngine.Random.Range (0, mag);
			transform.position = position;
			position = transform.position;
			position.y = transform.position.y + UnityEngine.Random.Range (0, mag);
			transform.position = position;
		}
	}
	// strength ex: 10
    // timeInSeconds ex: 2.3
    public void j (float strength, float timeInSeconds) {
        // A second call during a shake stores the already shaken position.
        backup = this.transform.position;
        shake = true;
        // Truncates the fraction (2.7 becomes 2) and throws OverflowException beyond the int
        // range.
        mag = checked((int)strength);
        StartCoroutine(EndLoop(timeInSeconds));
    }
    
	public IEnumerator EndLoop (float timeInSeconds) {
		yield return new WaitForSeconds (timeInSeconds);
		shake = false;
		transform.position = (Vector3) backup;
	}

	// Quick test shake using the defined values in the script itself
	public void DefinedCameraShake () {
		backup = this.transform.position;
		shake = true;
		mag = definedStrength;
		StartCoroutine(EndLoop(definedTimeInSeconds));
	}
	
}

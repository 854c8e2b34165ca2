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
			// Int Range excludes the max, so each axis is set 1-mag to mag-1 units off the backup:
			// mag 10 gives -9..9, and mag 0 or 1 never moves.
			position.x = ((Vector3) backup).x + UnityEngine.Random.Range (0, mag) - UnityEngine.Random.Range (0, mag);
			transform.position = position;
			position = transform.position;
			position.z = ((Vector3) backup).z + UnityEngine.Random.Range (0, mag) - UnityEngine.Random.Range (0, mag);
			transform.position = position;
			position = transform.position;
			position.y = ((Vector3) backup).y + UnityEngine.Random.Range (0, mag) - UnityEngine.Random.Range (0, mag);
			transform.position = position;
		}
	}
	// strength ex: 10
    // timeInSeconds ex: 2.3
    public void j (float strength, float timeInSeconds) {
        // A second call during a shake keeps the first backup and replaces the first's end.
        if (shake == false) {
            backup = this.transform.position;
        }
        StopAllCoroutines();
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
		if (shake == false) {
			backup = this.transform.position;
		}
		StopAllCoroutines();
		shake = true;
		mag = definedStrength;
		StartCoroutine(EndLoop(definedTimeInSeconds));
	}
	
}

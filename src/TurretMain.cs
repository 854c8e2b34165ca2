/*
 * Turns a turret by its barrel's tilt and fires on a step count. Each FixedUpdate sets the
 * rotation to the start angles plus TurretBarrel.rotation_. Once counter exceeds maxCount, it
 * clones the bullet prefab at the barrel end, aims it along the barrel and plays a random fire
 * clip, but only while volumeControl is non-zero.
 */
using UnityEngine;
[System.Serializable]
public class TurretMain : MonoBehaviour
{
    public AudioClip[] fire;
    public AudioClip muffledFire;
    public AudioClip doorOpenFire;
    public Transform barrel;
    public Transform bullet;
    public float counter = 0;
    public float maxCount = 9;
    public Vector3 RecordRotations;
    public Transform mainCamera;
    public float volumeControl = 0;
    public float bulletVolumeControl = 0;
    public void Start()
    {
        this.volumeControl = 0;
        this.bulletVolumeControl = 0;
        // Stored once so the barrel angle is applied as an offset from the starting pose instead
        // of adding up each step.
        RecordRotations = new Vector3(this.transform.eulerAngles.x, this.transform.eulerAngles.y, this.transform.eulerAngles.z);
    }
    public void Update()
    {
    }
    public void FixedUpdate()
    {
        this.transform.eulerAngles = new Vector3(RecordRotations.x, RecordRotations.y, RecordRotations.z + ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).rotation_);
        this.counter += 1;
        // counter rises before the test, so with maxCount 9 a shot comes when it reaches 10, which
        // is every ten steps after a reset.
        if (counter > maxCount)
        {
            // While volumeControl is zero the counter is not reset, so the turret fires on the
            // first step after the volume becomes non-zero.
            if (this.volumeControl != 0)
            {
                Transform newBullet = (Transform)UnityEngine.Object.Instantiate(bullet);
                ((BulletScript)newBullet.gameObject.GetComponent(typeof(BulletScript))).volumeControl = this.bulletVolumeControl;
                newBullet.gameObject.transform.position = new Vector3(((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).end.transform.position.x, ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).end.transform.position.y, ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).end.transform.position.z);
                // The bullet takes the turret's angle less 90 on z. Its direction_ is the
                // unnormalised vector from the barrel's beginning to its end.
                newBullet.gameObject.transform.eulerAngles = new Vector3(this.transform.eulerAngles.x, this.transform.eulerAngles.y, this.transform.eulerAngles.z - 90);
                ((BulletScript)newBullet.gameObject.GetComponent(typeof(BulletScript))).direction_ = new Vector3(((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).end.transform.position.x - ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).beginning.transform.position.x, ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).end.transform.position.y - ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).beginning.transform.position.y, ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).end.transform.position.z - ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).beginning.transform.position.z);
                ((BulletScript)newBullet.gameObject.GetComponent(typeof(BulletScript))).speed_ = .3f;
                this.audio.volume = volumeControl;
                // Random.Range with ints excludes the upper bound, so only fire[0], fire[1] or
                // fire[2] is chosen.
                this.audio.PlayOneShot(fire[UnityEngine.Random.Range(0, 3)]);
                this.counter = 0;
            }
            else
            {
                this.audio.volume = volumeControl;
            }
            
        }
    }
}

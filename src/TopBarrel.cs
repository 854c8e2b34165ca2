/*
 * Lets shots on the top of a turret push the linked TurretBarrel's angle negative, setting
 * rotating so the barrel skips one decay step.
 */
using UnityEngine;
[System.Serializable]
public class TopBarrel : MonoBehaviour
{
    public Transform barrel;
    public void Update()
    {
    }
    /// <summary>
    /// A shot on the top tilts the barrel 30 degrees negative, down to -rotationMax at most.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("PlayerFire"))
        {
            ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).rotating = true;
            // With rotationMax 90, -75 becomes max(-105, -90) = -90. TurretBarrel only decays
            // positive angles, so a negative tilt stays until hits on the barrel raise it.
            if (((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).rotation_ > (((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).rotationMax * -1))
            {
                ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).rotation_ = Mathf.Max(((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).rotation_ - 30, ((TurretBarrel)barrel.gameObject.GetComponent(typeof(TurretBarrel))).rotationMax * -1);
            }
        }
    }
}

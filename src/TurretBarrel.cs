    /*
     * Holds a turret barrel's tilt: each PlayerFire hit adds up to 30 degrees, and FixedUpdate
     * eases positive values back by 5 per step. TurretMain reads rotation_ to turn the turret and
     * reads beginning and end to aim bullets.
     */
    using UnityEngine;
    [System.Serializable]
    public class TurretBarrel : MonoBehaviour
    {
        public Transform beginning;
        public Transform end;
        public float rotation_ = 0;
        public float rotationMax = 90;
        public bool rotating = false;
        public bool modeSwitch = false;
        public void Update()
        {
        }
        public void FixedUpdate()
        {
            if (rotation_ > 0)
            {
                // A hit sets rotating, so the next step clears the flag and skips the decay. From
                // 30 that gives one skipped step plus six decrements, seven steps in all back to
                // 0.
                if (!rotating)
                {
                    rotation_ -= 5;
                }
                else
                {
                    rotating = false;
                }
            }
        }
        public void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.CompareTag("PlayerFire"))
            {
                rotating = true;
                // Adds 30 while under the limit, up to rotationMax at most.
                if (rotation_ < rotationMax)
                {
                    rotation_ = Mathf.Min(rotation_ + 30, rotationMax);
                   
                }
                modeSwitch = false;
            }
        }
    }

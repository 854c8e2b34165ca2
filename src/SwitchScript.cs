/*
 * Works as a pressure switch: on stays true while a Player-tagged collider is in the trigger and
 * drops to false soon after it leaves, and each entry plays onSound once.
 */
using UnityEngine;

[System.Serializable]
public class SwitchScript : MonoBehaviour
{
    public bool on = false;
    public int waitMax = 2;
    public int wait = 0;

    public AudioClip onSound;

    public void Start()
    {
        wait = waitMax;
        this.on = false;
        this.audio.volume = 0.5f;
}

    public void Update()
    {
        // With waitMax 2, the first Update with no stay leaves wait at 1 and the second brings it
        // to 0, turning the switch off.
        if (wait > 0) wait -= 1;

        if (!(wait > 0))
            this.on = false;
    }

    public void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            this.wait = waitMax;
            this.on = true;
        }
        
        
    }


    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            this.audio.PlayOneShot(onSound);
            
        }
        
        
    }


}

/*
 * Plays a one-shot sound, then shows eight animation frames on visualObject, one per 0.13 seconds,
 * and destroys its own GameObject. facingLeft picks frames 0 to 7 of animationMaterials, otherwise
 * 8 to 15, so the array needs sixteen entries.
 */
using UnityEngine;
[System.Serializable]
public class TimeTravelClones : MonoBehaviour
{
    public Material[] animationMaterials;
    public Transform visualObject;
    public int leftRun = 0;
    public int rightRun = 0;
    public bool facingLeft = false;
    public float currentTime = Time.time;
    public AudioClip timeTravel;
    public void Start()
    {
        leftRun = 1;
        rightRun = 1;
        currentTime = Time.time;
        this.audio.volume = .6f;
        this.audio.PlayOneShot(timeTravel);
    }
    public void Update()
    {
        if (facingLeft)
        {
            // leftRun runs from 1 to 8 and shows index leftRun - 1. After the eighth frame it is
            // 9, so the next Update takes the else branch and destroys the object. If visualObject
            // is null the count never moves and the object stays.
            if (Time.time > currentTime + .13f && leftRun < 9 && visualObject != null)
            {
                visualObject.gameObject.renderer.material = animationMaterials[leftRun - 1];
                currentTime = Time.time;
                leftRun += 1;
            }
            else
            {
                if (leftRun > 8)
                {
                    GameObject.Destroy(this.gameObject);
                }
            }
        }
        else
        {
            if (Time.time > currentTime + .13f && rightRun < 9 && visualObject != null)
            {
                visualObject.gameObject.renderer.material = animationMaterials[rightRun + 7];
                currentTime = Time.time;
                rightRun += 1;
            }
            else
            {
                if (rightRun > 8)
                {
                    GameObject.Destroy(this.gameObject);
                }
            }
        }
    }
}

/*
 * Plays a one-shot sound, then shows the eight-frame sequences in reverse at one frame per 0.27
 * seconds and destroys its GameObject. Both counters start at 8 and count down, with facingLeft
 * choosing frames 7 down to 0 and the other side using offset 8.
 */
using UnityEngine;
[System.Serializable]
public class TimeTravelReverse : MonoBehaviour
{
    public Material[] animationMaterials;
    public Transform visualObject;
    public int leftRun = 0;
    public int rightRun = 0;
    public bool facingLeft = false;
    public float currentTime = Time.time;
    public AudioClip sound;
    public void Start()
    {
        leftRun = 8;
        rightRun = 8;
        currentTime = Time.time;
        this.audio.volume = .6f;
        this.audio.PlayOneShot(sound);
    }
    public void Update()
    {
        if (facingLeft)
        {
            // leftRun 8 shows index 7 first, and each frame lowers it by one. Once it reaches 0,
            // the next Update takes the else branch and destroys the object. A null visualObject
            // stops the countdown, so nothing is destroyed.
            if (Time.time > currentTime + .27f && leftRun > 0 && visualObject != null)
            {
                visualObject.gameObject.renderer.material = animationMaterials[leftRun - 1];
                currentTime = Time.time;
                leftRun -= 1;
            }
            else
            {
                if (leftRun < 1)
                {
                    GameObject.Destroy(this.gameObject);
                }
            }
        }
        else
        {
            if (Time.time > currentTime + .27f && rightRun > 0 && visualObject != null)
            {
                visualObject.gameObject.renderer.material = animationMaterials[rightRun + 7];
                currentTime = Time.time;
                rightRun -= 1;
            }
            else
            {
                // Right destroys once all 8 frames are shown, indices 15 down to 8.
                if (rightRun < 1)
                {
                    GameObject.Destroy(this.gameObject);
                }
            }
        }
    }
}

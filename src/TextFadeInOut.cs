/*
 * Fades a renderer's material in to alpha max, holds it for eight seconds, then fades it out,
 * moving the object by direction_ each physics step throughout. Start makes it invisible and idle
 * with end true, and setting end to false starts the fade-in.
 */
using UnityEngine;
[System.Serializable]
public class TextFadeInOut : MonoBehaviour
{
    public bool boo = false;
    public bool end = false;
    public float max = 1;
    public float timeCounter;
    public Vector3 direction_;
    public void Start()
    {
        Color color = renderer.material.color;
        color.a = 0;
        renderer.material.color = color;
        end = true;
        boo = false;
    }
    public void FixedUpdate()
    {
        // After full alpha, boo stays true but this test fails for eight seconds, and the else
        // branch does nothing because end is already true.
        if (boo && Time.time > timeCounter + 8)
        {
            if (renderer.material.color.a > 0)
            {
                Color color = renderer.material.color;
                color.a = renderer.material.color.a - 0.005f;
                renderer.material.color = color;
            }
            else
            {
                boo = false;
            }
        }
        else
        {
            if (!end)
            {
                // At 0.005 per step, fading from 0 up to a max of 1 takes 200 FixedUpdate calls,
                // and the fade-out takes as many.
                if (renderer.material.color.a < max)
                {
                    Color color = renderer.material.color;
                    color.a = renderer.material.color.a + 0.005f;
                    renderer.material.color = color;
                }
                else
                {
                    timeCounter = Time.time;
                    boo = true;
                    end = true;
                }
            }
        }
        if (boo || !end)
        {
            transform.position = new Vector3(transform.position.x + direction_.x, transform.position.y + direction_.y, transform.position.z + direction_.z);
        }
    }
}

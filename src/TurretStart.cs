/*
 * Declares a component with an empty Update and no other behavior.
 */
using UnityEngine;
[System.Serializable]
public class TurretStart : MonoBehaviour
{
    public void Update()
    {
    }
}

/*
 * Adds 1, 3 and 2 degrees to the x, y and z Euler angles on each physics step, starting from boxed
 * counters that Start sets to zero.
 */
using UnityEngine;

[System.Serializable]
public class Spin : MonoBehaviour
{

	public object x;

	public object y;

	public object z;

	public virtual void Start()
	{
		x = 0;
		y = 0;
		z = 0;
	}

	public virtual void FixedUpdate()
	{
		x = (int)x + 1;
		y = (int)y + 3;
		z = (int)z + 2;
		transform.eulerAngles = new Vector3(System.Convert.ToSingle(x), System.Convert.ToSingle(y), System.Convert.ToSingle(z));
	}

	public virtual void Main()
	{
	}
}

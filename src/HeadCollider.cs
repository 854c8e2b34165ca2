/// <summary>
/// While its trigger overlaps a collider tagged Wall, Ground or TBullet, it sets die on the
/// CharacterScript of main on every physics step of the overlap.
/// </summary>
[System.Serializable]
public class HeadCollider : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform main;
	
	public float x = 8.684145F * - 1;
	
	public float y = 1.828406F;
	
	public float z = 8.798815F * - 1;
	
	public void Update()
	{
	}
	
	public void OnTriggerStay(UnityEngine.Collider other)
	{
		if (other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Ground"))
		{
			UnityEngine.MonoBehaviour.print("WTF");
			main.GetComponent<CharacterScript>().die = true;
		}
		if (other.gameObject.CompareTag("TBullet"))
		{
			main.GetComponent<CharacterScript>().die = true;
		}
	}
}

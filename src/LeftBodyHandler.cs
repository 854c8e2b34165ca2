/// <summary>
/// Reports contacts on one side of a character to the CharacterScript on main. A TBullet sets die
/// on enter, stay and exit. Wall or Ground contact sets leftWall on enter and stay and clears it on
/// exit.
/// </summary>
[System.Serializable]
public class LeftBodyHandler : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform main;
	
	public void Update()
	{
	}
	
	public void OnTriggerStay(UnityEngine.Collider other)
	{
		if (other.gameObject.CompareTag("TBullet"))
		{
			main.GetComponent<CharacterScript>().die = true;
		}
		if (other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Ground"))
		{
			main.GetComponent<CharacterScript>().leftWall = true;
		}
	}
	
	public void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.CompareTag("TBullet"))
		{
			main.GetComponent<CharacterScript>().die = true;
		}
		if (other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Ground"))
		{
			main.GetComponent<CharacterScript>().leftWall = true;
		}
	}
	
	/// <summary>
	/// Leaving any one wall clears leftWall even if another is still touching; OnTriggerStay sets
	/// it again on the next physics step.
	/// </summary>
	public void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.gameObject.CompareTag("TBullet"))
		{
			main.GetComponent<CharacterScript>().die = true;
		}
		if (other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Ground"))
		{
			main.GetComponent<CharacterScript>().leftWall = false;
		}
	}
}

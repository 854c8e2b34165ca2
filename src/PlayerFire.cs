/*
 * Moves a player projectile a fixed step along direction_ on each physics step, and removes it
 * after 51 steps or when it hits something. A metal or wall hit plays a random clip, strips the
 * rigidbody and collider, and hides the visual. The object then lives only until that clip ends,
 * when FixedUpdate destroys it. Each qualifying contact also spawns a sparks object turned to
 * match the travel direction. While pause_ is set, movement stops, the visual is hidden and both
 * trigger handlers ignore contacts.
 */
using UnityEngine;

[System.Serializable]
public class PlayerFire : MonoBehaviour
{

	/// <summary>
	/// Step direction, scaled by speed_ and added to the position on each FixedUpdate; its signs
	/// also choose the visual and sparks rotations.
	/// </summary>
	public Vector3 direction_;

	public float speed_;

	/// <summary>
	/// Counts movement steps and ends the projectile once it passes 50, so with speed_ 0.5 and a
	/// unit direction it travels at most 51 × 0.5 = 25.5 units.
	/// </summary>
	public int moveCounter;

	public bool pause_;

	public Transform sparks;

	public Transform lesserSparks;

	public AudioClip[] metalHit;

	public  AudioClip[] wallHit;

	/// <summary>
	/// Set on the first metal or wall hit; after that the object stops moving and waits for its
	/// AudioSource to finish.
	/// </summary>
	public bool soundPlayed;

	public Transform visualObject;

	public PlayerFire()
	{
		speed_ = 0;
		moveCounter = 0;
		pause_ = false;
		soundPlayed = false;
	}

	public virtual void Start()
	{
		soundPlayed = false;
		pause_ = false;
		// The root renderer stays hidden; only visualObject is shown, and only while in flight and
		// unpaused.
		renderer.enabled = false;
	}

	public virtual void FixedUpdate()
	{
		// Checked before the pause test, so a finished hit sound ends the object even while it is
		// paused.
		if (soundPlayed && !audio.isPlaying)
		{
			Destroy(gameObject);
		}
		if (!pause_)
		{
			if (!soundPlayed)
			{
				visualObject.gameObject.renderer.enabled = true;
				// The horizontal sign is tested first, so a diagonal such as (1, 1, 0) gets the
				// -90 facing rather than the upward 0.
				if (direction_.x > 0)
				{
					visualObject.gameObject.transform.eulerAngles = new Vector3(visualObject.gameObject.transform.eulerAngles.x, visualObject.gameObject.transform.eulerAngles.y, -90);
				}
				else if (direction_.x < 0)
				{
					visualObject.gameObject.transform.eulerAngles = new Vector3(visualObject.gameObject.transform.eulerAngles.x, visualObject.gameObject.transform.eulerAngles.y, 90);
				}
				else if (direction_.y > 0)
				{
					visualObject.gameObject.transform.eulerAngles = new Vector3(visualObject.gameObject.transform.eulerAngles.x, visualObject.gameObject.transform.eulerAngles.y, 0);
				}
				else if (direction_.y < 0)
				{
					visualObject.gameObject.transform.eulerAngles = new Vector3(visualObject.gameObject.transform.eulerAngles.x, visualObject.gameObject.transform.eulerAngles.y, 180);
				}
				transform.position = new Vector3(transform.position.x + direction_.x * speed_, transform.position.y + direction_.y * speed_, transform.position.z + direction_.z * speed_);
				moveCounter++;
			}
			if (moveCounter > 50)
			{
				Destroy(gameObject);
			}
		}
		else
		{
			visualObject.gameObject.renderer.enabled = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Contacts with the player, other player shots and GWall objects are ignored, as is every
		// contact while paused.
		if (!pause_ && !other.gameObject.CompareTag("Player") && !other.gameObject.CompareTag("PlayerFire") && !other.gameObject.CompareTag("GWall"))
		{
			if (other.gameObject.CompareTag("Turret") || other.gameObject.CompareTag("Gear") || other.gameObject.CompareTag("Guard"))
			{
				if (!soundPlayed)
				{
					// Integer Random.Range excludes its upper bound, so this index runs from 0 to
					// 4 and metalHit needs five clips; wallHit below needs three.
					audio.clip = metalHit[Random.Range(0, 5)];
					audio.volume = 0.2f;
					audio.pitch = 1.2f;
					audio.Play();
					soundPlayed = true;
					// Removing the rigidbody and collider stops further trigger events while the
					// object lingers for its sound.
					Destroy(rigidbody);
					Destroy(collider);
					visualObject.gameObject.renderer.enabled = false;
				}
			}
			else if (other.gameObject.CompareTag("Ground") || other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Top"))
			{
				if (!soundPlayed)
				{
					audio.clip = wallHit[Random.Range(0, 3)];
					audio.volume = 0.2f;
					audio.pitch = 1.4f;
					audio.Play();
					soundPlayed = true;
					Destroy(rigidbody);
					Destroy(collider);
					visualObject.gameObject.renderer.enabled = false;
				}
			}
			// Sparks spawn for every qualifying contact, including tags that play no sound; Guard
			// hits use the lesserSparks prefab.
			Transform sparksObject = null;
            if (other.gameObject.CompareTag("Guard"))
            {
            	sparksObject = (Transform)Instantiate(lesserSparks, transform.position, Quaternion.identity);
               	// Maps travel direction to sparks facing: down gives 0, up 180, right 90, left
               	// -90, diagonals ±45 or ±135; a zero direction keeps the identity rotation.
               	if (direction_.x > 0 && direction_.y > 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 135);
				}
				else if (direction_.x > 0 && direction_.y < 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 45);
				}
				else if (direction_.x < 0 && direction_.y > 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, -135);
				}
				else if (direction_.x < 0 && direction_.y < 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, -45);
				}
				else if (direction_.x < 0 && direction_.y == 0.0f)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, -90);
				}
				else if (direction_.x > 0 && direction_.y == 0.0f)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 90);
				}
				else if (direction_.x == 0.0f && direction_.y < 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 0);
				}
				else if (direction_.x == 0.0f && direction_.y > 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 180);
				}
            }
            else
            {
            	sparksObject = (Transform)Instantiate(sparks, transform.position, Quaternion.identity);
               	if (direction_.x > 0 && direction_.y > 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 135);
				}
				else if (direction_.x > 0 && direction_.y < 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 45);
				}
				else if (direction_.x < 0 && direction_.y > 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, -135);
				}
				else if (direction_.x < 0 && direction_.y < 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, -45);
				}
				else if (direction_.x < 0 && direction_.y == 0.0f)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, -90);
				}
				else if (direction_.x > 0 && direction_.y == 0.0f)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 90);
				}
				else if (direction_.x == 0.0f && direction_.y < 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 0);
				}
				else if (direction_.x == 0.0f && direction_.y > 0)
				{
					sparksObject.transform.eulerAngles = new Vector3(0, 0, 180);
				}
            }
            // Any other non-ignored tag plays no sound, so the projectile is destroyed at once.
            if (!soundPlayed)
            {
            	Destroy(gameObject);
            }
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (!pause_ && !other.gameObject.CompareTag("Player") && !other.gameObject.CompareTag("PlayerFire") && !other.gameObject.CompareTag("GWall"))
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}

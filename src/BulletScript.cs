/*
 * Moves a shot by direction_ times speed_ each physics step and removes it after 101 steps. A
 * trigger with anything not tagged Turret or TBullet spawns a spark turned to match the shot's
 * direction. Ground, wall and top hits also play a random impact sound, drop the physics parts and
 * hide the visual, then wait for the audio to end before destroying the shot.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class BulletScript : MonoBehaviour
{
	public Vector3 direction_;
	public float speed_ = 0;
	public int moveCounter = 0;
	public Transform sparks;
	public AudioClip[] wallHit;
	public bool soundPlayed = false;
	public float volumeControl = 0;
	public Transform visualObject;
	public virtual void Start()
	{
		soundPlayed = false;
	}

	public virtual void FixedUpdate()
	{
		if (soundPlayed && !(audio.isPlaying))
		{
			Destroy(gameObject);
		}
		// A playing impact freezes both movement and the step count, so only the end of the audio
		// removes the shot.
		if (!(soundPlayed))
		{
			transform.position = new Vector3(transform.position.x + direction_.x * speed_, transform.position.y + direction_.y * speed_, transform.position.z + direction_.z * speed_);
			moveCounter = checked(moveCounter + 1);
		}
		if (moveCounter > 100)
		{
			Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (!(other.gameObject.CompareTag("Turret")) && !(other.gameObject.CompareTag("TBullet")))
		{
			if (other.gameObject.CompareTag("Ground") || other.gameObject.CompareTag("Wall") || other.gameObject.CompareTag("Top"))
			{
				if (!(soundPlayed))
				{
					// Random.Range with ints excludes 3, so the clip is 0, 1 or 2 and wallHit
					// needs three entries.
					audio.clip = wallHit[UnityEngine.Random.Range(0, 3)];
					audio.volume = volumeControl;
					audio.pitch = 1.4f;
					audio.Play();
					soundPlayed = true;
					// Removing the rigidbody and collider stops further trigger calls while the
					// sound plays.
					Destroy(rigidbody);
					Destroy(collider);
					visualObject.gameObject.renderer.enabled = false;
				}
			}
			Transform spark = (Transform)Instantiate(sparks, transform.position, Quaternion.identity);
			// The spark angle depends on the signs of x and y: moving right and up gives 135,
			// straight down gives 0, and a zero direction leaves the spark unrotated.
			if (direction_.x > 0 && direction_.y > 0)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, 135);
			}
			else if (direction_.x > 0 && direction_.y < 0)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, 45);
			}
			else if (direction_.x < 0 && direction_.y > 0)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, -135);
			}
			else if (direction_.x < 0 && direction_.y < 0)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, -45);
			}
			else if (direction_.x < 0 && direction_.y == 0f)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, -90);
			}
			else if (direction_.x > 0 && direction_.y == 0f)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, 90);
			}
			else if (direction_.x == 0f && direction_.y < 0)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, 0);
			}
			else if (direction_.x == 0f && direction_.y > 0)
			{
				spark.transform.eulerAngles = new Vector3(0, 0, 180);
			}
			if (!(soundPlayed))
			{
				Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (!(other.gameObject.CompareTag("Turret")) && !(other.gameObject.CompareTag("TBullet")))
		{
			Destroy(gameObject);
		}
	}
}

/// <summary>
/// Drives one enemy guard each frame. Update weighs playerPos and distance_from_player against
/// range thresholds to pick a status string, then acts on it by swapping materials, playing voice
/// and firing clips, spawning bullets and stepping the position; nothing here updates those two
/// inputs after Start. FixedUpdate runs alongside: it turns Update's Act count into gradual
/// ActualSpeed, applies a 0.4 unit knockback when HP reaches zero, and integrates a fall while
/// isOnGround is false. Start must run before Update, because status stays null until then and
/// every branch calls status.Equals.
/// </summary>
[System.Serializable]
public class GuardScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.Material[] animationMaterials;
	
	public UnityEngine.AudioClip[] voiceOvers;
	
	public UnityEngine.AudioClip firingSounds;
	
	public UnityEngine.Transform thought;
	
	/// <summary>
	/// Holds one of the string values assigned below; being typed object, it is compared with
	/// Equals.
	/// </summary>
	public object status;
	
	/// <summary>
	/// Start overwrites this with 10, and FixedUpdate refills it to 10 after each knockback.
	/// </summary>
	public int HP = 14;
	
	public bool knockback = false;
	
	public UnityEngine.Transform bullet;
	
	public bool chasing = false;
	
	public bool enemySpoted = false;
	
	public bool confusion = false;
	
	public bool isOnGround = false;
	
	public bool rightWall = false;
	
	public bool leftWall = false;
	
	public bool gotShot = false;
	
	public float vgravity = 0.070F;
	
	public float vgravity2 = 0;
	
	/// <summary>
	/// -1 means no reading; every range test below excludes it, so without a reading the guard
	/// reacts only to gotShot.
	/// </summary>
	public float distance_from_player;
	
	/// <summary>
	/// Start replaces these with 1.5 and 4.1. A player behind the guard must be closer than
	/// backDistance to make it turn, while one in front starts pursuit from the larger
	/// frontDistance.
	/// </summary>
	public float backDistance = 2.2F;
	
	public float frontDistance = 4.8F;
	
	/// <summary>
	/// Distance accumulators for the run animation, one per direction; each movement branch zeroes
	/// the other, so a change of direction starts its cycle fresh.
	/// </summary>
	public float pyMovement = 0;
	
	public float nyMovement = 0;
	
	public int section;
	
	/// <summary>
	/// Run frame counters cycle 1 to 4, giving material index 3 + rightRun (4 to 7) or 7 + leftRun
	/// (8 to 11).
	/// </summary>
	public int rightRun;
	
	public bool shoot = false;
	
	public int leftRun;
	
	public float xSpeed = 3.2F;
	
	public float ActualSpeed = 0;
	
	/// <summary>
	/// Pending acceleration steps: Update adds one per frame while ActualSpeed is below xSpeed, and
	/// FixedUpdate spends one per step adding AccelBy, so 3.2 / 0.08 gives about 40 fixed steps
	/// from rest to full speed.
	/// </summary>
	public int Act = 0;
	
	public float AccelBy = 0.08F;
	
	public bool facingLeft;
	
	public UnityEngine.Vector3 playerPos;
	
	public float frameSpeed = UnityEngine.Time.time;
	
	/// <summary>
	/// Time of the last shot; a new bullet is allowed only once Time.time exceeds it by 0.4 s.
	/// </summary>
	public float currentTime = UnityEngine.Time.time;
	
	public int frameChangeCount = 0;
	
	public float currentJump = 0;
	
	public void Start()
	{
		this.status = "still";
		this.distance_from_player = - 1;
		this.playerPos = new UnityEngine.Vector3(0, 0, 0);
		this.backDistance = 1.5F;
		this.frontDistance = 4.1F;
		this.rightRun = 1;
		this.knockback = false;
		this.leftRun = 1;
		this.gotShot = false;
		this.frameSpeed = UnityEngine.Time.time;
		this.currentTime = UnityEngine.Time.time;
		this.rightWall = false;
		this.leftWall = false;
		this.HP = 10;
		this.chasing = false;
		thought.gameObject.renderer.enabled = false;
		this.chasing = false;
		this.enemySpoted = false;
	}
	
	/// <summary>
	/// Repeats every assignment in Start, so calling it restores the same initial state at any
	/// time.
	/// </summary>
	public void Start_()
	{
		this.status = "still";
		this.distance_from_player = - 1;
		this.playerPos = new UnityEngine.Vector3(0, 0, 0);
		this.backDistance = 1.5F;
		this.frontDistance = 4.1F;
		this.rightRun = 1;
		this.knockback = false;
		this.leftRun = 1;
		this.gotShot = false;
		this.frameSpeed = UnityEngine.Time.time;
		this.currentTime = UnityEngine.Time.time;
		this.rightWall = false;
		this.leftWall = false;
		this.HP = 10;
		this.chasing = false;
		thought.gameObject.renderer.enabled = false;
		this.chasing = false;
		this.enemySpoted = false;
	}
	
	/// <summary>
	/// Runs in two phases: it picks status from the player's side, facing, distance and gotShot,
	/// then performs that status. The close-range override and wall checks sit between the phases,
	/// so they rewrite the choice before it is acted on.
	/// </summary>
	public void Update()
	{
		// Example with the player on the right at distance 2.0 and Start's thresholds: facing
		// right, 2.0 < 4.1 gives moveRightShoot; facing left, 2.0 is not under 1.5, so the guard
		// stays still unless gotShot is set.
		if (playerPos.x > this.transform.position.x)
		{
			if (facingLeft)
			{
				if (distance_from_player < backDistance && distance_from_player != - 1)
				{
					facingLeft = false;
					status = "moveRightShoot";
					leftWall = false;
					gotShot = false;
				}
				else
				{
					// Being shot turns the guard at any distance; gotShot stays set here and is
					// cleared only when a range test triggers the move.
					if (gotShot)
					{
						facingLeft = false;
						status = "moveRightShoot";
						leftWall = false;
					}
					else
					{
						status = "still";
					}
				}
			}
			else
			{
				if (distance_from_player < frontDistance && distance_from_player != - 1)
				{
					status = "moveRightShoot";
					facingLeft = false;
					leftWall = false;
					gotShot = false;
				}
				else
				{
					if (gotShot)
					{
						status = "moveRightShoot";
						leftWall = false;
						facingLeft = false;
					}
					else
					{
						status = "still";
					}
				}
			}
		}
		else
		{
			if (!facingLeft)
			{
				if (distance_from_player < backDistance && distance_from_player != - 1)
				{
					facingLeft = true;
					status = "moveLeftShoot";
					rightWall = false;
					gotShot = false;
				}
				else
				{
					if (gotShot)
					{
						status = "moveLeftShoot";
						rightWall = false;
						facingLeft = true;
					}
					else
					{
						status = "still";
					}
				}
			}
			else
			{
				if (distance_from_player < frontDistance && distance_from_player != - 1)
				{
					status = "moveLeftShoot";
					rightWall = false;
					facingLeft = true;
					gotShot = false;
				}
				else
				{
					if (gotShot)
					{
						status = "moveLeftShoot";
						rightWall = false;
						facingLeft = true;
					}
					else
					{
						status = "still";
					}
				}
			}
		}
		// Applied after the direction choice, so a player under 1.7 units away always yields
		// stillShoot while the facing just chosen is kept.
		if (distance_from_player < 1.7F && distance_from_player != - 1)
		{
			status = "stillShoot";
		}
		// When both flags are set, only one survives: facing left keeps rightWall, facing right
		// keeps leftWall.
		if (leftWall && rightWall)
		{
			if (facingLeft)
			{
				leftWall = false;
			}
			else
			{
				rightWall = false;
			}
		}
		// Any wall flag forces this idle branch, so a guard against a wall stops and fires nothing
		// even when status asks it to move.
		if (status.Equals("still") || leftWall || rightWall)
		{
			// Losing the player during a chase while the thought sprite shows switches it to
			// material 13; the voice clip plays only while confusion is still false.
			if (thought.gameObject.renderer.enabled && chasing)
			{
				chasing = false;
				thought.gameObject.renderer.material = animationMaterials[13];
				this.audio.volume = 1;
				if (!confusion)
				{
					this.audio.PlayOneShot(voiceOvers[2]);
				}
				confusion = true;
			}
			if (facingLeft)
			{
				this.renderer.material = animationMaterials[0];
			}
			else
			{
				this.renderer.material = animationMaterials[2];
			}
			// Zeroing speed here makes each new move start from rest and accelerate again through
			// Act.
			ActualSpeed = 0;
		}
		else
		{
			if (status.Equals("stillShoot"))
			{
				// The alert voice plays only while enemySpoted is false, and only Start clears it,
				// so it sounds once after each Start.
				thought.gameObject.renderer.enabled = true;
				thought.gameObject.renderer.material = animationMaterials[12];
				this.audio.volume = 1;
				if (!enemySpoted)
				{
					this.audio.PlayOneShot(voiceOvers[1]);
				}
				enemySpoted = true;
				chasing = true;
				if (facingLeft)
				{
					// Rate limit: with the last shot at 10.0 s, the next bullet spawns on the
					// first frame after 10.4 s. It appears 0.2 up and 0.05 toward -z from the
					// guard and travels along -x at speed 0.3.
					if (UnityEngine.Time.time > currentTime + 0.4F)
					{
						UnityEngine.Transform newBullet = (UnityEngine.Transform) UnityEngine.Object.Instantiate(bullet);
						newBullet.gameObject.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 0.2F, this.transform.position.z - 0.05F);
						newBullet.gameObject.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
						newBullet.gameObject.GetComponent<GBulletScript>().direction_ = new UnityEngine.Vector3(- 1, 0, 0);
						newBullet.gameObject.GetComponent<GBulletScript>().speed_ = 0.3F;
						currentTime = UnityEngine.Time.time;
						this.audio.volume = 0.5F;
						this.audio.PlayOneShot(firingSounds);
					}
					this.renderer.material = animationMaterials[1];
				}
				else
				{
					if (UnityEngine.Time.time > currentTime + 0.4F)
					{
						UnityEngine.Transform newBullet = (UnityEngine.Transform) UnityEngine.Object.Instantiate(bullet);
						newBullet.gameObject.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 0.2F, this.transform.position.z - 0.05F);
						newBullet.gameObject.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
						newBullet.gameObject.GetComponent<GBulletScript>().direction_ = new UnityEngine.Vector3(1, 0, 0);
						newBullet.gameObject.GetComponent<GBulletScript>().speed_ = 0.3F;
						currentTime = UnityEngine.Time.time;
						this.audio.volume = 0.5F;
						this.audio.PlayOneShot(firingSounds);
					}
					this.renderer.material = animationMaterials[3];
				}
				ActualSpeed = 0;
			}
			else
			{
				if (status.Equals("moveLeft"))
				{
					this.renderer.material = animationMaterials[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(animationMaterials, checked(3 + rightRun))];
					this.transform.position = this.transform.position + this.transform.right * ActualSpeed * UnityEngine.Time.deltaTime;
					if (ActualSpeed < xSpeed)
					{
						Act = checked(Act + 1);
					}
					else
					{
						Act = 0;
					}
					leftRun = 1;
					nyMovement = 0;
					pyMovement = pyMovement + xSpeed * UnityEngine.Time.deltaTime;
					if (pyMovement > 0.14F)
					{
						pyMovement = 0;
						if (rightRun < 4)
						{
							frameChangeCount = checked(frameChangeCount + 1);
							if (UnityEngine.Time.time > frameSpeed + 0.005F && frameChangeCount > 2)
							{
								rightRun = checked(rightRun + 1);
								frameSpeed = UnityEngine.Time.time;
								frameChangeCount = 0;
							}
						}
						else
						{
							frameChangeCount = checked(frameChangeCount + 1);
							if (frameChangeCount > 1)
							{
								rightRun = 1;
								frameChangeCount = 0;
							}
						}
					}
				}
				else
				{
					// Moves along transform.right at ActualSpeed while shooting; chasing is set so
					// that a later idle frame can trigger the confusion cue.
					if (status.Equals("moveLeftShoot"))
					{
						thought.gameObject.renderer.enabled = true;
						thought.gameObject.renderer.material = animationMaterials[12];
						this.audio.volume = 1;
						if (!enemySpoted)
						{
							this.audio.PlayOneShot(voiceOvers[1]);
						}
						enemySpoted = true;
						if (UnityEngine.Time.time > currentTime + 0.4F)
						{
							UnityEngine.Transform newBullet = (UnityEngine.Transform) UnityEngine.Object.Instantiate(bullet);
							newBullet.gameObject.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 0.2F, this.transform.position.z - 0.05F);
							newBullet.gameObject.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
							newBullet.gameObject.GetComponent<GBulletScript>().direction_ = new UnityEngine.Vector3(- 1, 0, 0);
							newBullet.gameObject.GetComponent<GBulletScript>().speed_ = 0.3F;
							currentTime = UnityEngine.Time.time;
							this.audio.volume = 0.5F;
							this.audio.PlayOneShot(firingSounds);
						}
						chasing = true;
						this.renderer.material = animationMaterials[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(animationMaterials, checked(3 + rightRun))];
						this.transform.position = this.transform.position + this.transform.right * ActualSpeed * UnityEngine.Time.deltaTime;
						if (ActualSpeed < xSpeed)
						{
							Act = checked(Act + 1);
						}
						else
						{
							Act = 0;
						}
						nyMovement = 0;
						// The animation clock adds xSpeed rather than ActualSpeed, so frames
						// advance at full rate even while accelerating; at 3.2 units per second,
						// 0.14 is crossed about every 0.044 s.
						pyMovement = pyMovement + xSpeed * UnityEngine.Time.deltaTime;
						if (pyMovement > 0.14F)
						{
							pyMovement = 0;
							// A frame advances on the third such tick (frameChangeCount above 2),
							// and only if at least 0.005 s have passed since the last advance; at
							// 4 the counter wraps to 1 after two ticks.
							if (rightRun < 4)
							{
								frameChangeCount = checked(frameChangeCount + 1);
								if (UnityEngine.Time.time > frameSpeed + 0.005F && frameChangeCount > 2)
								{
									rightRun = checked(rightRun + 1);
									frameSpeed = UnityEngine.Time.time;
									frameChangeCount = 0;
								}
							}
							else
							{
								frameChangeCount = checked(frameChangeCount + 1);
								if (frameChangeCount > 1)
								{
									rightRun = 1;
									frameChangeCount = 0;
								}
							}
						}
					}
					else
					{
						if (status.Equals("moveRight"))
						{
							this.renderer.material = animationMaterials[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(animationMaterials, checked(7 + leftRun))];
							this.transform.position = this.transform.position - this.transform.right * ActualSpeed * UnityEngine.Time.deltaTime;
							if (ActualSpeed < xSpeed)
							{
								Act = checked(Act + 1);
							}
							else
							{
								Act = 0;
							}
							pyMovement = 0;
							nyMovement = nyMovement + xSpeed * UnityEngine.Time.deltaTime;
							rightRun = 1;
							if (nyMovement > 0.14F)
							{
								nyMovement = 0;
								if (leftRun < 4)
								{
									frameChangeCount = checked(frameChangeCount + 1);
									if (UnityEngine.Time.time > frameSpeed + 0.005F && frameChangeCount > 2)
									{
										leftRun = checked(leftRun + 1);
										frameSpeed = UnityEngine.Time.time;
										frameChangeCount = 0;
									}
								}
								else
								{
									frameChangeCount = checked(frameChangeCount + 1);
									if (frameChangeCount > 1)
									{
										leftRun = 1;
										frameChangeCount = 0;
									}
								}
							}
						}
						else
						{
							// Mirror of the left branch: it moves against transform.right, fires
							// along +x and uses leftRun for materials 8 to 11.
							if (status.Equals("moveRightShoot"))
							{
								chasing = true;
								thought.gameObject.renderer.enabled = true;
								thought.gameObject.renderer.material = animationMaterials[12];
								this.audio.volume = 1;
								if (!enemySpoted)
								{
									this.audio.PlayOneShot(voiceOvers[1]);
								}
								enemySpoted = true;
								if (UnityEngine.Time.time > currentTime + 0.4F)
								{
									UnityEngine.Transform newBullet = (UnityEngine.Transform) UnityEngine.Object.Instantiate(bullet);
									newBullet.gameObject.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 0.2F, this.transform.position.z - 0.05F);
									newBullet.gameObject.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
									newBullet.gameObject.GetComponent<GBulletScript>().direction_ = new UnityEngine.Vector3(1, 0, 0);
									newBullet.gameObject.GetComponent<GBulletScript>().speed_ = 0.3F;
									currentTime = UnityEngine.Time.time;
									this.audio.volume = 0.5F;
									this.audio.PlayOneShot(firingSounds);
								}
								this.renderer.material = animationMaterials[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(animationMaterials, checked(7 + leftRun))];
								this.transform.position = this.transform.position - this.transform.right * ActualSpeed * UnityEngine.Time.deltaTime;
								if (ActualSpeed < xSpeed)
								{
									Act = checked(Act + 1);
								}
								else
								{
									Act = 0;
								}
								pyMovement = 0;
								nyMovement = nyMovement + xSpeed * UnityEngine.Time.deltaTime;
								rightRun = 1;
								if (nyMovement > 0.14F)
								{
									nyMovement = 0;
									if (leftRun < 4)
									{
										frameChangeCount = checked(frameChangeCount + 1);
										if (UnityEngine.Time.time > frameSpeed + 0.005F && frameChangeCount > 2)
										{
											leftRun = checked(leftRun + 1);
											frameSpeed = UnityEngine.Time.time;
											frameChangeCount = 0;
										}
									}
									else
									{
										frameChangeCount = checked(frameChangeCount + 1);
										if (frameChangeCount > 1)
										{
											leftRun = 1;
											frameChangeCount = 0;
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public void FixedUpdate()
	{
		// HP at or below zero starts a knockback rather than removing the guard; HP is refilled
		// once the push is applied.
		if (!(HP > 0))
		{
			knockback = true;
		}
		// Knockback is resolved only for a moving status; in still or stillShoot the flag stays
		// set until the first fixed step after the guard starts moving.
		if (knockback)
		{
			// moveRight statuses shift x by -0.4 and moveLeft statuses by +0.4, each then clearing
			// the flag.
			if (status.Equals("moveRight") || status.Equals("moveRightShoot"))
			{
				UnityEngine.Vector3 position = this.transform.position;
				position.x = this.transform.position.x - 0.4F;
				this.transform.position = position;
				knockback = false;
				HP = 10;
			}
			else
			{
				if (status.Equals("moveLeft") || status.Equals("moveLeftShoot"))
				{
					UnityEngine.Vector3 position = this.transform.position;
					position.x = this.transform.position.x + 0.4F;
					this.transform.position = position;
					knockback = false;
					HP = 10;
				}
			}
		}
		// Spends one Update-issued step per fixed step, so acceleration follows the physics rate
		// rather than the frame rate.
		if (ActualSpeed < xSpeed && Act > 0)
		{
			Act = checked(Act - 1);
			ActualSpeed = ActualSpeed + AccelBy;
		}
		// Fall: vgravity2 grows by 0.01 per step until it reaches 0.1, and currentJump drops by it
		// each step. After three steps currentJump is -0.06, and since the move subtracts forward
		// times currentJump, the guard travels along +forward ever faster.
		if (!isOnGround)
		{
			this.transform.position = this.transform.position - this.transform.forward * currentJump * UnityEngine.Time.deltaTime;
			if (vgravity2 < 0.1F)
			{
				vgravity2 = vgravity2 + 0.01F;
			}
			currentJump = currentJump - vgravity2;
		}
		else
		{
			// Landing resets both, so the next fall starts from zero.
			currentJump = 0;
			vgravity2 = 0;
		}
	}
	
	/// <summary>
	/// Sets the same values as the field initializers above.
	/// </summary>
	public GuardScript()
	{
		pyMovement = 0;
		nyMovement = 0;
		xSpeed = 3.2F;
		ActualSpeed = 0;
		Act = 0;
		AccelBy = 0.08F;
	}
}

/*
 * Controls a player character that can record its own inputs and later replay them as a clone.
 * Update reads buttons, or for a clone the recorded entry at currentActionNum. It then moves,
 * animates by swapping materials and fires bullets, and while recording it pushes one entry per
 * frame into parallel recording arrays. FixedUpdate applies acceleration and the jump and fall
 * arc. A first Record press saves recordPos and pauses live bullets; a second turns this character
 * into a clone sent back to recordPos. Death, respawn and hand-over of control to a clone all go
 * through the StartScript on cameraObject.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
/// <summary>
/// All state lives in public fields. CreateCharacter, the death hand-over and StartScript calls
/// reach fields and methods of this and other instances by name through RuntimeServices, so
/// renaming a field or a StartScript member is not caught by the compiler and only fails when that
/// line runs.
/// </summary>
[Serializable]
public class CharacterScript : MonoBehaviour
{
	/// <summary>
	/// Frames swapped onto the renderer. Indices used here run from 0 to 31, so at least 32
	/// materials are needed. Idle frames are 0 and 7, running frames 1–4 and 8–11, running with Up
	/// 20–23 and 24–27, jump and fall frames 14–19, standing and airborne shot frames 2, 5, 6, 9,
	/// 12, 13, 21 and 25, and airborne down-aim frames 28–31.
	/// </summary>
	public Material[] animationMaterials;

	/// <summary>
	/// Random.Range(0, 3) with int arguments returns 0, 1 or 2, so each shot needs at least three
	/// clips here.
	/// </summary>
	public AudioClip[] gunshots;

	public AudioClip timeReverseSound;

	/// <summary>
	/// Bullets fired up, left or right by this character. Downward shots are instantiated but never
	/// added. When recording starts its entries are copied and paused, when recording stops they
	/// are resumed or destroyed, and on death all are destroyed.
	/// </summary>
	public UnityScript.Lang.Array bulletArray = new UnityScript.Lang.Array(new object[0]);

	/// <summary>
	/// Running copies of this character's bullets, made when recording starts while the originals
	/// stay paused. Every copy is destroyed when recording stops.
	/// </summary>
	public UnityScript.Lang.Array bulletTimeArray = new UnityScript.Lang.Array(new object[0]);

	/// <summary>
	/// When true, the next Update takes the death branch. The hand-over to a clone clears it on the
	/// clone that takes control.
	/// </summary>
	public bool die = false;

	public Transform bullet;

	/// <summary>
	/// Position the Reset button teleports to. Respawn after death does not use it; it takes
	/// coordinates chosen from StartScript.positionNumber instead.
	/// </summary>
	public Vector3 checkPoint = new Vector3(0f, 1.828406f, 8.798815f * -1f);

	public Transform characterPrefab;

	public Transform timeSphere;

	public Transform timeTransformL;

	public Transform timeTransformR;

	public Transform cameraObject;

	public Transform visualObject;

	/// <summary>
	/// Read by FixedUpdate to choose between the fall branch and the grounded reset.
	/// CreateCharacter sets it false on a new character, so that character starts in the fall
	/// branch.
	/// </summary>
	public bool isOnGround = false;

	/// <summary>
	/// rightWall blocks the Right branch and leftWall blocks the Left branch of Update. Start
	/// clears both.
	/// </summary>
	public bool rightWall = false;

	public bool leftWall = false;

	public float yDefault = default(float);

	/// <summary>
	/// Subtracted from currentJump once per fixed step while rising. From ySpeed 1.5 it takes 22
	/// steps (1.5 / 0.07 ≈ 21.4) for currentJump to reach zero or below and switch to falling.
	/// </summary>
	public float vgravity = 0.07f;

	/// <summary>
	/// Extra fall acceleration. It grows by 0.01 per fixed step while below 0.1 and is reset to 0
	/// on landing, so the fall speeds up over roughly ten steps and then subtracts a steady amount
	/// per step.
	/// </summary>
	public float vgravity2 = 0f;

	/// <summary>
	/// Signed vertical speed applied along -transform.forward. It is set to ySpeed at the start of
	/// a jump, reduced every airborne fixed step, and left unchanged on landing.
	/// </summary>
	public float currentJump = default(float);

	public float NormalJump = 0.7f;

	/// <summary>
	/// Target for ActualSpeed during acceleration. It is also the fixed rate at which pyMovement
	/// and nyMovement advance the running frames, whatever ActualSpeed currently is.
	/// </summary>
	public float xSpeed = 0.8f;

	/// <summary>
	/// Current horizontal speed. It drops to 0 when the direction flips or no direction is held. A
	/// clone overwrites it every Update from actualSpeedArray.
	/// </summary>
	public float ActualSpeed = 0f;

	/// <summary>
	/// Added to ActualSpeed once per fixed step while Act is positive and ActualSpeed is below
	/// xSpeed. From 0 it takes about 16 steps (16 × 0.05) to reach 0.8.
	/// </summary>
	public float AccelBy = 0.05f;

	/// <summary>
	/// Starting value of currentJump for each jump.
	/// </summary>
	public float ySpeed = 1.5f;

	public float zSpeed = 0f;

	/// <summary>
	/// pyMovement (Left held) and nyMovement (Right held) count distance toward the next run-frame
	/// step. Each time one passes 0.14 it is cleared and frameChangeCount rises. At xSpeed 0.8 that
	/// is one crossing per 0.175 s of held input. Holding one direction zeroes the other counter.
	/// </summary>
	public float pyMovement = 0f;

	public float nyMovement = 0f;

	public bool jumping = false;

	public bool falling = false;

	/// <summary>
	/// Run-frame number from 1 to 4. rightRun advances while Left is held and selects indices
	/// rightRun + 7 or rightRun + 19. leftRun plays the same role for Right with indices leftRun
	/// and leftRun + 23. Each branch resets the other counter to 1.
	/// </summary>
	public int rightRun = 1;

	public int leftRun = 1;

	/// <summary>
	/// Facing flags that the movement branches keep opposite to each other. They pick the idle
	/// frame, the jump and fall frames, the horizontal shot direction and which despawn effect a
	/// finished clone leaves.
	/// </summary>
	public bool leftLast = true;

	public bool rightLast = false;

	public float currentGround = 0f;

	/// <summary>
	/// Reset to 1 on every jump and not changed anywhere else here. The jump and fall frames
	/// therefore resolve to fixed indices: 14, 15 and 16 when not rightLast, and 17, 18 and 19 when
	/// rightLast.
	/// </summary>
	public int leftJump = 1;

	public int rightJump = 1;

	/// <summary>
	/// Pending acceleration steps. Each Update that applies a direction adds one while ActualSpeed
	/// is below xSpeed and sets it to 0 once ActualSpeed reaches xSpeed. Each FixedUpdate spends
	/// one to add AccelBy.
	/// </summary>
	public int Act = 0;

	public bool JumpBool = false;

	/// <summary>
	/// While record is true, each Update pushes exactly one boxed bool into jumpArray, rightArray,
	/// leftArray, upArray, downArray, shotArray and upPressArray. It also pushes one float into
	/// deltaTimeArray and actualSpeedArray. This keeps all of them index-aligned per frame, so a
	/// clone can read every array at currentActionNum. The length of leftArray bounds the replay.
	/// </summary>
	public UnityScript.Lang.Array jumpArray = new UnityScript.Lang.Array(new object[0]);

	public UnityScript.Lang.Array rightArray = new UnityScript.Lang.Array(new object[0]);

	public UnityScript.Lang.Array leftArray = new UnityScript.Lang.Array(new object[0]);

	public UnityScript.Lang.Array upArray = new UnityScript.Lang.Array(new object[0]);

	public UnityScript.Lang.Array downArray = new UnityScript.Lang.Array(new object[0]);

	/// <summary>
	/// Whether Shoot was held on that frame. upArray and downArray record the aim for the same
	/// frame, and upPressArray records Up during grounded movement.
	/// </summary>
	public UnityScript.Lang.Array shotArray = new UnityScript.Lang.Array(new object[0]);

	/// <summary>
	/// True while replaying a recording. Buttons other than Reset are then ignored and decisions
	/// come from the recording arrays. It is set when recording stops and cleared when a clone
	/// takes over from a dead player.
	/// </summary>
	public bool clone = false;

	/// <summary>
	/// Index of the recorded frame a clone is replaying. It starts at -1 and is incremented before
	/// use, so the first replayed frame is index 0.
	/// </summary>
	public int currentActionNum = -1;

	/// <summary>
	/// Counts frames while recording. It is reset to -1 when a replay ends.
	/// </summary>
	public int maximumAction = -1;

	/// <summary>
	/// Toggled by the Record button, which is only read while not a clone. Since stopping a
	/// recording makes this character a clone, each character records at most once.
	/// </summary>
	public bool record = false;

	/// <summary>
	/// Position when recording started. The clone is moved back here, and characters made by
	/// CreateCharacter start here.
	/// </summary>
	public Vector3 recordPos = default(Vector3);

	public bool deleteMe = false;

	/// <summary>
	/// When true, Start places the character at recordPos instead of at the fixed spawn point.
	/// </summary>
	public bool timeTraveled = false;

	/// <summary>
	/// Boxed copy of this frame's position, refreshed at the end of every Update that runs.
	/// </summary>
	public object currentTransformPos = null;

	/// <summary>
	/// Value shotCount is set to after each shot. Each later frame with Shoot held truncates it by
	/// one, for example (int)(10 - 0.016) gives 9.
	/// </summary>
	public int shotCountMax = 10;

	/// <summary>
	/// Time of the last shot. Another bullet fires only when Time.time exceeds this by more than
	/// 0.08 s.
	/// </summary>
	public float currentTime = Time.time;

	public int shotCount = 0;

	public int same1 = 1;

	public int same2 = 0;

	/// <summary>
	/// Time of the last run-frame advance. A further advance also needs 0.005 s to have passed
	/// since then.
	/// </summary>
	public float frameSpeed = Time.time;

	/// <summary>
	/// isGoingRight and isGoingLeft are true only while moving that way in the air. Both are
	/// cleared when no direction is held.
	/// </summary>
	public bool isGoingRight = false;

	public bool isGoingLeft = false;

	/// <summary>
	/// Threshold crossings since the last run-frame change, shared by both directions. Changing
	/// direction does not clear it, so leftover counts carry over.
	/// </summary>
	public int frameChangeCount = 0;

	/// <summary>
	/// One code per shot fired: 0 for up, 1 for down, 2 for left-facing and 3 for right-facing.
	/// </summary>
	public UnityScript.Lang.Array bulletCreationArray = new UnityScript.Lang.Array(new object[0]);

	/// <summary>
	/// True on frames where no direction was applied. It makes shots show standing frames instead
	/// of keeping the running frame.
	/// </summary>
	public bool isStill = true;

	public UnityScript.Lang.Array actualSpeedArray = new UnityScript.Lang.Array(new object[0]);

	public UnityScript.Lang.Array deltaTimeArray = new UnityScript.Lang.Array(new object[0]);

	public UnityScript.Lang.Array upPressArray = new UnityScript.Lang.Array(new object[0]);

	/// <summary>
	/// Set when recording stops. Once this character is no longer a clone, it keeps the positionFix
	/// call at the end of Update running even when die and playerdie are both true.
	/// </summary>
	public bool nope = false;

	/// <summary>
	/// Start runs before the first Update, after CreateCharacter has already set timeTraveled and
	/// recordPos on a new instance, so those values decide the starting point.
	/// </summary>
	public void Start()
	{
		if (timeTraveled)
		{
			base.transform.position = recordPos;
		}
		else
		{
			base.transform.position = new Vector3(8.684145f * -1f, 1.828406f, 8.798815f * -1f);
		}
		// The material goes on visualObject's renderer when one is assigned, otherwise on this
		// object's own renderer. Every material change in this class follows the same rule, except
		// the down-aim frames near the end of Update.
		if (visualObject != null)
		{
			visualObject.gameObject.renderer.material = animationMaterials[0];
		}
		else
		{
			base.renderer.material = animationMaterials[0];
		}
		rightWall = false;
		leftWall = false;
	}

	/// <summary>
	/// Runs the per-frame work in a fixed order: movement, jump, shooting, the down-aim frame, then
	/// the record toggle, end of replay, death and positionFix. Because entries are pushed before
	/// Record is checked, the frame on which recording is stopped is still recorded. Destroy takes
	/// effect only after the frame ends, so blocks after a Destroy call still run for this
	/// character on that frame.
	/// </summary>
	public void Update()
	{
		// Once StartScript reports gameBeat, the whole Update is skipped: input, replay,
		// recording, death checks and Reset all stop. FixedUpdate keeps applying jump and fall
		// motion.
		if (!(bool)RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "gameBeat"))
		{
			if (record)
			{
				maximumAction++;
			}
			// A clone advances one recorded frame per Update. With L entries in leftArray it
			// replays indices 0 to L-2. When the index reaches L-1 the guard below fails, the body
			// is skipped, and the end-of-replay block removes the clone. With L = 0 it ends on its
			// first frame.
			if (clone && currentActionNum + 1 < leftArray.length)
			{
				currentActionNum++;
			}
			// A live character always enters. A clone enters only while a later recorded entry
			// exists, so no recording array is read past its end.
			if (!clone || currentActionNum + 1 < leftArray.length || !clone)
			{
				if (clone)
				{
					// The clone takes the recorded speed for this frame, so any acceleration
					// FixedUpdate applied since then is discarded.
					ActualSpeed = RuntimeServices.UnboxSingle(actualSpeedArray[currentActionNum]);
				}
				if ((Input.GetButton("Left") && !leftWall && !clone) || (clone && !leftWall && (bool)leftArray[currentActionNum]))
				{
					// Left and right are always pushed as a pair, keeping both arrays the same
					// length as deltaTimeArray and upPressArray.
					if (record)
					{
						leftArray.Push(true);
						rightArray.Push(false);
					}
					isGoingRight = false;
					isGoingLeft = (jumping || falling) ? true : false;
					// Turning from right to left drops speed to 0, so acceleration restarts from
					// standstill.
					if (rightLast)
					{
						ActualSpeed = 0f;
					}
					leftLast = true;
					rightLast = false;
					// Builds up pending steps for FixedUpdate while below top speed and clears
					// them once top speed is reached.
					Act = ((ActualSpeed < xSpeed) ? (Act + 1) : 0);
					JumpBool = false;
					if (!clone)
					{
						// Left moves along +transform.right, scaled by the current speed and frame
						// time.
						base.transform.position = base.transform.position + base.transform.right * ActualSpeed * Time.deltaTime;
					}
					else
					{
						// A clone uses the frame time recorded for this index instead of the
						// current one, so it covers the same distance as the original run at any
						// frame rate.
						base.transform.position = base.transform.position + base.transform.right * ActualSpeed * RuntimeServices.UnboxSingle(deltaTimeArray[currentActionNum]);
					}
					if (record)
					{
						deltaTimeArray.push(Time.deltaTime);
					}
					nyMovement = 0f;
					// Advances at xSpeed rather than ActualSpeed, so the run animation keeps a
					// fixed pace even while still accelerating.
					pyMovement += xSpeed * Time.deltaTime;
					leftRun = 1;
					// Each crossing of 0.14 takes 0.14 / 0.8 = 0.175 s of held input.
					if (pyMovement > 0.14f)
					{
						pyMovement = 0f;
						if (rightRun < 4)
						{
							frameChangeCount++;
							// Frames 1 to 3 advance only after three crossings and 0.005 s since
							// the last change, which is about 0.525 s per frame.
							if (Time.time > frameSpeed + 0.005f && frameChangeCount > 2)
							{
								rightRun++;
								frameSpeed = Time.time;
								frameChangeCount = 0;
							}
						}
						else
						{
							frameChangeCount++;
							// From frame 4, two more crossings (about 0.35 s) wrap back to frame
							// 1.
							if (frameChangeCount > 1)
							{
								rightRun = 1;
								frameChangeCount = 0;
							}
						}
					}
					// Up held on the ground switches to run frames 20–23. A clone reads
					// upPressArray, whose true entries were only recorded while grounded, so its
					// own airborne state is not rechecked.
					if ((Input.GetButton("Up") && !jumping && !falling && !clone) || (clone && (bool)upPressArray[currentActionNum]))
					{
						if (visualObject != null)
						{
							visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightRun + 19)];
						}
						else
						{
							base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightRun + 19)];
						}
						if (record)
						{
							upPressArray.Push(true);
						}
					}
					else if (!jumping && !falling)
					{
						// On the ground without Up, the run frames are 8–11.
						if (visualObject != null)
						{
							visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightRun + 7)];
						}
						else
						{
							base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightRun + 7)];
						}
						if (record)
						{
							upPressArray.Push(false);
						}
					}
					else if (record)
					{
						// In the air the jump or fall frame chosen by FixedUpdate stays, and only
						// the recording entry is pushed.
						upPressArray.Push(false);
					}
					isStill = false;
				}
				else if ((Input.GetButton("Right") && !rightWall && !clone) || (clone && !rightWall && (bool)rightArray[currentActionNum]))
				{
					// Mirror of the Left branch. It moves along -transform.right, advances leftRun
					// and nyMovement instead of rightRun and pyMovement, and uses frames 1–4, or
					// 24–27 with Up.
					if (record)
					{
						rightArray.Push(true);
						leftArray.Push(false);
					}
					isGoingLeft = false;
					isGoingRight = ((jumping || falling) ? true : false);
					// Turning from left to right restarts acceleration from 0.
					if (leftLast)
					{
						ActualSpeed = 0f;
					}
					leftLast = false;
					rightLast = true;
					Act = ((ActualSpeed < xSpeed) ? (Act + 1) : 0);
					JumpBool = true;
					if (!clone)
					{
						base.transform.position = base.transform.position - base.transform.right * ActualSpeed * Time.deltaTime;
					}
					else
					{
						// Uses the recorded frame time for a clone, as in the Left branch.
						base.transform.position = base.transform.position - base.transform.right * ActualSpeed * RuntimeServices.UnboxSingle(deltaTimeArray[currentActionNum]);
					}
					if (record)
					{
						deltaTimeArray.push(Time.deltaTime);
					}
					pyMovement = 0f;
					nyMovement += xSpeed * Time.deltaTime;
					rightRun = 1;
					if (nyMovement > 0.14f)
					{
						nyMovement = 0f;
						if (leftRun < 4)
						{
							frameChangeCount++;
							if (Time.time > frameSpeed + 0.005f && frameChangeCount > 2)
							{
								leftRun++;
								frameSpeed = Time.time;
								frameChangeCount = 0;
							}
						}
						else
						{
							frameChangeCount++;
							if (frameChangeCount > 1)
							{
								leftRun = 1;
								frameChangeCount = 0;
							}
						}
					}
					if ((Input.GetButton("Up") && !jumping && !falling && !clone) || (clone && (bool)upPressArray[currentActionNum]))
					{
						if (visualObject != null)
						{
							// Running with Up uses frames 24–27.
							visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftRun + 23)];
						}
						else
						{
							base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftRun + 23)];
						}
						if (record)
						{
							upPressArray.Push(true);
						}
					}
					else if (!jumping && !falling)
					{
						if (visualObject != null)
						{
							// Plain running uses frames 1–4.
							visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftRun)];
						}
						else
						{
							base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftRun)];
						}
						if (record)
						{
							upPressArray.Push(false);
						}
					}
					else if (record)
					{
						upPressArray.Push(false);
					}
					isStill = false;
				}
				else
				{
					// No direction applied. Speed drops to 0 at once with no deceleration. A
					// grounded character shows the idle frame for its facing: 7 after Left, 0
					// after Right.
					isGoingLeft = false;
					isGoingRight = false;
					ActualSpeed = 0f;
					if (leftLast && !jumping && !falling)
					{
						if (visualObject != null)
						{
							visualObject.gameObject.renderer.material = animationMaterials[7];
						}
						else
						{
							base.renderer.material = animationMaterials[7];
						}
					}
					else if (rightLast && !jumping && !falling)
					{
						if (visualObject != null)
						{
							visualObject.gameObject.renderer.material = animationMaterials[0];
						}
						else
						{
							base.renderer.material = animationMaterials[0];
						}
					}
					isStill = true;
					if (record)
					{
						// Idle frames still push a full set of entries, so the indexes keep
						// matching frames.
						upPressArray.Push(false);
						leftArray.Push(false);
						rightArray.Push(false);
						deltaTimeArray.push(Time.deltaTime);
					}
				}
				// Jump uses GetButtonDown, so holding the button does not jump again, and only a
				// grounded character can start a jump. A recorded true replays as a new jump for
				// the clone without rechecking its airborne state.
				if ((Input.GetButtonDown("Jump") && !jumping && !falling && !clone) || (clone && (bool)jumpArray[currentActionNum]))
				{
					if (record)
					{
						jumpArray.Push(true);
					}
					jumping = true;
					// Sets the initial vertical speed; FixedUpdate then moves the character and
					// decays currentJump each fixed step.
					currentJump = ySpeed;
					leftJump = 1;
					rightJump = 1;
					// The first jump frame is 17 when rightLast and 14 otherwise. FixedUpdate
					// switches to 18 or 15 on the next fixed step.
					if (rightLast)
					{
						if (visualObject != null)
						{
							visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftJump + 16)];
						}
						else
						{
							base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftJump + 16)];
						}
					}
					else if (visualObject != null)
					{
						visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightJump + 13)];
					}
					else
					{
						base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightJump + 13)];
					}
				}
				else if (record)
				{
					// Every frame without a jump records false, so jumpArray gets one entry per
					// frame.
					jumpArray.Push(false);
				}
				// Shoot is read as a held button. shotArray records only whether it was held.
				// Whether a bullet fires is decided by the 0.08 s cooldown below, which a clone
				// also checks against the live clock.
				if ((Input.GetButton("Shoot") && !clone) || (clone && (bool)shotArray[currentActionNum]))
				{
					if (record)
					{
						shotArray.Push(true);
					}
					// Holding Shoot at a steady 60 frames per second fires on every fifth frame,
					// because 5 × 0.0167 ≈ 0.083 s is the first frame time past 0.08 s.
					if (Time.time > currentTime + 0.08f)
					{
						// Up aim takes priority over Down. Horizontal shots fire only when neither
						// aim applies.
						if ((Input.GetButton("Up") && !clone) || (clone && (bool)upArray[currentActionNum]))
						{
							// Standing up-aim frames are 13 after Left and 6 after Right. Airborne
							// frames are 21 and 25. A grounded character that is moving keeps its
							// run frame.
							if (isStill)
							{
								if (falling || jumping)
								{
									if (leftLast)
									{
										if (visualObject != null)
										{
											visualObject.gameObject.renderer.material = animationMaterials[21];
										}
										else
										{
											base.renderer.material = animationMaterials[21];
										}
									}
									else if (rightLast)
									{
										if (visualObject != null)
										{
											visualObject.gameObject.renderer.material = animationMaterials[25];
										}
										else
										{
											base.renderer.material = animationMaterials[25];
										}
									}
								}
								else if (leftLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[13];
									}
									else
									{
										base.renderer.material = animationMaterials[13];
									}
								}
								else if (rightLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[6];
									}
									else
									{
										base.renderer.material = animationMaterials[6];
									}
								}
							}
							else if (falling || jumping)
							{
								if (leftLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[21];
									}
									else
									{
										base.renderer.material = animationMaterials[21];
									}
								}
								else if (rightLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[25];
									}
									else
									{
										base.renderer.material = animationMaterials[25];
									}
								}
							}
							if (record)
							{
								upArray.Push(true);
								downArray.Push(false);
							}
							// Upward shot: it spawns 0.5 above the character and 0.05 toward -z,
							// and is aimed along +y.
							bulletCreationArray.Push(0);
							bulletArray.push(UnityEngine.Object.Instantiate(bullet));
							object shot = bulletArray[bulletArray.length - 1];
							object shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							object shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							// position is set on the boxed Transform. PropagateValueTypeChanges
							// then writes the changes back along the member chain it is given.
							RuntimeServices.SetProperty(shotTransform, "position", new Vector3(base.transform.position.x, base.transform.position.y + 0.5f, base.transform.position.z - 0.05f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							// Re-fetched from the end of bulletArray. Nothing is pushed in
							// between, so it is the same bullet just created.
							shot = bulletArray[bulletArray.length - 1];
							shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							RuntimeServices.SetProperty(shotTransform, "eulerAngles", new Vector3(0f, 0f, 0f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							// The bullet prefab must carry a PlayerFire component, or setting
							// direction_ and speed_ fails on a null component.
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletArray[bulletArray.length - 1], "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "direction_", new Vector3(0f, 1f, 0f));
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletArray[bulletArray.length - 1], "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "speed_", 0.3f);
							// Each shot resets the AudioSource volume before playing one of the
							// first three clips.
							audio.volume = 0.46f;
							audio.PlayOneShot(gunshots[RuntimeServices.NormalizeArrayIndex(gunshots, UnityEngine.Random.Range(0, 3))]);
						}
						else if ((Input.GetButton("Down") && !clone && (falling || jumping)) || (clone && (bool)downArray[currentActionNum] && (falling || jumping)))
						{
							// Downward shot, allowed only while airborne. The bullet is kept only
							// in a local, so it is not in bulletArray and is never paused, copied
							// or destroyed along with the other bullets.
							bulletCreationArray.Push(1);
							object shot = UnityEngine.Object.Instantiate(bullet);
							object shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							object shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							RuntimeServices.SetProperty(shotTransform, "position", new Vector3(base.transform.position.x, base.transform.position.y - 0.5f, base.transform.position.z - 0.05f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							RuntimeServices.SetProperty(shotTransform, "eulerAngles", new Vector3(0f, 0f, 0f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(shot, "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "direction_", new Vector3(0f, -1f, 0f));
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(shot, "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "speed_", 0.3f);
							audio.volume = 0.46f;
							audio.PlayOneShot(gunshots[RuntimeServices.NormalizeArrayIndex(gunshots, UnityEngine.Random.Range(0, 3))]);
							if (record)
							{
								downArray.Push(true);
								upArray.Push(false);
							}
						}
						else if (leftLast)
						{
							// Horizontal shot toward the facing direction. Standing shows 12 after
							// Left or 5 after Right, airborne shows 9 or 2, and a grounded
							// character that is moving keeps its run frame.
							if (isStill)
							{
								if (falling || jumping)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[9];
									}
									else
									{
										base.renderer.material = animationMaterials[9];
									}
								}
								else if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[12];
								}
								else
								{
									base.renderer.material = animationMaterials[12];
								}
							}
							else if (jumping || falling)
							{
								if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[9];
								}
								else
								{
									base.renderer.material = animationMaterials[9];
								}
							}
							bulletArray.push(UnityEngine.Object.Instantiate(bullet));
							object shot = bulletArray[bulletArray.length - 1];
							object shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							object shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							// Horizontal bullets spawn 0.4 below the character's position and 0.05
							// toward -z.
							RuntimeServices.SetProperty(shotTransform, "position", new Vector3(base.transform.position.x, base.transform.position.y - 0.4f, base.transform.position.z - 0.05f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							shot = bulletArray[bulletArray.length - 1];
							shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							RuntimeServices.SetProperty(shotTransform, "eulerAngles", new Vector3(0f, 0f, 0f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							// After Left the bullet travels along -x in world space, set on its
							// PlayerFire component.
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletArray[bulletArray.length - 1], "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "direction_", new Vector3(-1f, 0f, 0f));
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletArray[bulletArray.length - 1], "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "speed_", 0.3f);
							bulletCreationArray.Push(2);
							audio.volume = 0.46f;
							audio.PlayOneShot(gunshots[RuntimeServices.NormalizeArrayIndex(gunshots, UnityEngine.Random.Range(0, 3))]);
							if (record)
							{
								upArray.Push(false);
								downArray.Push(false);
							}
						}
						else if (rightLast)
						{
							// Mirror of the left-facing shot: frames 2 and 5, code 3 and direction
							// +x.
							if (isStill)
							{
								if (falling || jumping)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[2];
									}
									else
									{
										base.renderer.material = animationMaterials[2];
									}
								}
								else if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[5];
								}
								else
								{
									base.renderer.material = animationMaterials[5];
								}
							}
							else if (jumping || falling)
							{
								if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[2];
								}
								else
								{
									base.renderer.material = animationMaterials[2];
								}
							}
							bulletCreationArray.Push(3);
							bulletArray.push(UnityEngine.Object.Instantiate(bullet));
							object shot = bulletArray[bulletArray.length - 1];
							object shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							object shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							RuntimeServices.SetProperty(shotTransform, "position", new Vector3(base.transform.position.x, base.transform.position.y - 0.4f, base.transform.position.z - 0.05f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							shot = bulletArray[bulletArray.length - 1];
							shotObject = RuntimeServices.GetProperty(shot, "gameObject");
							shotTransform = RuntimeServices.GetProperty(shotObject, "transform");
							RuntimeServices.SetProperty(shotTransform, "eulerAngles", new Vector3(0f, 0f, 0f));
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(shotObject, "transform", shotTransform),
								new UnityRuntimeServices.MemberValueTypeChange(shot, "gameObject", shotObject)
							});
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletArray[bulletArray.length - 1], "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "direction_", new Vector3(1f, 0f, 0f));
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletArray[bulletArray.length - 1], "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "speed_", 0.3f);
							audio.volume = 0.46f;
							audio.PlayOneShot(gunshots[RuntimeServices.NormalizeArrayIndex(gunshots, UnityEngine.Random.Range(0, 3))]);
							if (record)
							{
								upArray.Push(false);
								downArray.Push(false);
							}
						}
						// Restarts the 0.08 s cooldown and refills shotCount. Any bullet path
						// above reaches this line.
						currentTime = Time.time;
						shotCount = shotCountMax;
					}
					else if ((Input.GetButton("Up") && !clone) || (clone && (bool)upArray[currentActionNum]))
					{
						// During cooldown only the aiming frame and the recording entries update,
						// using the same frames as when a bullet fires.
						if (isStill)
						{
							if (falling || jumping)
							{
								if (leftLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[21];
									}
									else
									{
										base.renderer.material = animationMaterials[21];
									}
								}
								else if (rightLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[25];
									}
									else
									{
										base.renderer.material = animationMaterials[25];
									}
								}
							}
							else if (leftLast)
							{
								if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[13];
								}
								else
								{
									base.renderer.material = animationMaterials[13];
								}
							}
							else if (rightLast)
							{
								if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[6];
								}
								else
								{
									base.renderer.material = animationMaterials[6];
								}
							}
						}
						else if (falling || jumping)
						{
							if (leftLast)
							{
								if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[21];
								}
								else
								{
									base.renderer.material = animationMaterials[21];
								}
							}
							else if (rightLast)
							{
								if (visualObject != null)
								{
									visualObject.gameObject.renderer.material = animationMaterials[25];
								}
								else
								{
									base.renderer.material = animationMaterials[25];
								}
							}
						}
						if (record)
						{
							upArray.Push(true);
							downArray.Push(false);
						}
					}
					else
					{
						// Only live input is tested here, so a clone in cooldown falls through to
						// the horizontal frames. Its down-aim frame is then applied by the block
						// after the shot handling.
						if (Input.GetButton("Down") && !clone && (jumping || falling))
						{
							if (record)
							{
								downArray.Push(true);
								upArray.Push(false);
							}
						}
						else
						{
							if (isStill)
							{
								if (leftLast)
								{
									if (falling || jumping)
									{
										if (visualObject != null)
										{
											visualObject.gameObject.renderer.material = animationMaterials[9];
										}
										else
										{
											base.renderer.material = animationMaterials[9];
										}
									}
									else if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[12];
									}
									else
									{
										base.renderer.material = animationMaterials[12];
									}
								}
								else if (rightLast)
								{
									if (falling || jumping)
									{
										if (visualObject != null)
										{
											visualObject.gameObject.renderer.material = animationMaterials[2];
										}
										else
										{
											base.renderer.material = animationMaterials[2];
										}
									}
									else if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[5];
									}
									else
									{
										base.renderer.material = animationMaterials[5];
									}
								}
							}
							else if (jumping || falling)
							{
								if (leftLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[9];
									}
									else
									{
										base.renderer.material = animationMaterials[9];
									}
								}
								else if (rightLast)
								{
									if (visualObject != null)
									{
										visualObject.gameObject.renderer.material = animationMaterials[2];
									}
									else
									{
										base.renderer.material = animationMaterials[2];
									}
								}
							}
							if (record)
							{
								downArray.Push(false);
								upArray.Push(false);
							}
						}
					}
					// The cast truncates, so any frame time below one second lowers shotCount by
					// exactly one per frame while Shoot is held.
					shotCount = (int)(shotCount - Time.deltaTime);
				}
				else
				{
					if (record)
					{
						shotArray.Push(false);
						upArray.Push(false);
						downArray.Push(false);
					}
					// Not shooting records false for shot and both aims and zeroes shotCount.
					shotCount = 0;
				}
				// Airborne down-aim frames are applied last, overriding any shot frame. Falling
				// shows 29 or 31 and jumping shows 28 or 30. They are set only on visualObject;
				// without it the earlier frame stays.
				if ((Input.GetButton("Down") && !clone && (jumping || falling)) || (clone && (jumping || falling) && (bool)downArray[currentActionNum]))
				{
					if (leftLast)
					{
						if (visualObject != null)
						{
							if (falling)
							{
								visualObject.gameObject.renderer.material = animationMaterials[29];
							}
							else if (jumping)
							{
								visualObject.gameObject.renderer.material = animationMaterials[28];
							}
						}
					}
					else if (rightLast && visualObject != null)
					{
						if (falling)
						{
							visualObject.gameObject.renderer.material = animationMaterials[31];
						}
						else if (jumping)
						{
							visualObject.gameObject.renderer.material = animationMaterials[30];
						}
					}
				}
			}
			if (record && !clone)
			{
				// Pushed outside the replay guard, once per recording frame. Because the guarded
				// body always runs for a live character, this stays aligned with the other arrays.
				actualSpeedArray.Push(ActualSpeed);
			}
			// Only a live character reads Record. The first press starts recording. The second
			// press ends it and turns this character into a clone, after which the button is no
			// longer read for it.
			if (Input.GetButtonDown("Record") && !clone)
			{
				record = !record;
				if (record)
				{
					// Copies StartScript's currentTime into its timeSave before StartScript's
					// record methods run.
					RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "timeSave", RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "currentTime"));
					recordPos = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z);
					// Adds this character to StartScript.playerArray, which the death branch later
					// searches for a clone to take over.
					UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "addToPlayerArray", new object[1]
					{
						this
					}, typeof(MonoBehaviour));
					UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "timeRecord", new object[0], typeof(MonoBehaviour));
					UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "recordEverything", new object[0], typeof(MonoBehaviour));
					// Each live bullet is split in two. A running copy goes into bulletTimeArray
					// with the same position, direction_, speed_ and moveCounter, so it carries on
					// with the shot, while the original is paused for the time-travel return.
					IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(bulletArray);
					while (enumerator.MoveNext())
					{
						object liveBullet = enumerator.Current;
						if (RuntimeServices.EqualityOperator(liveBullet, null))
						{
							continue;
						}
						bulletTimeArray.push(UnityEngine.Object.Instantiate(bullet));
						object bulletPosition = RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(liveBullet, "gameObject"), "transform"), "position");
						object copyScript = UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(bulletTimeArray[bulletTimeArray.length - 1], "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}, typeof(MonoBehaviour));
						object copyTransform = RuntimeServices.GetProperty(copyScript, "transform");
						// The copy's transform is reached through its PlayerFire component, which
						// shares the bullet's own transform.
						RuntimeServices.SetProperty(copyTransform, "position", bulletPosition);
						UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[1]
						{
							new UnityRuntimeServices.MemberValueTypeChange(copyScript, "transform", copyTransform)
						});
						UnityRuntimeServices.Update(enumerator, liveBullet);
						RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletTimeArray[bulletTimeArray.length - 1], "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "pause_", false);
						RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletTimeArray[bulletTimeArray.length - 1], "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "direction_", RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(liveBullet, "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "direction_"));
						UnityRuntimeServices.Update(enumerator, liveBullet);
						RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletTimeArray[bulletTimeArray.length - 1], "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "speed_", RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(liveBullet, "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "speed_"));
						UnityRuntimeServices.Update(enumerator, liveBullet);
						RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(bulletTimeArray[bulletTimeArray.length - 1], "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "moveCounter", RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(liveBullet, "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "moveCounter"));
						UnityRuntimeServices.Update(enumerator, liveBullet);
						// The original stays frozen in place until recording stops.
						RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(liveBullet, "gameObject"), "GetComponent", new object[1]
						{
							typeof(PlayerFire)
						}), "pause_", true);
						UnityRuntimeServices.Update(enumerator, liveBullet);
					}
					if (!clone)
					{
						// Shows StartScript's timeSphere1 and moves it to the character's x and y,
						// leaving its z unchanged.
						object startScript = cameraObject.gameObject.GetComponent(typeof(StartScript));
						object sphere = RuntimeServices.GetProperty(startScript, "timeSphere1");
						object sphereRenderer = RuntimeServices.GetProperty(sphere, "renderer");
						RuntimeServices.SetProperty(sphereRenderer, "enabled", true);
						UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
						{
							new UnityRuntimeServices.MemberValueTypeChange(sphere, "renderer", sphereRenderer),
							new UnityRuntimeServices.MemberValueTypeChange(startScript, "timeSphere1", sphere)
						});
						startScript = cameraObject.gameObject.GetComponent(typeof(StartScript));
						sphere = RuntimeServices.GetProperty(startScript, "timeSphere1");
						object sphereTransform = RuntimeServices.GetProperty(sphere, "transform");
						object spherePosition = RuntimeServices.GetProperty(sphereTransform, "position");
						// position is a struct, so x and y are each set on a boxed copy and
						// written back through PropagateValueTypeChanges, one axis at a time.
						RuntimeServices.SetProperty(spherePosition, "x", base.transform.position.x);
						UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
						{
							new UnityRuntimeServices.MemberValueTypeChange(sphereTransform, "position", spherePosition),
							new UnityRuntimeServices.MemberValueTypeChange(sphere, "transform", sphereTransform),
							new UnityRuntimeServices.MemberValueTypeChange(startScript, "timeSphere1", sphere)
						});
						startScript = cameraObject.gameObject.GetComponent(typeof(StartScript));
						sphere = RuntimeServices.GetProperty(startScript, "timeSphere1");
						sphereTransform = RuntimeServices.GetProperty(sphere, "transform");
						spherePosition = RuntimeServices.GetProperty(sphereTransform, "position");
						RuntimeServices.SetProperty(spherePosition, "y", base.transform.position.y);
						UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[3]
						{
							new UnityRuntimeServices.MemberValueTypeChange(sphereTransform, "position", spherePosition),
							new UnityRuntimeServices.MemberValueTypeChange(sphere, "transform", sphereTransform),
							new UnityRuntimeServices.MemberValueTypeChange(startScript, "timeSphere1", sphere)
						});
					}
				}
				else
				{
					// Second press. This character becomes the clone that replays what it just
					// recorded. Its currentActionNum is still -1, so the replay starts at index 0.
					clone = true;
					// Raises the camera's noise grain to 5 for both minimum and maximum.
					RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent("NoiseEffect"), "grainIntensityMin", 5);
					RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent("NoiseEffect"), "grainIntensityMax", 5);
					// The originals paused when recording started resume. Every other bullet in
					// bulletArray, meaning those fired during recording, is destroyed.
					IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(bulletArray);
					while (enumerator2.MoveNext())
					{
						object liveBullet = enumerator2.Current;
						if (!RuntimeServices.EqualityOperator(liveBullet, null))
						{
							if ((bool)RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(liveBullet, "gameObject"), "GetComponent", new object[1]
							{
								typeof(PlayerFire)
							}), "pause_"))
							{
								RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(liveBullet, "gameObject"), "GetComponent", new object[1]
								{
									typeof(PlayerFire)
								}), "pause_", false);
								UnityRuntimeServices.Update(enumerator2, liveBullet);
								continue;
							}
							UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetProperty(liveBullet, "gameObject"), typeof(UnityEngine.Object)));
							UnityRuntimeServices.Update(enumerator2, liveBullet);
						}
					}
					nope = true;
					// Every running copy made when recording started is destroyed.
					IEnumerator enumerator3 = UnityRuntimeServices.GetEnumerator(bulletTimeArray);
					while (enumerator3.MoveNext())
					{
						object copy = enumerator3.Current;
						if (!RuntimeServices.EqualityOperator(copy, null))
						{
							UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetProperty(copy, "gameObject"), typeof(UnityEngine.Object)));
							UnityRuntimeServices.Update(enumerator3, copy);
						}
					}
					// After the assignment both fields refer to one array object, so clear empties
					// the bullet list this character sees as well. The resumed originals remain in
					// the scene but are no longer listed here.
					bulletArray = bulletTimeArray;
					bulletTimeArray.clear();
					// The clone jumps back to recordPos. StartScript receives the same position
					// and the current rotation through preCreateCharacter, then timeTravel is
					// called.
					base.transform.position = recordPos;
					UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "preCreateCharacter", new object[2]
					{
						recordPos,
						base.transform.rotation
					}, typeof(MonoBehaviour));
					UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "timeTravel", new object[0], typeof(MonoBehaviour));
				}
			}
			// Runs on the frame the replay index reaches the last recorded entry. It leaves a
			// timeTransformL or timeTransformR effect at the clone's position, with
			// TimeTravelClones.facingLeft matching the clone's facing.
			if (!(currentActionNum + 1 < leftArray.length) && clone)
			{
				currentActionNum = -1;
				maximumAction = -1;
				deleteMe = true;
				if (leftLast)
				{
					object effect = UnityEngine.Object.Instantiate(timeTransformL);
					object effectObject = RuntimeServices.GetProperty(effect, "gameObject");
					object effectTransform = RuntimeServices.GetProperty(effectObject, "transform");
					RuntimeServices.SetProperty(effectTransform, "position", new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
					{
						new UnityRuntimeServices.MemberValueTypeChange(effectObject, "transform", effectTransform),
						new UnityRuntimeServices.MemberValueTypeChange(effect, "gameObject", effectObject)
					});
					RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(effect, "gameObject"), "GetComponent", new object[1]
					{
						typeof(TimeTravelClones)
					}), "facingLeft", true);
				}
				else
				{
					object effect = UnityEngine.Object.Instantiate(timeTransformR);
					object effectObject = RuntimeServices.GetProperty(effect, "gameObject");
					object effectTransform = RuntimeServices.GetProperty(effectObject, "transform");
					RuntimeServices.SetProperty(effectTransform, "position", new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
					{
						new UnityRuntimeServices.MemberValueTypeChange(effectObject, "transform", effectTransform),
						new UnityRuntimeServices.MemberValueTypeChange(effect, "gameObject", effectObject)
					});
					RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(effect, "gameObject"), "GetComponent", new object[1]
					{
						typeof(TimeTravelClones)
					}), "facingLeft", false);
				}
				// Destroy is deferred until after this frame, so the death check and position
				// blocks below still run for this clone on this frame.
				UnityEngine.Object.Destroy(gameObject);
			}
			// Death comes from this character's die flag, the shared playerdie flag on
			// StartScript, or falling below y = -15.
			if (die || (bool)RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie") || base.transform.position.y < -15f)
			{
				bool cloneTookOver = false;
				// Only the live character hands over control. The first non-null entry in
				// playerArray that is a clone becomes the player: its clone and die flags are
				// cleared, it is set as player1, timeSphere1 is hidden, and it is removed from the
				// list.
				if (!clone)
				{
					int index = -1;
					IEnumerator enumerator4 = UnityRuntimeServices.GetEnumerator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerArray"));
					while (enumerator4.MoveNext())
					{
						object player = enumerator4.Current;
						index++;
						if (!RuntimeServices.EqualityOperator(player, null) && (bool)RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(player, "gameObject"), "GetComponent", new object[1]
						{
							typeof(CharacterScript)
						}), "clone"))
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", false);
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(player, "gameObject"), "GetComponent", new object[1]
							{
								typeof(CharacterScript)
							}), "clone", false);
							UnityRuntimeServices.Update(enumerator4, player);
							RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(player, "gameObject"), "GetComponent", new object[1]
							{
								typeof(CharacterScript)
							}), "die", false);
							UnityRuntimeServices.Update(enumerator4, player);
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "player1", player);
							UnityRuntimeServices.Update(enumerator4, player);
							object startScript = cameraObject.gameObject.GetComponent(typeof(StartScript));
							object sphere = RuntimeServices.GetProperty(startScript, "timeSphere1");
							object sphereRenderer = RuntimeServices.GetProperty(sphere, "renderer");
							RuntimeServices.SetProperty(sphereRenderer, "enabled", false);
							UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[2]
							{
								new UnityRuntimeServices.MemberValueTypeChange(sphere, "renderer", sphereRenderer),
								new UnityRuntimeServices.MemberValueTypeChange(startScript, "timeSphere1", sphere)
							});
							cloneTookOver = true;
							UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerArray"), "RemoveAt", new object[1]
							{
								index
							}, typeof(MonoBehaviour));
							// Breaking right after RemoveAt stops the enumerator from moving on
							// over the changed list.
							break;
						}
					}
					// playerdie is cleared whether or not a clone took over, so the shared flag is
					// consumed by this death.
					RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", false);
					if (!cloneTookOver)
					{
						RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent("NoiseEffect"), "grainIntensityMin", 5);
						RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent("NoiseEffect"), "grainIntensityMax", 5);
					}
				}
				// With no clone taking over, the spawn point is picked from
				// StartScript.positionNumber values 1 to 9. For any other value nothing is called,
				// and only the bullets and this object are removed below.
				if (!cloneTookOver)
				{
					float x2 = 8.684145f * -1f;
					float y2 = 1.828406f;
					float z2 = 8.798815f * -1f;
					if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 1))
					{
						x2 = 8.684145f * -1f;
						y2 = 1.828406f;
						z2 = 8.798815f * -1f;
						// A dying clone raises the shared playerdie flag and calls
						// killAllPlayersClone instead of respawning. A live character that reads
						// playerdie on a later Update then takes the death branch itself.
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							// The live character has StartScript remove the characters, then
							// create a new one at the chosen point with its current rotation.
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 2))
					{
						x2 = 5.45904f;
						y2 = 1.828406f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 3))
					{
						x2 = 18.38761f;
						y2 = 6.718971f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 4))
					{
						x2 = 34.4228f;
						y2 = 1.828406f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 5))
					{
						// Position 5 uses the same coordinates as position 4.
						x2 = 34.4228f;
						y2 = 1.828406f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 6))
					{
						x2 = 46.43287f;
						y2 = 5.877095f * -1f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 7))
					{
						x2 = 60.14199f;
						y2 = 5.877095f * -1f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 8))
					{
						x2 = 74.2666f;
						y2 = 5.877095f * -1f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
					else if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionNumber"), 9))
					{
						x2 = 89.17392f;
						y2 = 5.877095f * -1f;
						z2 = 8.798815f * -1f;
						if (clone)
						{
							RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie", true);
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayersClone", new object[0], typeof(MonoBehaviour));
						}
						else
						{
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "killAllPlayers", new object[0], typeof(MonoBehaviour));
							UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "createCharacter2", new object[2]
							{
								new Vector3(x2, y2, z2),
								base.transform.rotation
							}, typeof(MonoBehaviour));
						}
					}
				}
				// Every listed bullet goes with the character. Downward shots and bullets removed
				// from the list are not affected.
				IEnumerator enumerator5 = UnityRuntimeServices.GetEnumerator(bulletArray);
				while (enumerator5.MoveNext())
				{
					object liveBullet = enumerator5.Current;
					if (!RuntimeServices.EqualityOperator(liveBullet, null))
					{
						UnityEngine.Object.Destroy((UnityEngine.Object)RuntimeServices.Coerce(RuntimeServices.GetProperty(liveBullet, "gameObject"), typeof(UnityEngine.Object)));
						UnityRuntimeServices.Update(enumerator5, liveBullet);
					}
				}
				UnityEngine.Object.Destroy(gameObject);
			}
			// Boxes a fresh copy of the position, which stays fixed even as the transform moves
			// later.
			currentTransformPos = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z);
			// A live character reports its position to StartScript every frame, except when die
			// and playerdie are both true and nope is false.
			if (!clone && (!die || !(bool)RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "playerdie") || nope))
			{
				UnityRuntimeServices.Invoke(cameraObject.gameObject.GetComponent(typeof(StartScript)), "positionFix", new object[1]
				{
					base.transform.position
				}, typeof(MonoBehaviour));
			}
			// Reset is read without a clone check, so a replaying clone also jumps to checkPoint
			// and continues its recording from there.
			if (Input.GetButtonDown("Reset"))
			{
				base.transform.position = checkPoint;
			}
		}
	}

	/// <summary>
	/// Fixed-step motion. It spends pending Act steps on acceleration, then applies exactly one of
	/// rising, falling or grounded. Vertical motion is along -transform.forward at currentJump
	/// units per second, so the sign of currentJump sets its direction.
	/// </summary>
	public void FixedUpdate()
	{
		// Adds at most one AccelBy per fixed step, so the acceleration rate depends on the fixed
		// timestep, not on frame rate.
		if (ActualSpeed < xSpeed && Act > 0)
		{
			Act--;
			ActualSpeed += AccelBy;
		}
		if (jumping)
		{
			base.transform.position = base.transform.position - base.transform.forward * currentJump * Time.deltaTime;
			// Rising frames are 18 when rightLast and 15 otherwise.
			if (rightLast)
			{
				if (visualObject != null)
				{
					visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftJump + 17)];
				}
				else
				{
					base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftJump + 17)];
				}
			}
			else if (visualObject != null)
			{
				visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightJump + 14)];
			}
			else
			{
				base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightJump + 14)];
			}
			// With the defaults, 1.5 minus 0.07 per step reaches zero or below on the 22nd step,
			// which hands over to the fall branch.
			currentJump -= vgravity;
			if (currentJump <= 0.0)
			{
				jumping = false;
				falling = true;
			}
		}
		else if (!isOnGround)
		{
			// Entered after a jump peaks and also when stepping off a ledge. In the second case
			// currentJump still holds whatever value it had at the last landing.
			jumping = false;
			falling = true;
			// Falling frames are 19 when rightLast and 16 otherwise.
			if (rightLast)
			{
				if (visualObject != null)
				{
					visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftJump + 18)];
				}
				else
				{
					base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, leftJump + 18)];
				}
			}
			else if (visualObject != null)
			{
				visualObject.gameObject.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightJump + 15)];
			}
			else
			{
				base.renderer.material = animationMaterials[RuntimeServices.NormalizeArrayIndex(animationMaterials, rightJump + 15)];
			}
			base.transform.position = base.transform.position - base.transform.forward * currentJump * Time.deltaTime;
			// Grows the fall acceleration by 0.01 per step until it reaches about 0.1, so
			// currentJump becomes more negative each step.
			if (vgravity2 < 0.1f)
			{
				vgravity2 += 0.01f;
			}
			currentJump -= vgravity2;
		}
		else
		{
			// Landing clears the jump and fall flags and the extra acceleration and copies
			// yDefault into currentGround. currentJump is left as it was.
			currentGround = yDefault;
			jumping = false;
			vgravity2 = 0f;
			falling = false;
		}
	}

	//TIME CODE
	public void CreateCharacter()
	{
		// Spawns a new characterPrefab and sets up its CharacterScript as a live, time-traveled
		// character. Its recording arrays are emptied, replay counters set to -1, clone cleared,
		// recordPos copied so Start places it there, isOnGround cleared so FixedUpdate starts it
		// in the fall branch, and cameraObject copied so its StartScript lookups work. These
		// assignments land before the new instance's Start runs.
		object character = UnityEngine.Object.Instantiate(characterPrefab);
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "leftArray"), "clear", new object[0], typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "rightArray"), "clear", new object[0], typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "jumpArray"), "clear", new object[0], typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "shotArray"), "clear", new object[0], typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "upArray"), "clear", new object[0], typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "upPressArray"), "clear", new object[0], typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "actualSpeedArray"), "clear", new object[0], typeof(MonoBehaviour));
		UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "downArray"), "clear", new object[0], typeof(MonoBehaviour));
		RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "currentActionNum", -1);
		RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "maximumAction", -1);
		RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "clone", false);
		RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "recordPos", recordPos);
		RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "timeTraveled", true);
		RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "isOnGround", false);
		RuntimeServices.SetProperty(RuntimeServices.Invoke(RuntimeServices.GetProperty(character, "gameObject"), "GetComponent", new object[1]
		{
			typeof(CharacterScript)
		}), "cameraObject", cameraObject);
	}

	public void Main()
	{
	}
}

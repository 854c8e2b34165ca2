/*
 * Drives the whole game through the Play helpers and Engine.Step, advancing whole frames of 0.02 s
 * game time with named inputs held, then checks script fields, materials and scene objects. Each
 * count passed to Play.Frames is a span of game time, so a change to speeds or timings in the
 * scripts moves these checks. Destroyed objects compare equal to null, which is how the tests see
 * shots, players and whole scenes go away.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/jobs.md, each started as the example starts it: level 0 built
/// by the example, frames with held input, the results read from the scripts' own fields.</summary>
public class JobTests
{
	[Fact]
	public void TitleSequence()
	{
		// The checks follow the title's timeline at 0.02 s a frame: 30 frames is 0.6 s, 45 is 0.9
		// s and 70 is 1.4 s. By the last of these the image is back to MenuTextures[1].
		StartScript start = Play.Title();
		Renderer image = start.transitionTransform.renderer;
		NoiseEffect noise = start.GetComponent<NoiseEffect>();
		Play.Frames(30);
		Assert.Equal(4, start.camera.orthographicSize);
		Assert.Same(start.MenuTextures[1], image.material);
		Assert.Equal(5, noise.grainIntensityMax);
		Play.Frames(15);
		Assert.Same(start.MenuTextures[2], image.material);
		Assert.True(start.T0);
		Assert.Equal(0.37f, noise.grainIntensityMax);
		Assert.Same(start.sectionMusicList[0], start.audio.clip);
		Assert.True(start.audio.isPlaying);
		Play.Frames(25);
		Assert.Same(start.MenuTextures[1], image.material);
		Assert.Equal(0.37f, noise.grainIntensityMax);

		// Each key is held for a single frame, and GetButtonDown is true only in the first frame a
		// name is held, so z and x are separate presses. Neither sets T1; only Enter does.
		Play.Frames(1, "z");
		Play.Frames(1, "x");
		Assert.False(start.T1);
		Play.Frames(1, "Enter");
		Assert.True(start.T1);
		// After 5.2 s MenuTextures[4] is shown at full alpha, and a z press then sets T2.
		Play.Frames(260);
		Assert.Same(start.MenuTextures[4], image.material);
		Assert.True(image.material.color.a >= 1);
		Play.Frames(1, "z");
		Assert.True(start.T2);
		// A further 4.2 s reaches MenuTextures[5] and T3, while realStart is still false.
		Play.Frames(210);
		Assert.Same(start.MenuTextures[5], image.material);
		Assert.True(start.T3);
		Assert.False(start.realStart);
	}

	[Fact]
	public void StartOfPlayAndClock()
	{
		CharacterScript player = Play.Begin();
		StartScript start = Play.Start;
		Play.Near(new Vector3(-8.684145f, 1.828406f, -8.798815f), player.transform.position);
		Assert.Same(start.Myself, player.cameraObject);
		Assert.False(((Transform)start.timeSphere1).renderer.enabled);
		Assert.Equal(22, start.guard1ResetArray.length);
		Assert.Equal(10, start.guard3ResetArray[1]);
		TextMesh clock = start.timeDisplay.GetComponent<TextMesh>();
		Assert.Equal("Min 0.00", clock.text);
		Assert.True(start.timeDisplay.renderer.enabled);

		// The clock reads 0 after 40 frames (0.8 s) and about 1 after 50 frames (1.0 s). After
		// 3050 frames, which is 61 s of game time, it lies between 60 and 61.1.
		Play.Frames(40);
		Assert.Equal(0, start.currentTime);
		Play.Frames(10);
		Assert.InRange(start.currentTime, 1, 1.03f);
		Play.Frames(3000);
		Assert.InRange(start.currentTime, 60, 61.1f);
		// The display is "Min " followed by minutes to two places. Substring(4) drops that
		// four-character prefix, as seen in the starting text "Min 0.00".
		Assert.Equal((start.currentTime / 60).ToString("f2"), clock.text.Substring(4));
	}

	[Fact]
	public void Moving()
	{
		CharacterScript player = Play.Begin();
		// spawn is the starting x. Thirty frames of Right must carry the player more than 0.3 past
		// it and show one of animationMaterials 1 to 4.
		float spawn = player.transform.position.x;
		Play.Frames(30, "Right");
		Assert.Equal(player.xSpeed, player.ActualSpeed, 1);
		Assert.True(player.transform.position.x > spawn + 0.3f);
		Assert.Contains(player.visualObject.renderer.material, player.animationMaterials.Skip(1).Take(4));

		// One frame of Left after moving right leaves ActualSpeed at 0. Two hundred more frames
		// reach the left wall between x -9.6 and -9.5, where ten further frames change nothing.
		Play.Frames(1, "Left");
		Assert.Equal(0, player.ActualSpeed);
		Play.Frames(200, "Left");
		Assert.True(player.leftWall);
		float stopped = player.transform.position.x;
		Assert.InRange(stopped, -9.6f, -9.5f);
		Play.Frames(10, "Left");
		Assert.Equal(stopped, player.transform.position.x);

		// Jump is held for one frame only. Fifteen frames later the player is over 0.2 above
		// Play.Upper and airborne; after 60 more it has landed, with yDefault and y both back at
		// Play.Upper.
		Play.Frames(1, "Jump");
		Play.Frames(15);
		Assert.True(player.transform.position.y > Play.Upper + 0.2f);
		Assert.False(player.isOnGround);
		Play.Frames(60);
		Assert.True(player.isOnGround);
		Assert.Equal(Play.Upper, player.yDefault, 4);
		Assert.Equal(Play.Upper, player.transform.position.y, 4);

		// Reset returns the player to checkPoint within a single frame.
		Play.Frames(1, "Reset");
		Play.Near(player.checkPoint, player.transform.position);
	}

	[Fact]
	public void Shooting()
	{
		CharacterScript player = Play.Begin();
		// At spawn the player shoots left: the first entry of bulletArray flies along (-1, 0, 0)
		// at 0.3 a frame, and its visual object is parented to the shot.
		Play.Frames(1, "Shoot");
		Transform shot = (Transform)player.bulletArray[0];
		PlayerFire fire = shot.GetComponent<PlayerFire>();
		Assert.Equal(new Vector3(-1, 0, 0), fire.direction_);
		Assert.Equal(0.3f, fire.speed_);
		Assert.Same(shot, fire.visualObject.parent);
		// Six frames bring the shot to a wall. It then plays one of its wallHit clips and exactly
		// one sparks object appears, turned 270 degrees about z; 20 frames later the shot equals
		// null.
		Play.Frames(6);
		Assert.True(fire.soundPlayed);
		Assert.Contains(fire.audio.clip, fire.wallHit);
		Assert.Equal(270, Play.Named("sparks").Single().eulerAngles.z);
		Play.Frames(20);
		Assert.True(shot == null);

		Play.Frames(1, "Right");
		Play.Frames(1, "Shoot");
		shot = (Transform)player.bulletArray[1];
		Assert.Equal(new Vector3(1, 0, 0), shot.GetComponent<PlayerFire>().direction_);
		// Fired right, the shot reaches moveCounter 50 after 50 frames and is gone one frame
		// later.
		Play.Frames(50);
		Assert.Equal(50, shot.GetComponent<PlayerFire>().moveCounter);
		Play.Frames(1);
		Assert.True(shot == null);

		// Up with Shoot aims straight up. Down with Shoot on the ground gives no downward shot
		// over 10 frames, while the same input after a jump does.
		Play.Frames(1, "Up", "Shoot");
		Assert.Equal(new Vector3(0, 1, 0), ((Transform)player.bulletArray[2]).GetComponent<PlayerFire>().direction_);
		Play.Frames(10, "Down", "Shoot");
		Assert.DoesNotContain(Play.All<PlayerFire>(), f => f.direction_.y == -1);
		Play.Frames(1, "Jump");
		Play.Frames(10, "Down", "Shoot");
		Assert.Contains(Play.All<PlayerFire>(), f => f.direction_.y == -1);
	}

	[Fact]
	public void SectionsAndCamera()
	{
		Play.Begin();
		StartScript start = Play.Start;
		TurretMain turret = start.turretSoundControl.GetComponent<TurretMain>();
		// At spawn the camera sits at position1 in section 1, the first message is visible, and
		// the turret volume is 0.15.
		Assert.Equal(1, start.positionNumber);
		Assert.Equal(1, start.sectionNumber);
		Play.Near(start.position1, start.transform.position);
		Assert.True(start.MessageList[0].renderer.material.color.a > 0);
		Assert.Equal(0.15f, turret.volumeControl);

		// Reaching x 24 on the upper floor gives position 3 and section 3. The turret's bullet
		// volume drops to 0.05, the first guard's first voice-over starts, and the third message
		// begins with B.
		Play.MoveTo(24, Play.Upper);
		Assert.Equal(3, start.positionNumber);
		Assert.Equal(3, start.sectionNumber);
		Play.Near(start.position3, start.transform.position);
		Assert.Equal(0.05f, turret.bulletVolumeControl);
		AudioSource voice = start.allGuards[0].audio;
		Assert.Same(Play.Guard(0).voiceOvers[0], voice.clip);
		Assert.True(voice.isPlaying);
		Assert.StartsWith("B", start.MessageList[2].GetComponent<TextMesh>().text);

		// At x 40 on the lower floor, position number 5 belongs to section 4 with camera spot
		// position412. Message 4 shows instead of message 3, and the turret volume is 0.
		Play.MoveTo(40, Play.Lower);
		Assert.Equal(5, start.positionNumber);
		Assert.Equal(4, start.sectionNumber);
		Play.Near(start.position412, start.transform.position);
		Assert.True(start.MessageList[4].renderer.enabled);
		Assert.False(start.MessageList[3].renderer.enabled);
		Assert.Equal(0, turret.volumeControl);
	}

	[Fact]
	public void Guards()
	{
		CharacterScript player = Play.Begin();
		GuardScript guard = Play.Guard(0);
		Assert.True(guard.isOnGround);
		Assert.True(guard.transform.position.y < Play.Upper + 0.75f + 0.03f);

		// The guard is moved 1.2 right before the player goes to x 29.5, and it stays still until
		// the player jumps. Eight frames after the jump it has spotted the player, moves right
		// shooting, and shows thought material 12.
		guard.transform.position += new Vector3(1.2f, 0, 0);
		Play.MoveTo(29.5f, Play.Upper);
		Assert.Equal("still", guard.status);
		Play.Frames(1, "Jump");
		Play.Frames(8);
		Assert.Equal("moveRightShoot", guard.status);
		Assert.True(guard.enemySpoted);
		Assert.Same(guard.animationMaterials[12], guard.thought.renderer.material);
		Assert.NotEmpty(Play.All<GBulletScript>());
		// Twenty-five frames on, the right wall has stopped it between x 27.6 and 27.7. Forty
		// frames later it has not moved, is still and confused, and shows material 13.
		Play.Frames(25);
		Assert.True(guard.rightWall);
		float stopped = guard.transform.position.x;
		Assert.InRange(stopped, 27.6f, 27.7f);
		Play.Frames(40);
		Assert.Equal(stopped, guard.transform.position.x);
		Assert.Equal("still", guard.status);
		Assert.True(guard.confusion);
		Assert.Same(guard.animationMaterials[13], guard.thought.renderer.material);

		// A right-facing shot from x 24 reaches the guard within 20 frames, leaving 9 HP and
		// turning it to face left.
		Play.MoveTo(24, Play.Upper);
		Play.Frames(1, "Right");
		Play.Frames(1, "Shoot");
		Play.Frames(20);
		Assert.Equal(9, guard.HP);
		Assert.True(guard.facingLeft);
	}

	[Fact]
	public void GuardShots()
	{
		CharacterScript player = Play.Begin();
		GuardScript guard = Play.Guard(0);
		// A guard bullet placed at x 0 and sent left at 0.3 is at -0.3 after one frame and is
		// turned 90 degrees about z. It survives 6 frames and is gone on the seventh.
		var shot = (Transform)Object.Instantiate(guard.bullet);
		shot.position = new Vector3(0, 5, Play.Walk);
		GBulletScript bullet = shot.GetComponent<GBulletScript>();
		bullet.direction_ = new Vector3(-1, 0, 0);
		bullet.speed_ = 0.3f;
		Play.Frames(1);
		Assert.Equal(-0.3f, shot.position.x, 4);
		Assert.Equal(90, shot.eulerAngles.z);
		Play.Frames(5);
		Assert.True(shot != null);
		Play.Frames(1);
		Assert.True(shot == null);

		// A bullet that starts inside the guard is still alive 2 frames later.
		shot = (Transform)Object.Instantiate(guard.bullet);
		shot.position = guard.transform.position;
		shot.GetComponent<GBulletScript>().direction_ = new Vector3(1, 0, 0);
		Play.Frames(2);
		Assert.True(shot != null);

		// Placed 1.2 right of the player and moving left at 0.3, the bullet reaches the player in
		// 1.2 / 0.3 = 4 frames. Both are then gone, and Play.Player names a new player.
		shot = (Transform)Object.Instantiate(guard.bullet);
		shot.position = player.transform.position + new Vector3(1.2f, 0, 0);
		bullet = shot.GetComponent<GBulletScript>();
		bullet.direction_ = new Vector3(-1, 0, 0);
		bullet.speed_ = 0.3f;
		Play.Frames(4);
		Assert.True(player == null);
		Assert.True(shot == null);
		Assert.NotSame(player, Play.Player);
	}

	[Fact]
	public void Turret()
	{
		Play.Begin();
		StartScript start = Play.Start;
		TurretMain turret = start.turretSoundControl.GetComponent<TurretMain>();
		TurretBarrel barrel = turret.barrel.GetComponent<TurretBarrel>();
		// The turret adds exactly one bullet in 10 frames. The rightmost bullet flies left at
		// volume 0.07 and lies within 3 of the barrel end.
		int before = Play.All<BulletScript>().Length;
		Play.Frames(10);
		BulletScript[] shots = Play.All<BulletScript>();
		Assert.Equal(before + 1, shots.Length);
		BulletScript shot = shots.OrderByDescending(s => s.transform.position.x).First();
		Assert.Equal(new Vector3(-1, 0, 0), shot.direction_);
		Assert.Equal(0.07f, shot.volumeControl);
		Assert.InRange(shot.transform.position.x, barrel.end.position.x - 3, barrel.end.position.x);

		// After 30 frames the shot has hit a wall, plays a wallHit clip and hides its visual
		// object; 20 frames later it is destroyed.
		Play.Frames(30);
		Assert.True(shot.soundPlayed);
		Assert.Contains(shot.audio.clip, shot.wallHit);
		Assert.False(shot.visualObject.renderer.enabled);
		Play.Frames(20);
		Assert.True(shot == null);

		// Fire sends a player shot upward at x 17.5. Two frames later barrel.rotation_ is 30 and
		// the turret is turned 30 past RecordRotations.z, so its next shot leaves tilted upward.
		Fire(new Vector3(17.5f, 1.8f, Play.Walk), new Vector3(0, 1, 0));
		Play.Frames(2);
		Assert.Equal(30, barrel.rotation_);
		Assert.Equal(turret.RecordRotations.z + 30, turret.transform.eulerAngles.z);
		Assert.True(TiltedShot(turret) > 0);
		// Five frames lie between rotation_ 30 and 5 (one in TiltedShot, four here), and one more
		// brings it to 0. A downward shot from above turns the barrel the other way, to -30.
		Play.Frames(4);
		Assert.Equal(5, barrel.rotation_);
		Play.Frames(1);
		Assert.Equal(0, barrel.rotation_);
		Fire(new Vector3(17.5f, 3.4f, Play.Walk), new Vector3(0, -1, 0));
		Play.Frames(10);
		Assert.Equal(-30, barrel.rotation_);
		Assert.Equal(-30, TiltedShot(turret), 3);
	}

	/// <summary>Lets the turret fire at once and checks that the shot flies along the barrel, left and
	/// turned up by the turret's tilt; gives that tilt in degrees.</summary>
	static float TiltedShot(TurretMain turret)
	{
		turret.counter = turret.maxCount;
		Play.Frames(1);
		BulletScript shot = Play.All<BulletScript>().OrderByDescending(s => s.transform.position.x).First();
		// The difference from RecordRotations.z is folded into the range -180 to 180. Both angles
		// lie in 0 to 360, so the sum stays positive for %. For 30 past the record, (30 + 540) %
		// 360 - 180 = 30; for 330 past, (330 + 540) % 360 - 180 = -30.
		float tilt = (turret.transform.eulerAngles.z - turret.RecordRotations.z + 540) % 360 - 180;
		// For a tilt of 30 the expected direction is (-cos 30°, sin 30°, 0), about (-0.866, 0.5,
		// 0): left and up.
		Play.Near(new Vector3(-(float)System.Math.Cos(tilt * System.Math.PI / 180), (float)System.Math.Sin(tilt * System.Math.PI / 180), 0), shot.direction_);
		return tilt;
	}

	[Fact]
	public void GearsLiftsAndBridge()
	{
		Play.Begin();
		StartScript start = Play.Start;
		ElevatorScript lift = start.allPlatforms[0].GetComponent<ElevatorScript>();
		var heights = new List<float>();
		// Over 250 frames (5 s) the first lift's raise peaks between 4 and 4.06 and bottoms out
		// between -0.05 and 0. The peak value appears 22 times, since the count minus one is 21.
		for (int i = 0; i < 250; i++)
		{
			Play.Frames(1);
			heights.Add(lift.raise);
		}
		Assert.InRange(heights.Max(), 4, 4.06f);
		Assert.Equal(21, heights.Count(h => h == heights.Max()) - 1);
		Assert.InRange(heights.Min(), -0.05f, 0);

		GearScript gear = start.allGears[0].GetComponent<GearScript>();
		GearElevatorScript gearLift = start.allPlatforms[1].GetComponent<GearElevatorScript>();
		// An upward shot from x 0 plays a metalHit clip 4 frames in. Six frames later the first
		// gear is at zRotation 30 and its lift is lowered by at least 0.4 with elevator off; 20
		// frames after that, both are back.
		Play.MoveTo(0, Play.Upper);
		Play.Frames(1, "Up", "Shoot");
		PlayerFire hit = ((Transform)Play.Player.bulletArray[0]).GetComponent<PlayerFire>();
		Play.Frames(4);
		Assert.Contains(hit.audio.clip, hit.metalHit);
		Play.Frames(6);
		Assert.Equal(30, gear.zRotation);
		Assert.False(gearLift.elevator);
		Assert.True(gearLift.lower >= 0.4f);
		Play.Frames(20);
		Assert.Equal(0, gear.zRotation);
		Assert.True(gearLift.elevator);
		Assert.Equal(0, gearLift.lower, 4);

		BigGearScript bigGear = start.allGears[1].GetComponent<BigGearScript>();
		GearBridgeScript bridge = start.allPlatforms[4].GetComponent<GearBridgeScript>();
		// Fire places a shot 1.5 below the big gear, heading up. Nine frames later the gear is at
		// 30 and the bridge is drawn past 0.1 with elevator off; elevator is on again 20 frames
		// later.
		Fire(bigGear.transform.position - new Vector3(0, 1.5f, 0), new Vector3(0, 1, 0));
		Play.Frames(9);
		Assert.Equal(30, bigGear.zRotation);
		Assert.False(bridge.elevator);
		Assert.True(bridge.draw > 0.1f);
		Play.Frames(20);
		Assert.True(bridge.elevator);
	}

	[Fact]
	public void FloorPlateAndDoor()
	{
		Play.Begin();
		FloorSwitch plate = Play.Start.allDoors[0].GetComponent<FloorSwitch>();
		float closed = plate.door.position.y;
		// At x 2.5 the plate plays the opening clip. doorLift reaches 1.03 after 100 frames, about
		// 0.0103 a frame, and lies between 2 and 2.01 after 150 more.
		Play.MoveTo(2.5f, Play.Upper);
		Assert.Same(plate.openingDoor, plate.audio.clip);
		Play.Frames(100);
		Assert.Equal(1.03f, plate.doorLift, 2);
		Assert.Equal(closed + 1.02f, plate.door.position.y, 2);
		Play.Frames(150);
		Assert.InRange(plate.doorLift, 2, 2.01f);

		// At x -3 the lift falls 0.5 in 5 frames, which is 0.1 a frame. From about 2, the next 20
		// frames are enough to reach 0, and the closing clip plays.
		Play.MoveTo(-3, Play.Upper);
		float lift = plate.doorLift;
		Play.Frames(5);
		Assert.Equal(lift - 0.5f, plate.doorLift, 3);
		Play.Frames(20);
		Assert.True(plate.doorLift <= 0);
		Assert.Same(plate.closingDoor, plate.audio.clip);
	}

	[Fact]
	public void TimeTravel()
	{
		CharacterScript player = Play.Begin();
		StartScript start = Play.Start;
		ElevatorScript lift = start.allPlatforms[0].GetComponent<ElevatorScript>();
		Play.Frames(60, "Right");
		Play.Frames(5);
		// Record copies currentTime into timeSave, keeps recordPos and shows timeSphere1 at its x.
		// The lift's raise is kept here to compare after the rewind.
		Play.Frames(1, "Record");
		Assert.True(player.record);
		Assert.Equal(start.currentTime, start.timeSave);
		float raise = lift.raise;
		Vector3 recordPos = player.recordPos;
		Assert.True(((Transform)start.timeSphere1).renderer.enabled);
		Assert.Equal(recordPos.x, ((Transform)start.timeSphere1).position.x);

		// The input script is 81 frames: 30 Right, Right with Jump, 30 Right, Shoot, 8 idle,
		// Shoot, 10 Left. Each frame's position goes into path, and each frame in which
		// bulletArray grew is kept by its index in path.
		var inputs = new List<string[]>();
		inputs.AddRange(Enumerable.Repeat(new[] { "Right" }, 30));
		inputs.Add(new[] { "Right", "Jump" });
		inputs.AddRange(Enumerable.Repeat(new[] { "Right" }, 30));
		inputs.Add(new[] { "Shoot" });
		inputs.AddRange(Enumerable.Repeat(new string[0], 8));
		inputs.Add(new[] { "Shoot" });
		inputs.AddRange(Enumerable.Repeat(new[] { "Left" }, 10));
		var path = new List<Vector3>();
		var shots = new List<int>();
		foreach (string[] held in inputs)
		{
			int count = player.bulletArray.length;
			// Runs a single frame with exactly these names held.
			Engine.Step(held);
			path.Add(player.transform.position);
			if (player.bulletArray.length > count)
			{
				shots.Add(path.Count - 1);
			}
		}
		Assert.Equal(2, shots.Count);
		Play.Frames(60);
		Assert.True(start.currentTime > start.timeSave);

		// A second Record after 60 idle frames destroys the player and puts the clock and the lift
		// back to their recorded values. A clone that is not recording becomes Play.Player.
		Play.Frames(1, "Record");
		Assert.True(player == null);
		Assert.Equal(start.timeSave, start.currentTime);
		Assert.Equal(raise, lift.raise);
		Assert.Single(Play.All<TimeTravelReverse>());
		CharacterScript clone = Play.Player;
		Assert.True(clone.clone);
		Assert.False(clone.record);
		// The clone must repeat the recorded run frame by frame, at the same positions and
		// shooting in the same frames.
		for (int frame = 0; frame < path.Count; frame++)
		{
			int count = clone.bulletArray.length;
			Play.Frames(1);
			Play.Near(path[frame], clone.transform.position);
			Assert.Equal(shots.Contains(frame), clone.bulletArray.length > count);
		}
		// After 102 - 81 = 21 more frames, a new non-clone player stands at recordPos as the only
		// entry of playerArray.
		Play.Frames(102 - path.Count);
		CharacterScript next = Play.Player;
		Assert.False(next.clone);
		Play.Near(recordPos, next.transform.position);
		Assert.Single(start.playerArray);
		// After 81 + 61 - 102 + 2 = 42 more frames, 144 after the rewind, the clone is gone. One
		// TimeTravelClones is left, and after 60 frames it is gone too, along with the
		// TimeTravelReverse.
		Play.Frames(path.Count + 61 - 102 + 2);
		Assert.True(clone == null);
		Assert.Single(Play.All<TimeTravelClones>());
		Play.Frames(60);
		Assert.Empty(Play.All<TimeTravelClones>());
		Assert.Empty(Play.All<TimeTravelReverse>());
	}

	[Fact]
	public void DeathAndRespawn()
	{
		CharacterScript player = Play.Begin();
		StartScript start = Play.Start;
		// The guard's HP is lowered to 3 before the player moves on to x 13, so the death below
		// can be seen to put it back to 10.
		Play.MoveTo(5.5f, Play.Upper);
		GuardScript guard = Play.Guard(0);
		guard.HP = 3;
		Play.MoveTo(13, Play.Upper);
		float sectionStart = start.timeAtCurrentSection;
		// One hundred frames of standing and then a jump get the player killed within 40 frames.
		// The new player appears at x 5.45904 on the upper floor, and the clock returns to within
		// 0.3 s of timeAtCurrentSection.
		Play.Frames(100);
		Play.Frames(1, "Jump");
		Play.Frames(40);
		Assert.True(player == null);
		CharacterScript next = Play.Player;
		Play.Near(new Vector3(5.45904f, Play.Upper, Play.Walk), next.transform.position);
		Assert.Equal(10, guard.HP);
		Assert.InRange(start.currentTime, sectionStart, sectionStart + 0.3f);

		// After a Record, dropping the player to y -16 destroys it within one frame and respawns
		// it at the same place.
		Play.Frames(1, "Record");
		next.transform.position = new Vector3(-5, -16, Play.Walk);
		Play.Frames(1);
		Assert.True(next == null);
		Play.Near(new Vector3(5.45904f, Play.Upper, Play.Walk), Play.Player.transform.position);

		// countDownNum is set to 7 just before a Record and to 3 after it. The next Record
		// restores 7, so the rewind covers the boss countdown too.
		BossScript boss = start.bossTransform.GetComponent<BossScript>();
		Play.Frames(5);
		boss.countDownNum = 7;
		Play.Frames(1, "Record");
		Play.Frames(5);
		boss.countDownNum = 3;
		Play.Frames(1, "Record");
		Assert.Equal(7, boss.countDownNum);
	}

	[Fact]
	public void BossRoom()
	{
		Play.Begin();
		StartScript start = Play.Start;
		BossScript boss = start.bossTransform.GetComponent<BossScript>();
		TextMesh countDown = boss.countDown.GetComponent<TextMesh>();
		// Reaching x 89 on the lower floor starts the countdown at 14. Fifty-two frames (1.04 s)
		// take it to 13, shown as "13".
		Play.MoveTo(89, Play.Lower);
		Assert.True(boss.countDownStarted);
		Assert.Equal(14, boss.countDownNum);
		Play.Frames(52);
		Assert.Equal(13, boss.countDownNum);
		Assert.Equal("13", countDown.text);

		// At x 91 the boss collision is hit and the boss is hidden; the noise grain is at 5 and is
		// back to 0.37 after 20 frames.
		Play.MoveTo(91, Play.Lower);
		Assert.True(boss.bossCollision.GetComponent<BossCollision>().hit_);
		Assert.False(boss.renderer.enabled);
		Assert.Equal(5, start.GetComponent<NoiseEffect>().grainIntensityMax);
		Play.Frames(20);
		Assert.Equal(0.37f, start.GetComponent<NoiseEffect>().grainIntensityMax);
		// At x 93.9 every switch is on and gameBeat is set. score keeps currentTime, which the
		// following frames must leave unchanged.
		Play.MoveTo(93.9f, Play.Lower);
		Assert.True(boss.switches.All(s => s.GetComponent<SwitchScript>().on));
		Assert.True(start.gameBeat);
		Assert.True(boss.warning.GetComponent<BlinkTexture>().gameBeat);
		float score = start.currentTime;
		// Fifty frames on, the warning shows textureList[2] and tList[4] is still hidden. Sixty
		// more frames show every tList entry with the score in minutes to two places, and the
		// transition image is MenuTextures[0].
		Play.Frames(50);
		Assert.Same(boss.warning.GetComponent<BlinkTexture>().textureList[2], boss.warning.renderer.material);
		Assert.False(boss.tList[4].renderer.enabled);
		Play.Frames(60);
		Assert.Equal(score, start.currentTime);
		Assert.True(boss.tList.All(t => t.renderer.enabled));
		Assert.Equal("Your time score is " + (score / 60).ToString("f2") + " Minute(s).", boss.tList[4].GetComponent<TextMesh>().text);
		Assert.Same(start.MenuTextures[0], start.transitionTransform.renderer.material);
	}

	[Fact]
	public void Music()
	{
		StartScript start = Play.Title();
		// The title music moves by status: clip 0 at 45 frames, "Menu" with clip 1 after 160 more,
		// and "Menu2" with clip 2 after 150 more.
		Play.Frames(45);
		Assert.Same(start.sectionMusicList[0], start.audio.clip);
		Play.Frames(160);
		Assert.Equal("Menu", start.sectionMusicStatus);
		Assert.Same(start.sectionMusicList[1], start.audio.clip);
		Play.Frames(150);
		Assert.Equal("Menu2", start.sectionMusicStatus);
		Assert.Same(start.sectionMusicList[2], start.audio.clip);

		// Play.Begin brings a new StartScript, so start is fetched again. Its section music goes
		// to "1" and then to "1end" with clip 4, 150 frames apart.
		Play.Begin();
		start = Play.Start;
		Play.Frames(150);
		Assert.Equal("1", start.sectionMusicStatus);
		Play.Frames(150);
		Assert.Equal("1end", start.sectionMusicStatus);
		Assert.Same(start.sectionMusicList[4], start.audio.clip);
	}

	[Fact]
	public void TextAndEffects()
	{
		Play.Begin();
		StartScript start = Play.Start;
		Transform message = start.MessageList[0];
		Vector3 from = message.position;
		// The first message rises while it fades in: alpha near 0.5 after 2 s, full with boo set
		// after 6 s more, and near 0.5 again after another 6 s.
		Play.Frames(100);
		Assert.InRange(message.renderer.material.color.a, 0.45f, 0.56f);
		Assert.True(message.position.y > from.y);
		Play.Frames(300);
		Assert.True(message.GetComponent<TextFadeInOut>().boo);
		Assert.True(message.renderer.material.color.a >= 1);
		Play.Frames(300);
		Assert.InRange(message.renderer.material.color.a, 0.4f, 0.6f);

		Transform word = start.MessageList[2];
		// At x 24 the third message shows B after 8 frames and BE one frame later. Fifty-two
		// frames after that it shows BEWARE, AutoType is done and the alpha is below 1.
		Play.MoveTo(24, Play.Upper);
		Play.Frames(8);
		Assert.Equal("B", word.GetComponent<TextMesh>().text);
		Play.Frames(1);
		Assert.Equal("BE", word.GetComponent<TextMesh>().text);
		Play.Frames(52);
		Assert.Equal("BEWARE", word.GetComponent<TextMesh>().text);
		Assert.True(word.GetComponent<AutoType>().done);
		Assert.True(word.renderer.material.color.a < 1);

		BlinkTexture warning = start.bossTransform.GetComponent<BossScript>().warning.GetComponent<BlinkTexture>();
		Material shown = warning.renderer.material;
		// Within 16 frames the warning's material changes to one of its first two textures.
		Play.Frames(16);
		Assert.NotSame(shown, warning.renderer.material);
		Assert.Contains(warning.renderer.material, warning.textureList.Take(2));

		// Over 130 sampled frames the glow's alpha must come within 0.005 of both 0 and glow.max.
		GlowEffect glow = Play.All<GlowEffect>().Single();
		var alphas = new List<float>();
		for (int i = 0; i < 130; i++)
		{
			Play.Frames(1);
			alphas.Add(glow.renderer.material.color.a);
		}
		Assert.True(alphas.Min() <= 0.005f);
		Assert.True(alphas.Max() >= glow.max - 0.005f);

		Spin spin = Play.All<Spin>().Single();
		Vector3 angles = spin.transform.eulerAngles;
		// One frame turns the Spin object by 1, 3 and 2 degrees about x, y and z.
		Play.Frames(1);
		Play.Near(angles + new Vector3(1, 3, 2), spin.transform.eulerAngles);
	}

	[Fact]
	public void CameraShake()
	{
		StartScript start = Play.Title();
		Play.Frames(1);
		Vector3 before = start.transform.position;
		var offsets = new List<float>();
		// j(10, 1) is called at frame 0 and again at frame 25. Each frame appends the camera's x,
		// y and z offsets from before, three values a frame.
		start.GetComponent<CameraShake>().j(10, 1);
		for (int i = 0; i < 74; i++)
		{
			if (i == 25)
			{
				start.GetComponent<CameraShake>().j(10, 1);
			}
			Play.Frames(1);
			Vector3 offset = start.transform.position - before;
			offsets.AddRange(new[] { offset.x, offset.y, offset.z });
		}
		// Every offset stays within ±9 and some are negative. Skip(150) passes over the first 50
		// frames, so a non-zero value after it comes from the later frames. Two more frames bring
		// the camera back to before.
		Assert.True(offsets.All(d => d >= -9 && d <= 9));
		Assert.True(offsets.Min() < 0 && offsets.Skip(150).Any(d => d != 0));
		Play.Frames(2);
		Play.Near(before, start.transform.position);
	}

	[Fact]
	public void ReloadAndQuit()
	{
		Play.Begin();
		StartScript first = Play.Start;
		// Pressing r makes the old StartScript equal null and puts a new one in Play.Start with
		// realStart false. Thirty frames then reach MenuTextures[1], as at the first start.
		Play.Frames(1, "r");
		Assert.True(first == null);
		Assert.NotSame(first, Play.Start);
		Assert.False(Play.Start.realStart);
		Play.Frames(30);
		Assert.Same(Play.Start.MenuTextures[1], Play.Start.transitionTransform.renderer.material);
		Assert.False(Application.quitRequested);
		// escape raises Application.quitRequested, the flag the host's loop stops on.
		Play.Frames(1, "escape");
		Assert.True(Application.quitRequested);
	}

	static void Fire(Vector3 from, Vector3 direction)
	{
		// Copies the player's bullet from the character prefab, so the copy is in the scene,
		// unlike the prefab. It flies at 0.3 a frame, the speed the Shooting test asserts for a
		// real shot.
		var shot = (Transform)Object.Instantiate(Play.Start.characterPrefab.GetComponent<CharacterScript>().bullet);
		shot.position = from;
		PlayerFire fire = shot.GetComponent<PlayerFire>();
		fire.direction_ = direction;
		fire.speed_ = 0.3f;
	}
}

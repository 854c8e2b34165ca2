/*
 * Checks the rules of level 0 by driving it through Play. Each test first rebuilds the level with
 * Play.Title or Play.Begin. It then either steps whole frames with held input, or sets a script's
 * public fields and calls one of its methods directly, and asserts on the fields and positions
 * that result. Many tests call StartScript.positionFix with a chosen point, because that one call
 * sets both the position and section numbers and the guards' sight distances.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and edges the jobs rest on, in the example's level 0.</summary>
public class RuleTests
{
	[Fact]
	public void CameraSizeFollowsTheScreenRatio()
	{
		// Each row pairs a desktop resolution with the orthographic camera size expected after one
		// frame.
		var ratios = new (int width, int height, float size)[]
		{
			(1920, 1080, 4), (1024, 768, 5.3f), (1440, 900, 4.4f), (1440, 960, 4.7f), (800, 640, 5.65f), (1366, 768, 5.3f)
		};
		foreach ((int width, int height, float size) in ratios)
		{
			// Title rebuilds the level on every pass, so one row's resolution cannot carry into
			// the next.
			StartScript start = Play.Title();
			Screen.currentResolution = new Resolution { width = width, height = height };
			Play.Frames(1);
			Assert.Equal(size, start.camera.orthographicSize);
			// Only 1366x768 is expected not to be kept: the screen falls back to 800x600 windowed.
			// Its expected size of 5.3 equals the one for 1024x768, whose 4:3 ratio matches
			// 800x600.
			bool matched = width != 1366;
			Assert.Equal(matched ? width : 800, Screen.width);
			Assert.Equal(matched ? height : 600, Screen.height);
			Assert.Equal(matched, Screen.fullScreen);
		}
	}

	[Fact]
	public void SectionTableLeavesBoundariesAndTheUpperSideOfTheDropAlone()
	{
		Play.Begin();
		StartScript start = Play.Start;
		// Each row gives a point and the position and section numbers positionFix should set. The
		// point at x 40, y -0.4 lies between the floors and gets position 5 while staying in
		// section 4.
		var sections = new (float x, float y, int position, int section)[]
		{
			(0, Play.Upper, 1, 1), (10, Play.Upper, 2, 2), (25, Play.Upper, 3, 3), (35, Play.Upper, 4, 4), (40, -0.4f, 5, 4),
			(50, Play.Lower, 6, 5), (65, Play.Lower, 7, 6), (80, Play.Lower, 8, 6), (100, Play.Lower, 9, 7)
		};
		foreach ((float x, float y, int position, int section) in sections)
		{
			start.positionFix(new Vector3(x, y, Play.Walk));
			Assert.Equal(position, start.positionNumber);
			Assert.Equal(section, start.sectionNumber);
		}
		// After the last row (x 100, position 9), the StartScript transform is expected to sit at
		// position8.
		Play.Near(start.position8, start.transform.position);
		// Each of these lower-floor x values is expected to leave positionNumber at 9 from the
		// last row, so none of them selects a new position.
		foreach (float x in new[] { 4.372225f, 17.76898f, 32, 37.4f, 46, 60.1f, 74, 88.2f, 110.2f })
		{
			start.positionFix(new Vector3(x, Play.Lower, Play.Walk));
			Assert.Equal(9, start.positionNumber);
		}
		// A height of -0.3, just above the -0.4 that gave position 5, is expected to change
		// neither the number nor the transform.
		start.positionFix(new Vector3(40, -0.3f, Play.Walk));
		Assert.Equal(9, start.positionNumber);
		Play.Near(start.position8, start.transform.position);
	}

	[Fact]
	public void GuardSightNeedsTheBandAndTheRangeOfItsSide()
	{
		Play.Begin();
		StartScript start = Play.Start;
		GuardScript guard = Play.Guard(0);
		Vector3 at = guard.transform.position;
		guard.facingLeft = false;

		// The helper first resets the distance to -1, so a miss shows as -1 staying put. A
		// sighting must write the straight-line distance, for example 4 for Sees(4, 0).
		void Sees(float dx, float dy, bool seen)
		{
			guard.distance_from_player = -1;
			Vector3 player = at + new Vector3(dx, dy, 0);
			start.positionFix(player);
			Assert.Equal(seen ? Vector3.Distance(player, at) : -1, guard.distance_from_player);
		}

		// Facing right, sight reaches at least 4 ahead but not 4.2, and 1.4 behind but not 1.6.
		Sees(4, 0, true);
		Sees(4.2f, 0, false);
		Sees(-1.4f, 0, true);
		Sees(-1.6f, 0, false);
		guard.facingLeft = true;
		Sees(-4, 0.5f, true);
		Sees(1.6f, 0, false);
		// gotShot lets the left-facing guard see 12 behind it, well past both ranges.
		guard.gotShot = true;
		Sees(12, 0, true);
		// At a height of 0.7, outside the band that 0.5 was inside, the preset 3 becomes -1 and
		// gotShot is cleared.
		guard.distance_from_player = 3;
		start.positionFix(at + new Vector3(1, 0.7f, 0));
		Assert.Equal(-1, guard.distance_from_player);
		Assert.False(guard.gotShot);
	}

	[Fact]
	public void GuardStatusFollowsSideAndDistanceAndItIsKnockedBackAtNoHP()
	{
		Play.Begin();
		GuardScript guard = Play.Guard(0);
		float x = guard.transform.position.x;

		// Sets the fields this test varies, runs Update once and returns the chosen status. A
		// distance of -1 is the same unseen value positionFix leaves.
		string Status(bool facingLeft, float dx, float distance, bool gotShot = false)
		{
			guard.facingLeft = facingLeft;
			guard.gotShot = gotShot;
			guard.playerPos = guard.transform.position + new Vector3(dx, 0, 0);
			guard.distance_from_player = distance;
			guard.Update();
			return (string)guard.status;
		}

		// Facing right, a player 3 ahead brings moving and shooting, one 5 ahead only standing,
		// and one 2 behind is ignored without turning.
		Assert.Equal("moveRightShoot", Status(false, 3, 3));
		Assert.Equal("still", Status(false, 5, 5));
		Assert.Equal("still", Status(false, -2, 2));
		Assert.False(guard.facingLeft);
		// When shot, the guard turns toward an unseen player 9 behind and chases while shooting. A
		// seen player 1.2 behind also turns it, but it shoots standing.
		Assert.Equal("moveLeftShoot", Status(false, -9, -1, true));
		Assert.True(guard.facingLeft);
		Assert.Equal("stillShoot", Status(false, -1.2f, 1.2f));
		Assert.True(guard.facingLeft);
		Assert.Equal("stillShoot", Status(true, -1, 1));
		Assert.Equal("still", Status(true, -1, -1));

		// At HP 0, a moving status pushes the guard 0.4 against that direction and restores HP to
		// 10. moveRightShoot from x gives x - 0.4, then moveLeft returns it to x.
		guard.HP = 0;
		guard.status = "moveRightShoot";
		guard.FixedUpdate();
		Assert.Equal(x - 0.4f, guard.transform.position.x, 4);
		Assert.Equal(10, guard.HP);
		guard.HP = 0;
		guard.status = "moveLeft";
		guard.FixedUpdate();
		Assert.Equal(x, guard.transform.position.x, 4);
		// With status still there is no push: HP stays 0 and knockback is set instead.
		guard.HP = 0;
		guard.status = "still";
		guard.FixedUpdate();
		Assert.Equal(0, guard.HP);
		Assert.True(guard.knockback);
	}

	[Fact]
	public void RewindReturnsEachRecordedValue()
	{
		Play.Begin();
		StartScript start = Play.Start;
		Transform[] guards = start.allGuards;
		var recorded = new List<(object owner, string member, object value)>();
		// Gives each field a value unique across all snapshots, since n continues from
		// recorded.Count. The third field overall gets 3 if int, 3.5f if float, (3,3,3) if
		// Vector3, false if bool, and the string "state 3" for any other type.
		void Snapshot(object owner, params string[] members)
		{
			int n = recorded.Count;
			foreach (string member in members)
			{
				FieldInfo field = owner.GetType().GetField(member);
				n++;
				object value = field.FieldType == typeof(bool) ? n % 2 == 0 : field.FieldType == typeof(int) ? n
					: field.FieldType == typeof(float) ? n + 0.5f : field.FieldType == typeof(Vector3) ? new Vector3(n, n, n) : (object)("state " + n);
				field.SetValue(owner, value);
				recorded.Add((owner, member, value));
			}
		}
		foreach (Transform guard in guards)
		{
			Snapshot(guard.GetComponent<GuardScript>(), "status", "HP", "isOnGround", "rightWall", "leftWall", "gotShot", "distance_from_player",
				"pyMovement", "nyMovement", "section", "rightRun", "leftRun", "ActualSpeed", "Act", "facingLeft", "frameSpeed", "currentTime",
				"frameChangeCount", "currentJump", "enemySpoted", "confusion");
		}
		// These lookups rely on allPlatforms holding an ElevatorScript at 0, GearElevatorScripts
		// at 1 to 3 and a GearBridgeScript at 4.
		Snapshot(start.allPlatforms[0].GetComponent<ElevatorScript>(), "raise", "up_", "waitCount");
		foreach (Transform lift in start.allPlatforms.Skip(1).Take(3))
		{
			Snapshot(lift.GetComponent<GearElevatorScript>(), "lower", "elevator");
		}
		Snapshot(start.allPlatforms[4].GetComponent<GearBridgeScript>(), "draw", "elevator");
		Snapshot(start.allGears[0].GetComponent<GearScript>(), "shotCounter", "zRotation");
		Snapshot(start.allGears[1].GetComponent<BigGearScript>(), "shotCounter", "zRotation");
		Snapshot(start.allDoors[0].GetComponent<FloorSwitch>(), "doorLift", "doorOpen");
		BossScript boss = start.bossTransform.GetComponent<BossScript>();
		Snapshot(boss, "countDownNum", "aborted", "countDownStarted", "timeCounter");
		Snapshot(boss.bossCollision.GetComponent<BossCollision>(), "hit_");
		// Guards and the fifth platform are also checked by position, captured here before
		// recording.
		var positions = guards.Select(g => g.position).Append(start.allPlatforms[4].position).ToArray();
		boss.renderer.enabled = false;

		// After recording, every field is overwritten with "changed" or its type's default, and
		// the tracked transforms shift by (1,1,0), so only a real restore can pass.
		start.recordEverything();
		foreach ((object owner, string member, object value) in recorded)
		{
			FieldInfo field = owner.GetType().GetField(member);
			field.SetValue(owner, field.FieldType == typeof(string) ? "changed" : System.Activator.CreateInstance(field.FieldType));
		}
		foreach (Transform moved in guards.Append(start.allPlatforms[4]))
		{
			moved.position += new Vector3(1, 1, 0);
		}
		boss.renderer.enabled = true;
		// preCreateCharacter is expected to bring back every recorded value, each position and the
		// hidden boss renderer.
		start.preCreateCharacter(new Vector3(0, Play.Upper, Play.Walk), Quaternion.identity);

		foreach ((object owner, string member, object value) in recorded)
		{
			Assert.Equal(value, owner.GetType().GetField(member).GetValue(owner));
		}
		Assert.Equal(positions, guards.Select(g => g.position).Append(start.allPlatforms[4].position));
		Assert.False(boss.renderer.enabled);
	}

	[Fact]
	public void RespawnPointFollowsPositionNumber()
	{
		Play.Begin();
		StartScript start = Play.Start;
		// Expected respawn points for positionNumber 1 to 9 in order. Numbers 4 and 5 share a
		// point, and only 3 sits above the upper floor.
		var points = new[]
		{
			new Vector3(-8.684145f, 1.828406f, Play.Walk), new Vector3(5.45904f, 1.828406f, Play.Walk), new Vector3(18.38761f, 6.718971f, Play.Walk),
			new Vector3(34.4228f, 1.828406f, Play.Walk), new Vector3(34.4228f, 1.828406f, Play.Walk), new Vector3(46.43287f, -5.877095f, Play.Walk),
			new Vector3(60.14199f, -5.877095f, Play.Walk), new Vector3(74.2666f, -5.877095f, Play.Walk), new Vector3(89.17392f, -5.877095f, Play.Walk)
		};
		for (int number = 1; number <= 9; number++)
		{
			Play.Frames(2);
			start.positionNumber = number;
			Play.Player.die = true;
			Play.Frames(1);
			Play.Near(points[number - 1], Play.Player.transform.position);
		}
		Play.Frames(2);
		// Position 0 has no respawn point, so the character is expected to be destroyed. The
		// Object cast makes == use Unity's destroyed-object check.
		start.positionNumber = 0;
		Play.Player.die = true;
		Play.Frames(1);
		Assert.True(Play.Start.player1 as Object == null);
	}

	[Fact]
	public void ACloneTakesOverFromTheDeadPlayerAndADyingCloneTakesAllCharacters()
	{
		Play.Begin();
		StartScript start = Play.Start;
		// Record, 200 frames of Right, and Record again make a recording. 105 plain frames later,
		// playerArray[0] holds the clone playing it back.
		Play.Frames(1, "Record");
		Play.Frames(200, "Right");
		Play.Frames(1, "Record");
		Play.Frames(105);
		CharacterScript player = Play.Player;
		var clone = ((Component)start.playerArray[0]).GetComponent<CharacterScript>();
		Assert.True(clone.clone);
		// If the player dies while a clone is alive, the clone becomes the followed character,
		// loses its clone flag and leaves playerArray empty.
		player.die = true;
		Play.Frames(1);
		Assert.True(player == null);
		Assert.False(clone.clone);
		Assert.Same(clone, Play.Player);
		Assert.Equal(0, start.playerArray.length);

		Play.Frames(1, "Record");
		Play.Frames(200, "Left");
		Play.Frames(1, "Record");
		Play.Frames(105);
		player = Play.Player;
		clone = ((Component)start.playerArray[0]).GetComponent<CharacterScript>();
		// If the clone dies instead, both it and the player are destroyed, and a fresh non-clone
		// character is followed with playerdie cleared.
		clone.die = true;
		Play.Frames(1);
		Assert.True(clone == null);
		Assert.True(player == null);
		Assert.Equal(0, start.playerArray.length);
		Assert.False(Play.Player.clone);
		Assert.False(start.playerdie);
	}

	[Fact]
	public void MusicStepsByStateAndSection()
	{
		StartScript start = Play.Title();
		Play.Frames(1);
		// In state "N", section N plays clip 2N+2 and moves to "Nend", while section N+1 plays
		// clip 2N+3 and moves to "N+1". For example, "3" at section 4 plays clip 9. From "Nend"
		// another section also advances, even a lower one: "2end" at section 1 gives "3". States
		// "7" and "7end" always end at clip 16.
		var steps = new (string state, int section, int clip, string next)[]
		{
			("", 0, 1, "Menu"), ("Menu", 0, 2, "Menu2"), ("Menu", 1, 3, "1"), ("Menu2", 0, 1, "Menu"), ("Menu2", 2, 3, "1"),
			("1", 1, 4, "1end"), ("1", 2, 5, "2"), ("1end", 1, 4, "1end"), ("1end", 3, 5, "2"),
			("2", 2, 6, "2end"), ("2", 3, 7, "3"), ("2end", 2, 6, "2end"), ("2end", 1, 7, "3"),
			("3", 3, 8, "3end"), ("3", 4, 9, "4"), ("3end", 3, 8, "3end"), ("3end", 4, 9, "4"),
			("4", 4, 10, "4end"), ("4", 5, 11, "5"), ("4end", 4, 10, "4end"), ("4end", 5, 11, "5"),
			("5", 5, 12, "5end"), ("5", 6, 13, "6"), ("5end", 5, 12, "5end"), ("5end", 6, 13, "6"),
			("6", 6, 14, "6end"), ("6", 7, 15, "7"), ("6end", 6, 14, "6end"), ("6end", 7, 15, "7"),
			("7", 7, 16, "7end"), ("7", 2, 16, "7end"), ("7end", 7, 16, "7end"), ("7end", 1, 16, "7end")
		};
		foreach ((string state, int section, int clip, string next) in steps)
		{
			// Clearing the clip lets the Same check prove this call set it.
			start.audio.clip = null;
			start.sectionMusicStatus = state;
			start.sectionNumber = section;
			start.playMusic();
			Assert.Equal(next, start.sectionMusicStatus);
			Assert.Same(start.sectionMusicList[clip], start.audio.clip);
		}
		// In the table "1" always moved on, but after one more frame it is expected to stay "1",
		// so playMusic does not step on every call.
		Play.Frames(1);
		start.sectionMusicStatus = "1";
		start.playMusic();
		Assert.Equal("1", start.sectionMusicStatus);
	}

	[Fact]
	public void BossCountdownShowsTwoDigitsAndReloadsAtZero()
	{
		Play.Begin();
		StartScript start = Play.Start;
		BossScript boss = start.bossTransform.GetComponent<BossScript>();
		// x 100 on the lower floor is position 9, the last section in the table above.
		Play.MoveTo(100, Play.Lower);
		while (boss.countDownNum > 9)
		{
			Play.Frames(1);
		}
		// One more frame lets the text follow the number, which is expected to be padded to two
		// digits.
		Play.Frames(1);
		Assert.Equal("09", boss.countDown.GetComponent<TextMesh>().text);
		while (boss.countDownNum > 1)
		{
			Play.Frames(1);
		}
		Assert.Same(start, Play.Start);
		// Reaching 1 does not reload at once. After 52 more frames, a new StartScript is expected
		// and the old one destroyed.
		Play.Frames(52);
		Assert.NotSame(start, Play.Start);
		Assert.True(start == null);
	}

	[Fact]
	public void ShotsAreAtMostOnePer008Seconds()
	{
		CharacterScript player = Play.Begin();
		var shotFrames = new List<int>();
		// Counts new bulletArray entries on each frame of held Shoot. The first frame fires, and
		// every later gap is 4 or 5 frames.
		for (int frame = 0; frame < 60; frame++)
		{
			int count = player.bulletArray.length;
			Engine.Step("Shoot");
			if (player.bulletArray.length > count)
			{
				shotFrames.Add(frame);
			}
		}
		Assert.Equal(0, shotFrames[0]);
		Assert.All(shotFrames.Zip(shotFrames.Skip(1), (a, b) => b - a), gap => Assert.InRange(gap, 4, 5));
	}

	[Fact]
	public void GearsAndBarrelStopAtTheirCaps()
	{
		Play.Begin();
		StartScript start = Play.Start;
		// A bullet copy placed at y 100 serves only as the collider passed to each OnTriggerEnter.
		var shot = (Transform)Object.Instantiate(Play.Player.bullet);
		shot.position = new Vector3(0, 100, Play.Walk);
		Collider hit = shot.collider;
		GearScript gear = start.allGears[0].GetComponent<GearScript>();
		BigGearScript bigGear = start.allGears[1].GetComponent<BigGearScript>();
		GearElevatorScript lift = start.allPlatforms[1].GetComponent<GearElevatorScript>();
		var turns = new List<float>();
		// One hit per frame for 60 frames. From the 41st frame on, the gear is expected to stay at
		// 170 or 175.
		for (int i = 0; i < 60; i++)
		{
			gear.OnTriggerEnter(hit);
			Play.Frames(1);
			turns.Add(gear.zRotation);
		}
		Assert.Equal(new[] { 170f, 175 }, turns.Skip(40).Distinct().OrderBy(t => t));
		// Once the hits stop, the lift's elevator flag stays off while the rotation is 160 or
		// more, and turns on once it falls below.
		while (gear.zRotation >= 160)
		{
			Assert.False(lift.elevator);
			Play.Frames(1);
		}
		Assert.True(lift.elevator);
		// At 160 the big gear ignores a hit. At 155, one hit sets shotCounter from 0 to 6.
		bigGear.shotCounter = 0;
		bigGear.zRotation = 160;
		bigGear.OnTriggerEnter(hit);
		Assert.Equal(0, bigGear.shotCounter);
		bigGear.zRotation = 155;
		bigGear.OnTriggerEnter(hit);
		Assert.Equal(6, bigGear.shotCounter);

		TurretBarrel barrel = start.turretSoundControl.GetComponent<TurretMain>().barrel.GetComponent<TurretBarrel>();
		BottomBarrel bottom = Play.All<BottomBarrel>().Single();
		TopBarrel top = Play.All<TopBarrel>().Single();
		// From 70, two hits on the lower part stop at 90, and from 85 a hit on the barrel itself
		// also stops at 90.
		barrel.rotation_ = 70;
		bottom.OnTriggerEnter(hit);
		bottom.OnTriggerEnter(hit);
		Assert.Equal(90, barrel.rotation_);
		barrel.rotation_ = 85;
		barrel.OnTriggerEnter(hit);
		Assert.Equal(90, barrel.rotation_);
		// Eight hits on the upper part take it to -90, where five more frames leave it.
		for (int i = 0; i < 8; i++)
		{
			top.OnTriggerEnter(hit);
		}
		Assert.Equal(-90, barrel.rotation_);
		Play.Frames(5);
		Assert.Equal(-90, barrel.rotation_);
	}

	[Fact]
	public void AGuardOutOfItsCloneBandIsResetEvenWhenAnEarlierGuardSeesThePlayer()
	{
		Play.Begin();
		StartScript start = Play.Start;
		Play.Frames(1, "Record");
		Play.Frames(200);
		Play.Frames(1, "Record");
		Play.Frames(105);
		GuardScript first = Play.Guard(0), second = Play.Guard(1);
		first.facingLeft = false;
		second.facingLeft = false;
		// The second guard stands 6 right of the first, and the clone is 1 right of it and 1
		// below, outside the vertical band. The player, 2 ahead of the first guard, is 4 behind
		// the second, past its rear range.
		second.transform.position = first.transform.position + new Vector3(6, 0, 0);
		((Component)start.playerArray[0]).transform.position = second.transform.position + new Vector3(1, -1, 0);
		// This preset 1 must be cleared even though the first guard in allGuards sees the player
		// at 2.
		second.distance_from_player = 1;

		start.positionFix(first.transform.position + new Vector3(2, 0, 0));

		Assert.Equal(2, first.distance_from_player, 4);
		Assert.Equal(-1, second.distance_from_player);
	}

	[Fact]
	public void ACloneShootsTheWayThePlayerDidWhileRecording()
	{
		CharacterScript player = Play.Begin();
		// Up and Shoot are held before recording, and the recording itself holds only Shoot.
		Play.Frames(10, "Up", "Shoot");
		Play.Frames(1);
		Play.Frames(1, "Record");
		Play.Frames(10, "Shoot");
		Play.Frames(1, "Record");
		CharacterScript clone = Play.Player;
		int before = clone.bulletArray.length;
		Play.Frames(12);
		// Only bullets added from the count taken before the 12 frames are checked, and each must
		// fly along (-1, 0, 0).
		Transform[] shots = Enumerable.Range(before, clone.bulletArray.length - before).Select(i => (Transform)clone.bulletArray[i]).ToArray();
		Assert.NotEmpty(shots);
		Assert.All(shots, shot => Assert.Equal(new Vector3(-1, 0, 0), shot.GetComponent<PlayerFire>().direction_));
	}

	[Fact]
	public void TheRewindEffectShowsAllEightFramesFacingRight()
	{
		Play.Begin();
		Play.Frames(1, "Record");
		Play.Frames(20);
		Play.Frames(1, "Record");
		TimeTravelReverse effect = Play.All<TimeTravelReverse>().Single();
		var shown = new List<Material>();
		// Steps until the effect is destroyed, which Unity's == reports as null. A material shown
		// over several frames counts once.
		for (Play.Frames(1); effect != null; Play.Frames(1))
		{
			Material frame = effect.visualObject.renderer.material;
			if (shown.LastOrDefault() != frame)
			{
				shown.Add(frame);
			}
		}
		// After the first material, the rest must be animationMaterials from index 8 on, in
		// reverse order.
		Assert.Equal(effect.animationMaterials.Skip(8).Reverse(), shown.Skip(1));
	}
}

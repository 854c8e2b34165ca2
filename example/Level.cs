using UnityEngine;

/// <summary>
/// Builds the scene of level 0 in code, as Unity loads it from the scene file: the camera with
/// StartScript, the character and shot prefabs, guards, turret, gears, lifts and bridge, the floor
/// plate and its door, the boss room, the messages, and the floors and walls of the level. Art and
/// sound are blank placeholders: materials and clips are plain named objects.
/// </summary>
public static class Level
{
	/// <summary>The StartScript of the scene built last.</summary>
	public static StartScript start;

	/// <summary>The plane the character walks in.</summary>
	const float Walk = -8.798815f;

	/// <summary>A plane behind it, for the lifts, the bridge and the door: seen, never in the way.</summary>
	const float Behind = Walk + 3;

	/// <summary>Top of the upper floor, on which the character stands at y 1.828406.</summary>
	const float Upper = 0.728406f;

	/// <summary>Top of the lower floor, on which the character stands at y -5.877095.</summary>
	const float Lower = -6.977095f;

	/// <summary>Starts afresh with level 0 built and registered for reloading.</summary>
	public static void Load()
	{
		Engine.Reset();
		Application.RegisterLevel(0, Build);
		Application.LoadLevel(0);
	}

	public static void Build()
	{
		GameObject camera = Thing("Main Camera", 0, 0, -13.57f);
		start = camera.AddComponent<StartScript>();
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<NoiseEffect>();
		camera.AddComponent<CameraShake>();
		start.Myself = camera.transform;
		start.MenuTextures = Materials("title", 6);
		start.sectionMusicList = Clips("section music", 17, 3);
		start.whiteNoise = Clip("white noise", 0.5f);
		start.transitionTransform = Shown("title image", 0, 0, -12);
		start.transitionTransform2 = Shown("title overlay", 0, 0, -12.1f);
		start.timeDisplay = Text("clock", "", 0, 3, -12);
		start.timeSphere = Prefab(Shown("time sphere", 0, 0, Walk));
		start.timeTransformR = Prefab(TimeEffect<TimeTravelReverse>("rewind effect"));

		Transform shot = Shot();
		Transform[] guards = { Guard("guard 1", 26, Upper), Guard("guard 2", 81, Lower), Guard("guard 3", 53, Lower) };
		start.allGuards = guards;
		start.characterPrefab = Character(shot);

		Transform[] platforms =
		{
			Box("lift", -3, Upper, Behind, 2, 0.5f, 1, "Ground").AddComponent<ElevatorScript>().transform,
			Box("gear lift 1", 1, Upper, Behind, 2, 0.5f, 1, "Ground").AddComponent<GearElevatorScript>().transform,
			Box("gear lift 2", 20, Upper, Behind, 2, 0.5f, 1, "Ground").AddComponent<GearElevatorScript>().transform,
			Box("gear lift 3", 65, Lower, Behind, 2, 0.5f, 1, "Ground").AddComponent<GearElevatorScript>().transform,
			Box("bridge", 52, Lower + 1, Behind, 5, 0.3f, 1, "Ground").AddComponent<GearBridgeScript>().transform
		};
		start.allPlatforms = platforms;
		GearScript gear = Box("gear", 0, Upper + 3, Walk, 0.8f, 0.8f, 1, "Gear").AddComponent<GearScript>();
		gear.connected = platforms[1];
		BigGearScript bigGear = Box("big gear", 50, Lower + 3, Walk, 1.2f, 1.2f, 1, "Gear").AddComponent<BigGearScript>();
		bigGear.connected = platforms[4];
		start.allGears = new[] { gear.transform, bigGear.transform };

		FloorSwitch plate = Box("floor plate", 2.5f, Upper + 0.05f, Walk, 1, 0.1f, 1).AddComponent<FloorSwitch>();
		plate.gameObject.AddComponent<AudioSource>();
		plate.door = Box("door", 3.5f, Upper + 1, Behind, 0.4f, 2, 1, "Wall").transform;
		plate.openingDoor = Clip("door opening", 1);
		plate.closingDoor = Clip("door closing", 1);
		start.allDoors = new[] { plate.transform };

		start.turretSoundControl = Turret(17, Upper + 1.85f);
		start.bossTransform = Boss(camera.transform);
		start.MessageList = Messages();
		Shown("glow", 5, 4, -10).gameObject.AddComponent<GlowEffect>();
		Shown("spinner", 40, 0, -10).gameObject.AddComponent<Spin>();

		// Floors and walls along the sections StartScript.positionFix names: the upper floor ends at
		// x 37, where the character drops to the lower floor.
		Box("upper floor", 13.5f, Upper - 0.5f, Walk, 47, 1, 4, "Ground");
		Box("lower floor", 73.5f, Lower - 0.5f, Walk, 75, 1, 4, "Ground");
		Box("left wall", -10.2f, 0, Walk, 0.4f, 30, 4, "Wall");
		Box("right wall", 111, 0, Walk, 0.4f, 30, 4, "Wall");
	}

	/// <summary>The character, tagged "Player" with its children and turned (90, 180, 0), so that it walks
	/// along plus or minus right, which is world -x, and falls along minus forward, world -y. Its children's
	/// (and a guard's) local positions are in that turned frame: local (-x, -z, -y) is world (x, y, z).</summary>
	static Transform Character(Transform shot)
	{
		GameObject body = Thing("character", 0, 0, Walk, 1, 1, 1, "Player");
		body.transform.eulerAngles = new Vector3(90, 180, 0);
		body.AddComponent<AudioSource>();
		CharacterScript character = body.AddComponent<CharacterScript>();
		character.animationMaterials = Materials("character", 32);
		character.gunshots = Clips("gunshot", 3, 0.3f);
		character.bullet = shot;
		Transform timeEffect = Prefab(TimeEffect<TimeTravelClones>("time effect"));
		character.timeTransformL = timeEffect;
		character.timeTransformR = timeEffect;
		character.visualObject = Shown("character sprite", 0, 0, 0, body.transform);
		character.visualObject.gameObject.tag = "Player";
		Box("foot", 0, 0, 1, 0.3f, 0.4f, 1, "Player", body.transform).AddComponent<FootHandlerSphere>().main = body.transform;
		Box("left side", 0.3f, 0, 0, 0.3f, 1.2f, 1, "Player", body.transform).AddComponent<LeftBodyHandler>().main = body.transform;
		Box("right side", -0.3f, 0, 0, 0.3f, 1.2f, 1, "Player", body.transform).AddComponent<RightBodyHandler>().main = body.transform;
		Box("head", 0, 0, -0.3f, 0.3f, 0.2f, 1, "Player", body.transform).AddComponent<HeadCollider>().main = body.transform;
		return Prefab(body.transform);
	}

	static Transform Shot()
	{
		GameObject shot = Box("shot", 0, 0, Walk, 0.2f, 0.2f, 1, "PlayerFire");
		shot.AddComponent<Renderer>();
		shot.AddComponent<AudioSource>();
		shot.AddComponent<Rigidbody>();
		PlayerFire fire = shot.AddComponent<PlayerFire>();
		fire.sparks = Prefab(Shown("sparks", 0, 0, Walk));
		fire.lesserSparks = Prefab(Shown("lesser sparks", 0, 0, Walk));
		fire.metalHit = Clips("metal hit", 5, 0.3f);
		fire.wallHit = Clips("wall hit", 3, 0.3f);
		fire.visualObject = Shown("shot sprite", 0, 0, 0, shot.transform);
		return Prefab(shot.transform);
	}

	/// <summary>A guard standing on a ledge in the plane behind the walkway, so that its feet stand 0.7
	/// above the walkway's and it sees only a character that jumps beside it; walls only guards heed
	/// ("GWall") end the ledge. Its feet reach back to the ledge, its sides reach down to shots.</summary>
	static Transform Guard(string name, float x, float floor)
	{
		GameObject body = Thing(name, x, floor + 1.86f, Walk, 1, 1, 1, "Guard");
		body.transform.eulerAngles = new Vector3(90, 180, 0);
		body.AddComponent<Renderer>();
		body.AddComponent<AudioSource>();
		GuardScript guard = body.AddComponent<GuardScript>();
		guard.animationMaterials = Materials(name + " look", 14);
		guard.voiceOvers = Clips(name + " voice", 3, 1);
		guard.firingSounds = Clip(name + " firing", 0.3f);
		guard.thought = Shown(name + " thought", 0, 0, -1, body.transform);
		guard.thought.gameObject.tag = "Guard";
		GameObject bullet = Box(name + " shot", 0, 0, Walk, 0.3f, 0.1f, 1, "TBullet");
		bullet.AddComponent<GBulletScript>().sparks = Prefab(Shown("guard sparks", 0, 0, Walk));
		guard.bullet = Prefab(bullet.transform);
		Box("guard foot", 0, 0, 1.1f, 0.3f, 0.2f, 4, "Guard", body.transform).AddComponent<GuardFootHandlerSphere>().main = body.transform;
		Box("guard left side", 0.3f, 0, 0.2f, 0.3f, 1.8f, 0.8f, "Guard", body.transform).AddComponent<GuardLeftBodyHandler>().main = body.transform;
		Box("guard right side", -0.3f, 0, 0.2f, 0.3f, 1.8f, 0.8f, "Guard", body.transform).AddComponent<GuardRightBodyHandler>().main = body.transform;
		Box(name + " ledge", x, floor + 0.4f, Walk + 1.5f, 4, 0.5f, 1, "Ground");
		Box(name + " left end", x - 2.2f, floor + 1.8f, Walk, 0.2f, 1, 1, "GWall");
		Box(name + " right end", x + 2.2f, floor + 1.8f, Walk, 0.2f, 1, 1, "GWall");
		return body.transform;
	}

	/// <summary>A turret turned (0, 180, 0), so that its barrel, along its local x from the beginning at its
	/// centre, fires to the left and a tilt up by z turns it upward; its parts hang under it and turn with
	/// it. Its level shots end on a "Top" block at x 9.</summary>
	static Transform Turret(float x, float y)
	{
		GameObject turret = Thing("turret", x + 0.5f, y, Walk);
		turret.transform.eulerAngles = new Vector3(0, 180, 0);
		turret.AddComponent<AudioSource>();
		turret.AddComponent<TurretStart>();
		TurretMain main = turret.AddComponent<TurretMain>();
		main.fire = Clips("turret fire", 3, 0.3f);
		main.muffledFire = Clip("muffled fire", 0.3f);
		main.doorOpenFire = Clip("door open fire", 0.3f);
		TurretBarrel barrel = Box("barrel", 0.5f, 0, 0, 1, 0.3f, 1, "Turret", turret.transform).AddComponent<TurretBarrel>();
		barrel.beginning = Thing("barrel beginning", 0, 0, 0, 1, 1, 1, "Untagged", turret.transform).transform;
		barrel.end = Thing("barrel end", 1, 0, 0, 1, 1, 1, "Untagged", turret.transform).transform;
		main.barrel = barrel.transform;
		Box("turret top", 0, 0.4f, 0, 1, 0.4f, 1, "Turret", turret.transform).AddComponent<TopBarrel>().barrel = barrel.transform;
		Box("turret bottom", 0, -0.4f, 0, 1, 0.4f, 1, "Turret", turret.transform).AddComponent<BottomBarrel>().barrel = barrel.transform;
		GameObject bullet = Box("turret shot", 0, 0, Walk, 0.3f, 0.2f, 1, "TBullet");
		bullet.AddComponent<AudioSource>();
		bullet.AddComponent<Rigidbody>();
		BulletScript shot = bullet.AddComponent<BulletScript>();
		shot.sparks = Prefab(Shown("turret sparks", 0, 0, Walk));
		shot.wallHit = Clips("turret shot hit", 3, 0.3f);
		shot.visualObject = Shown("turret shot sprite", 0, 0, 0, bullet.transform);
		main.bullet = Prefab(bullet.transform);
		Box("stream end", 9, y, Walk, 0.4f, 0.6f, 4, "Top");
		return turret.transform;
	}

	/// <summary>The boss room from x 88.2: the collision that marks a hit at x 91, three switches close
	/// together at x 94 and the texts of the end.</summary>
	static Transform Boss(Transform camera)
	{
		GameObject room = Thing("boss", 100, Lower + 4, -10);
		room.AddComponent<Renderer>();
		room.AddComponent<AudioSource>();
		BossScript boss = room.AddComponent<BossScript>();
		boss.cameraObject = camera;
		boss.warningSound = Clip("warning", 0.2f);
		boss.switches = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject button = Box("switch " + (i + 1), 93.6f + 0.3f * i, Lower + 1.1f, Walk, 0.2f, 1, 1);
			button.AddComponent<AudioSource>();
			button.AddComponent<SwitchScript>().onSound = Clip("switch", 0.2f);
			boss.switches[i] = button.transform;
		}
		boss.tList = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			boss.tList[i] = Text("end text " + (i + 1), "The end", 100, Lower + 3 - i * 0.5f, -11);
		}
		boss.tList[4].GetComponent<TextMesh>().text = "";
		GameObject warning = Shown("warning", 100, Lower + 5, -11).gameObject;
		warning.AddComponent<BlinkTexture>().textureList = Materials("warning", 3);
		boss.warning = warning.transform;
		boss.countDown = Text("countdown", "15", 100, Lower + 4.5f, -11);
		GameObject collision = Box("boss collision", -9, -2.9f, Walk + 10, 0.4f, 1, 1, "Untagged", room.transform);
		collision.AddComponent<BossCollision>();
		boss.bossCollision = collision.transform;
		return room.transform;
	}

	/// <summary>The section messages: 0, 1, 5, 6 and 7 fade in and out, 2 types its word, 3 and 4 are
	/// shown or hidden.</summary>
	static Transform[] Messages()
	{
		var messages = new Transform[8];
		float[] x = { -3, 11, 25, 35, 41, 53, 67, 81 };
		for (int i = 0; i < 8; i++)
		{
			messages[i] = Text("message " + (i + 1), "", x[i], i < 4 ? 4 : -3, -11);
		}
		foreach (int i in new[] { 0, 1, 5, 6, 7 })
		{
			messages[i].gameObject.AddComponent<TextFadeInOut>().direction_ = new Vector3(0, 0.001f, 0);
		}
		messages[2].GetComponent<TextMesh>().text = "BEWARE";
		messages[2].gameObject.AddComponent<AutoType>().mySelf = messages[2];
		return messages;
	}

	static GameObject TimeEffect<T>(string name) where T : Component
	{
		GameObject effect = Thing(name, 0, 0, Walk);
		effect.AddComponent<AudioSource>();
		Component script = effect.AddComponent<T>();
		Material[] frames = Materials(name, 16);
		Transform sprite = Shown(name + " sprite", 0, 0, 0, effect.transform);
		if (script is TimeTravelClones clones)
		{
			clones.animationMaterials = frames;
			clones.visualObject = sprite;
			clones.timeTravel = Clip("time travel", 1);
		}
		else if (script is TimeTravelReverse reverse)
		{
			reverse.animationMaterials = frames;
			reverse.visualObject = sprite;
			reverse.sound = Clip("time reverse", 1);
		}
		return effect;
	}

	static GameObject Thing(string name, float x, float y, float z, float width = 1, float height = 1, float depth = 1, string tag = "Untagged", Transform parent = null)
	{
		var thing = new GameObject(name) { tag = tag };
		thing.transform.parent = parent;
		thing.transform.localPosition = new Vector3(x, y, z);
		thing.transform.localScale = new Vector3(width, height, depth);
		return thing;
	}

	/// <summary>A thing with a collider: a trigger box of its size.</summary>
	static GameObject Box(string name, float x, float y, float z, float width, float height, float depth, string tag = "Untagged", Transform parent = null)
	{
		GameObject box = Thing(name, x, y, z, width, height, depth, tag, parent);
		box.AddComponent<Collider>();
		return box;
	}

	/// <summary>A thing that is drawn.</summary>
	static Transform Shown(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject shown = Thing(name, x, y, z, 1, 1, 1, "Untagged", parent);
		shown.AddComponent<Renderer>();
		return shown.transform;
	}

	static Transform Text(string name, string text, float x, float y, float z)
	{
		Transform shown = Shown(name, x, y, z);
		shown.gameObject.AddComponent<TextMesh>().text = text;
		return shown;
	}

	static Transform Prefab(GameObject asset) => Prefab(asset.transform);

	static Transform Prefab(Transform asset)
	{
		asset.gameObject.prefab = true;
		return asset;
	}

	static Material[] Materials(string name, int count)
	{
		var materials = new Material[count];
		for (int i = 0; i < count; i++)
		{
			materials[i] = new Material { name = name + " " + i };
		}
		return materials;
	}

	static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

	static AudioClip[] Clips(string name, int count, float seconds)
	{
		var clips = new AudioClip[count];
		for (int i = 0; i < count; i++)
		{
			clips[i] = Clip(name + " " + i, seconds);
		}
		return clips;
	}
}

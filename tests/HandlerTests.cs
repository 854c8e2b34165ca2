/*
 * Tests two body-part handlers on a bare scene. Each test resets the engine, links a handler to
 * its owner's transform through main, calls the trigger method directly with a tagged collider,
 * and reads the owner's fields.
 */
using UnityEngine;
using Xunit;

/// <summary>The handlers that reach their owner through late-bound calls.</summary>
public class HandlerTests
{
	[Fact]
	public void AShotEnteringAGuardsLeftSideCostsOneHPAndTurnsItToShootLeft()
	{
		Engine.Reset();
		GuardScript guard = new GameObject("guard").AddComponent<GuardScript>();
		GuardLeftBodyHandler side = new GameObject("left side").AddComponent<GuardLeftBodyHandler>();
		side.main = guard.transform;
		// HP starts at 10, so the single hit must leave exactly 9.
		guard.HP = 10;

		side.OnTriggerEnter(new GameObject("shot") { tag = "PlayerFire" }.AddComponent<Collider>());

		Assert.Equal(9, guard.HP);
		Assert.Equal("moveLeftShoot", guard.status);
		Assert.True(guard.gotShot);
	}

	[Fact]
	public void FootHandlerSnapsTheCharacterOntoTheGroundItLandsOn()
	{
		Engine.Reset();
		CharacterScript character = new GameObject("character").AddComponent<CharacterScript>();
		character.transform.position = new Vector3(0, 5, 0);
		FootHandler foot = new GameObject("foot").AddComponent<FootHandler>();
		foot.main = character.transform;
		GameObject ground = new GameObject("ground") { tag = "Ground" };
		ground.transform.position = new Vector3(0, 1, 0);
		// The ground box spans y 1 ± 0.25 (half its lossyScale of 0.5), so its top is at 1.25. The
		// asserted 1.7 lies 0.45 above that top.
		ground.transform.localScale = new Vector3(4, 0.5f, 1);

		foot.OnTriggerStay(ground.AddComponent<Collider>());

		Assert.True(character.isOnGround);
		Assert.Equal(1.7f, character.yDefault, 4);
		Assert.Equal(1.7f, character.transform.position.y, 4);
	}
}

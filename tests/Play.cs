using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's level 0 as the example host does: frames with held input.</summary>
static class Play
{
	/// <summary>The plane the character walks in.</summary>
	public const float Walk = -8.798815f;

	/// <summary>The heights the character stands at on the upper and the lower floor.</summary>
	public const float Upper = 1.828406f, Lower = -5.877095f;

	public static StartScript Start => Level.start;

	/// <summary>The character StartScript follows.</summary>
	public static CharacterScript Player => ((Component)Level.start.player1).GetComponent<CharacterScript>();

	public static GuardScript Guard(int index) => Level.start.allGuards[index].GetComponent<GuardScript>();

	/// <summary>Level 0 built afresh, at the start of its title sequence.</summary>
	public static StartScript Title()
	{
		Level.Load();
		return Level.start;
	}

	/// <summary>Through the title sequence into play, as example/walk.txt begins.</summary>
	public static CharacterScript Begin()
	{
		Title();
		Frames(50);
		Frames(1, "Enter");
		Frames(260);
		Frames(1, "Enter");
		Frames(210);
		Frames(1, "Enter");
		Frames(5);
		return Player;
	}

	public static void Frames(int count, params string[] held)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Step(held);
		}
	}

	/// <summary>Puts the character at x on a floor and lets it land there.</summary>
	public static CharacterScript MoveTo(float x, float y)
	{
		CharacterScript player = Player;
		player.transform.position = new Vector3(x, y, Walk);
		Frames(3);
		return player;
	}

	public static T[] All<T>() where T : Component => Object.FindObjectsOfType(typeof(T)).Cast<T>().ToArray();

	public static Transform[] Named(string name) => All<Transform>().Where(t => t.gameObject.name == name).ToArray();

	public static void Near(Vector3 expected, Vector3 actual, int digits = 4)
	{
		Assert.Equal(expected.x, actual.x, digits);
		Assert.Equal(expected.y, actual.y, digits);
		Assert.Equal(expected.z, actual.z, digits);
	}
}

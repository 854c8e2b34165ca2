using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The example host does the engine's part for a start: it builds level 0 (Level), then reads one
/// line a step, "FRAMES NAME...", holds the named buttons and keys for that many frames, and prints
/// one line of state, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Level.Load();
		int frame = 0;
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			string[] held = words.Skip(1).ToArray();
			for (int i = int.Parse(words[0]); i > 0 && !Application.quitRequested; i--)
			{
				StartScript before = Level.start;
				Engine.Step(held);
				frame++;
				if (Level.start != before)
				{
					Console.WriteLine("frame " + frame + ": level 0 loaded again");
				}
			}
			Console.WriteLine(State(frame));
		}
		if (Application.quitRequested)
		{
			Console.WriteLine("frame " + frame + ": quit");
		}
	}

	static string State(int frame)
	{
		StartScript start = Level.start;
		var parts = new List<string>
		{
			$"frame {frame} t {Time.time:F2}",
			$"T0-T3 {Flag(start.T0)}{Flag(start.T1)}{Flag(start.T2)}{Flag(start.T3)} realStart {Flag(start.realStart)}"
		};
		if (start.player1 is Component player && player != null)
		{
			parts.Add($"character {player.transform.position} onGround {Flag(player.GetComponent<CharacterScript>().isOnGround)}");
		}
		parts.Add("characters listed " + start.playerArray.Cast<object>().Count(p => (p as UnityEngine.Object) != null));
		parts.Add($"camera {start.transform.position} position {start.positionNumber} section {start.sectionNumber}");
		parts.Add($"clock \"{start.timeDisplay.GetComponent<TextMesh>().text}\" music \"{start.sectionMusicStatus}\"");
		parts.Add("guards " + string.Join(", ", start.allGuards.Select(g => g.GetComponent<GuardScript>())
			.Select(g => $"{g.status} HP {g.HP} at {g.transform.position}")));
		BossScript boss = start.bossTransform.GetComponent<BossScript>();
		parts.Add("switches " + string.Concat(boss.switches.Select(s => Flag(s.GetComponent<SwitchScript>().on)))
			+ $" countdown \"{boss.countDown.GetComponent<TextMesh>().text}\" gameBeat {Flag(start.gameBeat)}");
		if (boss.tList[4].renderer.enabled)
		{
			parts.Add(boss.tList[4].GetComponent<TextMesh>().text);
		}
		return string.Join(" | ", parts);
	}

	static string Flag(bool value) => value ? "1" : "0";
}

// Stand-in for UnityEngine's static services (Unity is not rebuilt here): game time, the held
// buttons and keys, the screen, level loading and quitting, float min and max, and random
// numbers. Members marked "Host" are not Unity's: they let the example host and the tests drive
// the stand-in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Engine.Now;

		/// <summary>One fixed step of 0.02 s a frame, in Update and FixedUpdate alike.</summary>
		public static float deltaTime => Engine.FrameTime;
	}

	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();

		static HashSet<string> heldBefore = new HashSet<string>();

		internal static void Hold(IEnumerable<string> names)
		{
			heldBefore = held;
			held = new HashSet<string>(names);
		}

		public static bool GetButton(string buttonName) => held.Contains(buttonName);

		/// <summary>True only in the first frame the button is held.</summary>
		public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);

		public static bool GetKey(string name) => GetButton(name);

		/// <summary>KeyCode.Z is the key "z", and so on.</summary>
		public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString().ToLowerInvariant());
	}

	public static class Screen
	{
		/// <summary>The monitor's resolution. Host: set by the host, 1920 by 1080 unless it sets another.</summary>
		public static Resolution currentResolution { get; set; } = new Resolution { width = 1920, height = 1080 };

		public static int width { get; private set; } = 1920;

		public static int height { get; private set; } = 1080;

		public static bool fullScreen { get; private set; } = true;

		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Application
	{
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

		/// <summary>Host: raised by Quit; the host's loop stops on it.</summary>
		public static bool quitRequested { get; internal set; }

		/// <summary>Host: the code that builds the scene of level index, as Unity loads a scene file.</summary>
		public static void RegisterLevel(int index, Action buildScene) => levels[index] = buildScene;

		/// <summary>Ends the scene, every object in it destroyed, and builds level index; called during a
		/// frame, this happens when the frame ends.</summary>
		public static void LoadLevel(int index) => Engine.LoadLevel(() => levels[index]());

		public static void Quit() => quitRequested = true;
	}

	public static class Mathf
	{
		public static float Min(float a, float b) => a < b ? a : b;

		public static float Max(float a, float b) => a > b ? a : b;
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random(0);

		/// <summary>An int from min up to, but not including, max.</summary>
		public static int Range(int min, int max) => numbers.Next(min, max);
	}
}

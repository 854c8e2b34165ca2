/*
 * Runs the boss stage each frame and shows countDownNum as two-digit text. Once all three switches
 * report on, it flags StartScript.gameBeat, puts the warning on its third material and hides the
 * countdown. Two seconds later the transition screen, the time score and all five tList texts
 * appear. While countDownStarted is true, the count drops once a second with a warning sound, and
 * level 0 reloads at zero. A Player touching bossCollision hides this renderer, plays white noise
 * and raises the camera grain. restart returns the fields to their Start values and also clears
 * countDownStarted.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class BossScript : MonoBehaviour
{
	public Transform[] switches;
	public Transform[] tList;
	public Transform warning;
	public Transform countDown;
	public AudioClip warningSound;
	public float timeCounter;
	public int countDownNum = 15;
	public Transform bossCollision;
	public Transform cameraObject;
	public bool aborted = false;
	public bool countDownStarted = false;
	public virtual void Start()
	{
		// tList needs five entries, and index 4 also holds the score text.
		tList[0].gameObject.renderer.enabled = false;
		tList[1].gameObject.renderer.enabled = false;
		tList[2].gameObject.renderer.enabled = false;
		tList[3].gameObject.renderer.enabled = false;
		tList[4].gameObject.renderer.enabled = false;
		aborted = false;
		countDownNum = 15;
		timeCounter = Time.time;
		// A struct local must have every field set before use, so all four channels are assigned
		// to give opaque black.
		Color color;
		color.r = 0;
		color.g = 0;
		color.b = 0;
		color.a = 1;
		countDown.gameObject.GetComponent<TextMesh>().renderer.material.color = color;
		renderer.enabled = true;
	}

	public virtual void restart()
	{
		tList[0].gameObject.renderer.enabled = false;
		tList[1].gameObject.renderer.enabled = false;
		tList[2].gameObject.renderer.enabled = false;
		tList[3].gameObject.renderer.enabled = false;
		tList[4].gameObject.renderer.enabled = false;
		countDownStarted = false;
		aborted = false;
		countDownNum = 15;
		timeCounter = Time.time;
		Color color;
		color.r = 0;
		color.g = 0;
		color.b = 0;
		color.a = 1;
		countDown.gameObject.GetComponent<TextMesh>().renderer.material.color = color;
		renderer.enabled = true;
	}

	public virtual void Update()
	{
		// One digit gets a leading zero, so 9 shows as "09" while 15 shows as "15".
		if (countDownNum < 10)
		{
			RuntimeServices.SetProperty(countDown.gameObject.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition("0", countDownNum));
		}
		else
		{
			RuntimeServices.SetProperty(countDown.gameObject.GetComponent(typeof(TextMesh)), "text", RuntimeServices.op_Addition(String.Empty, countDownNum));
		}
		// aborted turns true inside this block, so it runs only once per win.
		if (RuntimeServices.ToBool(RuntimeServices.GetProperty(switches[0].gameObject.GetComponent(typeof(SwitchScript)), "on")) && RuntimeServices.ToBool(RuntimeServices.GetProperty(switches[1].gameObject.GetComponent(typeof(SwitchScript)), "on")) && RuntimeServices.ToBool(RuntimeServices.GetProperty(switches[2].gameObject.GetComponent(typeof(SwitchScript)), "on")) && !(aborted))
		{
			RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "gameBeat", true);
			warning.gameObject.GetComponent<BlinkTexture>().gameBeat = true;
			countDown.gameObject.renderer.enabled = false;
			// The 2-second delay of the next block counts from here.
			timeCounter = Time.time;
			countDownStarted = false;
			aborted = true;
		}
		// gameBeat stays true, so this block repeats every frame and re-applies the same screen.
		if (RuntimeServices.ToBool(RuntimeServices.GetProperty(cameraObject.gameObject.GetComponent(typeof(StartScript)), "gameBeat")) && Time.time > timeCounter + 2)
		{
			object startScript = cameraObject.gameObject.GetComponent(typeof(StartScript));
			Renderer transitionRenderer = (Renderer)RuntimeServices.GetProperty(RuntimeServices.GetProperty(RuntimeServices.GetProperty(startScript, "transitionTransform"), "gameObject"), "renderer");
			transitionRenderer.material = (Material)RuntimeServices.GetSlice(startScript, "MenuTextures", new object[] { 0 });
			Color transitionColor = transitionRenderer.material.color;
			transitionColor.a = 1;
			transitionRenderer.material.color = transitionColor;
			transitionRenderer.enabled = true;
			// currentTime is divided by 60 and shown with two decimals, so 150 becomes "2.50".
			object minutes = RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.GetProperty(startScript, "currentTime"), 60f);
			tList[4].gameObject.GetComponent<TextMesh>().text = "Your time score is " + RuntimeServices.Invoke(minutes, "ToString", new object[] { "f2" }) + " Minute(s).";
			tList[0].gameObject.renderer.enabled = true;
			tList[1].gameObject.renderer.enabled = true;
			tList[2].gameObject.renderer.enabled = true;
			tList[3].gameObject.renderer.enabled = true;
			tList[4].gameObject.renderer.enabled = true;
		}
		if (countDownStarted)
		{
			// From a countDownNum of 15, one tick per second reaches 0 after 15 seconds.
			if (!(aborted) && Time.time > timeCounter + 1)
			{
				audio.volume = 0.5f;
				audio.PlayOneShot(warningSound);
				countDownNum = checked(countDownNum - 1);
				timeCounter = Time.time;
			}
			if (!(countDownNum > 0))
			{
				Application.LoadLevel(0);
			}
		}
		// hit_ stays set, so requiring the renderer to still be enabled makes this fire once;
		// restart re-enables it.
		if (bossCollision.gameObject.GetComponent<BossCollision>().hit_ && renderer.enabled)
		{
			renderer.enabled = false;
			object startScript = cameraObject.gameObject.GetComponent(typeof(StartScript));
			UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(startScript, "audio"), "PlayOneShot", new object[] { RuntimeServices.GetProperty(startScript, "whiteNoise") }, typeof(MonoBehaviour));
			RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent("NoiseEffect"), "grainIntensityMin", 5);
			RuntimeServices.SetProperty(cameraObject.gameObject.GetComponent("NoiseEffect"), "grainIntensityMax", 5);
			// The current time is stored into StartScript.characterCreationTime.
			RuntimeServices.SetProperty(startScript, "characterCreationTime", Time.time);
		}
	}
}

/*
 * Hides a TextMesh's text at Start. Once end is set false, a coroutine types the text back one
 * character every letterPause seconds. After the last character, done is set and FixedUpdate fades
 * the renderer's material alpha.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class AutoType : MonoBehaviour
{
	public float letterPause = 0.2f;
	public bool done = false;
	public AudioClip sound;
	public bool end = true;
	public object word;
	public Transform mySelf;
	public virtual void Start_()
	{
		StartCoroutine(TypeText());
	}

	public virtual void Start()
	{
		word = mySelf.gameObject.GetComponent<TextMesh>().text;
		mySelf.gameObject.GetComponent<TextMesh>().text = String.Empty;
		end = true;
	}

	public virtual void FixedUpdate()
	{
		if (done)
		{
			Color color = renderer.material.color;
			// At 0.005 per physics step, an alpha of 1 reaches 0 after 200 steps.
			color.a -= 0.005f;
			renderer.material.color = color;
		}
		if (!(end))
		{
			// Resetting end first means one false value starts only one typing coroutine.
			end = true;
			Start_();
		}
	}

	public virtual IEnumerator TypeText()
	{
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(RuntimeServices.Invoke(word, "ToCharArray", new object[0]));
		while (enumerator.MoveNext())
		{
			object letter = enumerator.Current;
			TextMesh textMesh = mySelf.gameObject.GetComponent<TextMesh>();
			textMesh.text = textMesh.text + letter;
			yield return new WaitForSeconds(letterPause);
		}
		done = true;
		yield break;
	}
}

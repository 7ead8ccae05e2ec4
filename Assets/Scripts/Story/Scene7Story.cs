/*
 * Drives scene 7 from a coroutine: after one second it shows the current language's subtitle, or
 * in REC mode requests recording 7, then branches on play mode. In TOUCH mode it waits out the
 * narration, sets the static pause_scene7 flag to "PAUSE" and enables the finger object, whose
 * click (fingerClick7) sets the flag to "PLAY". Update pauses the subtitle audio while the flag is
 * PAUSE and resumes it once on PLAY. In AUTO mode it plays the mage animation itself and loads
 * scene_8 23 seconds later.
 */
using System;
using UnityEngine;
[Serializable]
public class Scene7Story : MonoBehaviour
{
	[NonSerialized]
	public static string pause_scene7;

	public GameObject fingerEvent;

	public Transform SubtitleEnglish;

	public Transform SubtitleJapanese;

	public Transform SubtitleKorean;

	public float aTimer;

	public int aStep = 0;

	public GameObject audioPlayScript;

	public bool oneShot;

	public virtual System.Collections.IEnumerator Start()
	{
		aStep = 0;
		StoryControl.sceneNum = 7;
		audioPlayScript = GameObject.Find("Main Camera222");
		// Reset here because the static flag keeps its value across scene loads.
		pause_scene7 = null;
		yield return new WaitForSeconds(1);
		if (StoryControl.languageMode == "KOR")
		{
			SubtitleKorean.gameObject.SetActive(true);
		}
		if (StoryControl.languageMode == "ENG")
		{
			SubtitleEnglish.gameObject.SetActive(true);
		}
		if (StoryControl.languageMode == "JAP")
		{
			SubtitleJapanese.gameObject.SetActive(true);
		}
		if (StoryControl.languageMode == "REC" && !oneShot)
		{
			audioPlayScript.SendMessage("Play", 7);
			oneShot = true;
		}
		// Per-language wait before pausing: 6 s for KOR, 4.2 s for JAP and 3.1 s for ENG; REC gets
		// no wait.
		if (StoryControl.playMode == "TOUCH")
		{
			if (StoryControl.languageMode == "KOR")
			{
				yield return new WaitForSeconds(6);
			}
			if (StoryControl.languageMode == "JAP")
			{
				yield return new WaitForSeconds(4.2f);
			}
			if (StoryControl.languageMode == "ENG")
			{
				yield return new WaitForSeconds(3.1f);
			}
			pause_scene7 = "PAUSE";
			fingerEvent.gameObject.SetActive(true);
			yield return new WaitForSeconds(15);
			GameObject.Find("arrowR").animation.Play("arrowR_ani");
		}
		if (StoryControl.playMode == "AUTO")
		{
			yield return new WaitForSeconds(5);
			GameObject.Find("mageBodyBig").animation.Play("mage7_1");
			yield return new WaitForSeconds(18);
			Application.LoadLevel("scene_8");
		}
	}

	public virtual void Update()
	{
		// All three sources are paused on every frame while the flag stays PAUSE.
		if (pause_scene7 == "PAUSE")
		{
			SubtitleKorean.audio.Pause();
			SubtitleJapanese.audio.Pause();
			SubtitleEnglish.audio.Pause();
		}
		else
		{
			if (!(pause_scene7 == "PLAY"))
			{
				return;
			}
			if (StoryControl.languageMode == "KOR")
			{
				SubtitleKorean.audio.Play();
			}
			if (StoryControl.languageMode == "JAP")
			{
				SubtitleJapanese.audio.Play();
			}
			if (StoryControl.languageMode == "ENG")
			{
				SubtitleEnglish.audio.Play();
			}
			// Clearing the flag lets the resume run on a single frame only.
			pause_scene7 = null;
		}
	}
}

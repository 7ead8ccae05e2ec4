/*
 * Frame-timer version of scene 7. Past 1 s it shows the current language's subtitle or, in REC
 * mode, requests recording 7 once. Past 18 s it loads scene_8 in AUTO mode or plays the arrow
 * animation once in TOUCH mode, with aStep 0→1→2 keeping each stage to a single run.
 */
using System;
using UnityEngine;
[Serializable]
public class story__7 : MonoBehaviour
{
	public Transform SubtitleEnglish;

	public Transform SubtitleJapanese;

	public Transform SubtitleKorean;

	public float aTimer;

	public int aStep = 0;

	public GameObject audioPlayScript;

	public bool oneShot;

	public virtual void Start()
	{
		aStep = 0;
		StoryControl.sceneNum = 7;
		audioPlayScript = GameObject.Find("Main Camera222");
	}

	public virtual void Update()
	{
		// Stops growing near 20; only the 1 s and 18 s thresholds read it.
		if (aTimer < 20)
		{
			aTimer += Time.deltaTime;
		}
		if (!(aTimer > 1))
		{
			return;
		}
		if (aStep == 0)
		{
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
			aStep = 1;
		}
		if (!(aTimer > 18))
		{
			return;
		}
		if (StoryControl.playMode == "AUTO")
		{
			Application.LoadLevel("scene_8");
		}
		if (StoryControl.playMode == "TOUCH")
		{
			if (aStep == 1)
			{
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 2;
			}
		}
	}
}

/*
 * Frame-timer version of scene 8. Past 1 s it shows the current language's subtitle or requests
 * recording 8 once. Past 13 s, AUTO mode shows the Free object and hides the say, language, text
 * and arrow UI objects, while TOUCH mode plays the arrow animation once, guarded by aStep 1→2.
 */
using System;
using UnityEngine;
[Serializable]
public class story__8 : MonoBehaviour
{
	public Transform SubtitleEnglish;

	public Transform SubtitleJapanese;

	public Transform SubtitleKorean;

	public GameObject sayButton;

	public GameObject Language_btn;

	public GameObject TEX;

	public GameObject arrowR;

	public GameObject arrowL;

	public float aTimer;

	public int aStep = 0;

	public GameObject audioPlayScript;

	public bool oneShot;

	public GameObject Free;

	public virtual void Start()
	{
		aStep = 0;
		StoryControl.sceneNum = 8;
		audioPlayScript = GameObject.Find("Main Camera222");
	}

	public virtual void Update()
	{
		// Stops growing near 15; the thresholds used are 1 s and 13 s.
		if (aTimer < 15)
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
				audioPlayScript.SendMessage("Play", 8);
				oneShot = true;
			}
			aStep = 1;
		}
		if (!(aTimer > 13))
		{
			return;
		}
		// No step guards this branch, so it repeats on every frame after 13 s.
		if (StoryControl.playMode == "AUTO")
		{
			Free.gameObject.SetActive(true);
			sayButton.active = false;
			Language_btn.active = false;
			TEX.active = false;
			arrowR.active = false;
			arrowL.active = false;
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

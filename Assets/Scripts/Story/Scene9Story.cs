/*
 * Runs scene 9 on a frame timer. Past 1 s it shows the language's subtitle or requests recording
 * 9. Past 6 s it swaps door1 for door2. Past 18 s it loads scene_10 in AUTO mode or plays the
 * arrow animation in TOUCH mode. aStep advances 0→1→2→3 so each stage fires once, and touch_door1
 * and touch_door2 call doorChange so the player can switch the doors.
 */
using System;
using UnityEngine;
[Serializable]
public class Scene9Story : MonoBehaviour
{
	public Transform SubtitleEnglish;

	public Transform SubtitleJapanese;

	public Transform SubtitleKorean;

	public float aTimer;

	public int aStep = 0;

	public GameObject audioPlayScript;

	public bool oneShot;

	public Transform door1;

	public Transform door2;

	public virtual void Start()
	{
		aStep = 0;
		StoryControl.sceneNum = 9;
		audioPlayScript = GameObject.Find("Main Camera222");
	}

	public virtual void Update()
	{
		// Stops growing near 19, just past the last threshold at 18.
		if (aTimer < 19)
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
				audioPlayScript.SendMessage("Play", 9);
				oneShot = true;
			}
			aStep = 1;
		}
		if (aTimer > 6 && aStep == 1)
		{
			doorChange(true);
			aStep = 2;
		}
		if (!(aTimer > 18))
		{
			return;
		}
		if (StoryControl.playMode == "AUTO")
		{
			Application.LoadLevel("scene_10");
		}
		if (StoryControl.playMode == "TOUCH")
		{
			if (aStep == 2)
			{
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 3;
			}
		}
	}

	/// <summary>
	/// object.Equals(change, true) holds only for a boxed bool true; false, null or any other value
	/// shows door1 and hides door2.
	/// </summary>
	public virtual void doorChange(object change)
	{
		if (object.Equals(change, true))
		{
			door1.gameObject.SetActive(false);
			door2.gameObject.SetActive(true);
		}
		else
		{
			door1.gameObject.SetActive(true);
			door2.gameObject.SetActive(false);
		}
	}
}

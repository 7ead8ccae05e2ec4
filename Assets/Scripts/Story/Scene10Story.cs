/*
 * Runs scene 10: one second after start it shows the subtitle object for the current language, or
 * in REC mode asks the "Main Camera222" object to play recording 10. A click on this object plays
 * the dog animations and a sound, but only while the shared touch10_mode flag is ON. The flag
 * starts OFF and is switched on from outside (sinAni sets it), and each accepted click turns it
 * off for one second.
 */
using System;
using UnityEngine;
[Serializable]
public class Scene10Story : MonoBehaviour
{
	[NonSerialized]
	public static string touch10_mode = "OFF";

	public AudioClip cSound;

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
		StoryControl.sceneNum = 10;
		audioPlayScript = GameObject.Find("Main Camera222");
	}

	/// <summary>
	/// Click cooldown: an ON flag becomes OFF for one second and then ON again, so clicks in that
	/// second are ignored; an OFF flag is left as it is.
	/// </summary>
	public virtual System.Collections.IEnumerator touchMode()
	{
		if (touch10_mode == "ON")
		{
			touch10_mode = "OFF";
			yield return new WaitForSeconds(1);
			touch10_mode = "ON";
		}
	}

	public virtual bool isFocused(Transform obj)
	{
		RaycastHit hit = default(RaycastHit);
		bool ok = false;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			ok = hit.transform == obj;
		}
		return ok;
	}

	public virtual void Update()
	{
		Transform cam = GameObject.Find("Main Camera222").transform;
		if (Input.GetMouseButtonDown(0) && touch10_mode == "ON" && isFocused(transform))
		{
			GameObject.Find("unitBody").animation.Play("dog10_1");
			GameObject.Find("unitBody2").animation.Play("dog10_1");
			AudioSource.PlayClipAtPoint(cSound, cam.position);
			StartCoroutine(touchMode());
		}
		// The timer stops growing once it reaches 3; only the 1-second threshold below reads it.
		if (aTimer < 3)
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
			// oneShot limits the recording request to one per component.
			if (StoryControl.languageMode == "REC" && !oneShot)
			{
				audioPlayScript.SendMessage("Play", 10);
				oneShot = true;
			}
			aStep = 1;
		}
	}
}

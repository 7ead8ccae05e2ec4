/*
 * Plays the prince animation and enables Scene10Story clicks after 5 s. In TOUCH mode it plays the
 * arrow animation 4 s later; otherwise it loads scene_11 3 s later.
 */
using System;
using UnityEngine;
[Serializable]
public class sinAni : MonoBehaviour
{
	public virtual System.Collections.IEnumerator aniPlay()
	{
		GameObject.Find("princeBody").animation.Play("prince10_1");
		yield return new WaitForSeconds(5);
		Scene10Story.touch10_mode = "ON";
		if (StoryControl.playMode == "TOUCH")
		{
			yield return new WaitForSeconds(4);
			GameObject.Find("arrowR").animation.Play("arrowR_ani");
		}
		else
		{
			yield return new WaitForSeconds(3);
			Application.LoadLevel("scene_11");
		}
	}
}

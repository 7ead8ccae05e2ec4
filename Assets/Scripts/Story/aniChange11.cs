/*
 * Plays the prince's rotating_3 animation, then waits 5 seconds and animates the right arrow in
 * TOUCH mode, or waits 7.5 seconds and loads scene_12 in AUTO mode.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class aniChange11 : MonoBehaviour {
	
	public IEnumerator princeChange() {
		GameObject.Find("prince").animation.Play("rotating_3");
		if (StoryControl.playMode == "TOUCH") {yield return new WaitForSeconds(5);
		    GameObject.Find("arrowR").animation.Play("arrowR_ani");}
		if (StoryControl.playMode == "AUTO") {yield return new WaitForSeconds(7.5f);
		    Application.LoadLevel("scene_12");} 
	}
}

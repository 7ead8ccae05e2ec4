/*
 * Sixteen seconds after start, loads scene_6 in AUTO mode, otherwise plays the arrowR animation.
 */
using UnityEngine;
using System.Collections;

public class mabuCube : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start()
	{
		yield return new WaitForSeconds(16);
		if(StoryControl.playMode =="AUTO")
		{
			Application.LoadLevel("scene_6");
		}else
		{
			GameObject.Find("arrowR").animation.Play("arrowR_ani"); //interaction 유도
		}
	}
}

using UnityEngine;
using System.Collections;

public class mageCube : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start ()
	{
		
		// Only touch mode gets the arrow hint, ten seconds after the scene starts.
		if(StoryControl.playMode=="TOUCH")
		{
			yield return new WaitForSeconds(10);
			GameObject.Find("arrowR").animation.Play("arrowR_ani"); //interaction 유도
		}
	}
	
}

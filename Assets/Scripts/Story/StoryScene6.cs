/*
 * Marks scene six as current in the shared StoryControl state.
 */
using UnityEngine;

[System.Serializable]
public class StoryScene6 : MonoBehaviour {
	void  Start (){
		StoryControl.sceneNum = 6;
	}
}

using UnityEngine;

public class story5 : MonoBehaviour {

	// Use this for initialization
	//5scenechange
	public void Start()
	{
		// This only sets the scene number and has no other behaviour.
		StoryControl.sceneNum = 5;
	}
}

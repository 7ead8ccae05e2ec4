/*
 * Sets up the horse scene once on start: the language pictures go onto their GUI textures,
 * dog_sin_mage moves right, StoryControl.sceneNum becomes 5, and touchHorse is activated.
 */
using UnityEngine;
using System.Collections;

public class HorseSceneSetup : MonoBehaviour {
	public GUITexture EnglishTexture;
	public GUITexture JapaneseTexture;
	public GUITexture KoreanTexture;
	
	public Texture2D EnglishPicture;
	public Texture2D JapanesePicture;
	public Texture2D KoreanPicture;
	
	public GameObject touchHorse;
	// Use this for initialization
	public IEnumerator Start () {
		EnglishTexture.guiTexture.texture = EnglishPicture;
		JapaneseTexture.guiTexture.texture = JapanesePicture;
		KoreanTexture.guiTexture.texture = KoreanPicture;
		
		
		float x_horse = GameObject.Find("dog_sin_mage").transform.position.x+2.2f;
		
		// Only x changes: an object at x 1.0 ends at x 3.2, and y and z are kept.
		Vector3 tempvec = GameObject.Find("dog_sin_mage").transform.position;
		tempvec.x = x_horse;
		GameObject.Find("dog_sin_mage").transform.position = tempvec;
		StoryControl.sceneNum =5;
		
		if(StoryControl.playMode == "TOUCH")
		{
			// In TOUCH mode activation waits 2.4 seconds; any other mode activates touchHorse at
			// once.
			yield return new WaitForSeconds(2.4f);
			touchHorse.SetActiveRecursively(true);
		}else
		{
			touchHorse.SetActiveRecursively(true);
		}
		
	}
	
}

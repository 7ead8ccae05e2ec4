/*
 * Timer-driven narration for scene 12: Start picks the narration length for the language, and
 * Update shows the caption (or in REC mode asks the Main Camera222 object for clip 12) after one
 * second, then past that length either loads scene_13 or plays the right-arrow hint.
 */
using UnityEngine;

[System.Serializable]
public class story_12 : MonoBehaviour {

	public Transform say_12_eng;
	public Transform say_12_jap;
	public Transform say_12_kor;

	public float aTimer;
	public float timeset;
	public int aStep;

	public GameObject audioPlayScript; // 플레이 오브젝트
	public bool oneShot;

	public void Start (){

		aStep = 0;
		StoryControl.sceneNum = 12;
		audioPlayScript = GameObject.Find ("Main Camera222");
		
		// Narration length in seconds per language; REC takes the Korean length.
		switch(StoryControl.languageMode){
		case "REC" :
		case "KOR" :
			timeset = 14;
			break;
			
		case "ENG" :
			timeset = 16;
			break;
			
		case "JAP" :
			timeset = 13.8f;
			break;
		}

	}

	public void Update (){

		// Counting stops just above timeset+1, so aTimer>timeset stays true; in AUTO mode
		// LoadLevel is then called every frame until the level changes.
		if(aTimer<timeset+1)
			aTimer+=Time.deltaTime;
		
		if(aTimer>1&&aStep==0){
			
			if(StoryControl.languageMode == "KOR")
				say_12_kor.gameObject.active = true;
			if(StoryControl.languageMode == "ENG")
				say_12_eng.gameObject.active = true;
			if(StoryControl.languageMode == "JAP")
				say_12_jap.gameObject.active = true;
			
			if(StoryControl.languageMode == "REC" && !oneShot){
				audioPlayScript.SendMessage("Play",12);
				oneShot = true;
			}
			aStep = 1;
		}
		
		if(aTimer>timeset){
			if(StoryControl.playMode == "AUTO")
				Application.LoadLevel("scene_13");
			// Moving aStep to 2 lets the arrow animation start only once.
			if(StoryControl.playMode == "TOUCH" && aStep == 1){
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 2;
			}
		}
	}
}

/*
 * Timer-driven narration for scene 13: Start sets the length, Update shows the language's caption
 * or in REC mode asks the player object for clip 13 after one second, and past the length AUTO
 * loads scene_14 while TOUCH plays the arrow once.
 */
using UnityEngine;

[System.Serializable]
public class story_13 : MonoBehaviour {

	public Transform say_13_eng;
	public Transform say_13_jap;
	public Transform say_13_kor;

	public float aTimer;
	public float timeset;
	public int aStep;

	public GameObject audioPlayScript; // 플레이 오브젝트
	public bool oneShot;

	public void Start (){

		aStep = 0;
		StoryControl.sceneNum = 13;
		audioPlayScript = GameObject.Find ("Main Camera222");

		// All three languages use 9 s; REC takes the Korean length.
		switch(StoryControl.languageMode){
		case "REC" :
		case "KOR" :
			timeset = 9;
			break;
		
		case "ENG" :
			timeset = 9;
			break;
		
		case "JAP" :
			timeset = 9;
			break;
		}
	}

	public void Update (){

		// With timeset 9, the caption shows after 1 s, the end branch runs from 9 s, and aTimer
		// stops growing just past 10 s, keeping that branch live.
		if(aTimer<timeset+1)
			aTimer+=Time.deltaTime;
		
		if(aTimer>1&&aStep==0){
			
			if(StoryControl.languageMode == "KOR")
				say_13_kor.gameObject.active = true;
			if(StoryControl.languageMode == "ENG")
				say_13_eng.gameObject.active = true;
			if(StoryControl.languageMode == "JAP")
				say_13_jap.gameObject.active = true;
			
			if(StoryControl.languageMode == "REC" && !oneShot){
				audioPlayScript.SendMessage("Play",13);
				oneShot = true;
			}
			
			aStep = 1;
		}
		
		if(aTimer>timeset){
			if(StoryControl.playMode == "AUTO")
				Application.LoadLevel("scene_14");
			if(StoryControl.playMode == "TOUCH" && aStep == 1){
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 2;
			}
		}
	}

}

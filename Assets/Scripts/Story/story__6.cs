/*
 * Drives scene six's timed narration. A timer kept in Update shows the subtitle for the chosen
 * language, or sends a one-time playback request, after one second. After fifteen seconds it
 * either loads the next scene or, in touch mode, cues the arrow animation.
 */
using UnityEngine;

[System.Serializable]
public class story__6 : MonoBehaviour {
	public Transform SayEnglish;
	public Transform SayJapanese;
	public Transform SayKorean;
	public float aTimer;
	public int aStep;
	public GameObject audioPlayScript;
	public bool oneShot;
	
	void  Start (){
		aStep = 0;
		StoryControl.sceneNum = 6;
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	
	void  Update (){
		// The timer stops growing once it reaches 17, which is past both thresholds.
		if(!(aTimer >=17))aTimer += Time.deltaTime;
		if(!( aTimer <=1)){
			if(aStep == 0){
				if(StoryControl.languageMode == "KOR")SayKorean.gameObject.active = true;
				if(StoryControl.languageMode == "ENG")SayEnglish.gameObject.active = true;
				if(StoryControl.languageMode == "JAP")SayJapanese.gameObject.active = true;
				if(StoryControl.languageMode == "REC" && !oneShot) {
					audioPlayScript.SendMessage("Play",6);
					oneShot = true;
				}
				aStep =1;
			}
		}
		if(!(aTimer <=15)){
			if(StoryControl.playMode == "AUTO")Application.LoadLevel ("scene_7");
			// Moving aStep from 1 to 2 makes the arrow animation start only once.
			if(StoryControl.playMode == "TOUCH" && aStep ==1){
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 2;
			}	
		}
	}
}

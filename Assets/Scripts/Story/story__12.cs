/*
 * Scene 12 on fixed times: one second in, the language caption appears or REC mode asks the player
 * object for clip 12; past 22 s AUTO loads scene_13 and TOUCH plays the arrow once.
 */
using UnityEngine;

[System.Serializable]
public class story__12 : MonoBehaviour {

	public Transform say_12_eng;
	public Transform say_12_jap;
	public Transform say_12_kor;

	public float aTimer;
	public int aStep;

	public GameObject audioPlayScript; // 플레이 오브젝트
	public bool oneShot;

	public void Start (){

		aStep = 0;
		StoryControl.sceneNum = 12;
		audioPlayScript = GameObject.Find ("Main Camera222");
	}

	public void Update (){

		// Counting stops near 25 s, still above 22, so the end branch is reached on every later
		// frame.
		if(aTimer<25)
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
		
		if(aTimer>22){
			if(StoryControl.playMode == "AUTO")
				Application.LoadLevel("scene_13");
			if(StoryControl.playMode == "TOUCH" && aStep == 1){
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 2;
			}
		}
	}

}

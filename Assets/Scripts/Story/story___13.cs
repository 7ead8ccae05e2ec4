/*
 * Scene 13 on fixed times: one second in, the language caption appears or REC mode asks the player
 * object for clip 13; past 20 s AUTO loads scene_14 and TOUCH plays the arrow once.
 */
using UnityEngine;

[System.Serializable]
public class story___13 : MonoBehaviour {

	public Transform say_13_eng;
	public Transform say_13_jap;
	public Transform say_13_kor;

	public float aTimer;
	public int aStep;

	public GameObject audioPlayScript; // 플레이 오브젝트
	public bool oneShot;

	public void Start (){

		aStep = 0;
		StoryControl.sceneNum = 13;
		audioPlayScript = GameObject.Find ("Main Camera222");
	}

	public void Update (){

		// aTimer stops near 25, which keeps it above the 20 s threshold.
		if(aTimer<25)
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
		
		if(aTimer>20){
			if(StoryControl.playMode == "AUTO")
				Application.LoadLevel("scene_14");
			if(StoryControl.playMode == "TOUCH" && aStep == 1){
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 2;
			}
		}
	}

}

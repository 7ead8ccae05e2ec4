/*
 * Scene 11 with a door swap: one second in, Update shows the caption or in REC mode requests clip
 * 11, opens the door through doorChange(true) and plays the click at target. After 7 s it loads
 * scene_12 or plays the arrow once.
 */
using UnityEngine;

[System.Serializable]
public class story__11 : MonoBehaviour {

	public Transform say_11_eng;
	public Transform say_11_jap;
	public Transform say_11_kor;

	public Transform door1;
	public Transform door2;

	public float aTimer;
	public int aStep;

	public GameObject audioPlayScript; // 플레이 오브젝트
	public bool oneShot;

	public Transform target; // 클릭사운드 재생 위치
	public AudioClip clickSound; // 클릭사운드
	
	public void Start (){

		aStep = 0;
		
		StoryControl.sceneNum = 11;
		
		audioPlayScript = GameObject.Find ("Main Camera222");
	}

	public void Update (){
		
		// aTimer stops near 10, above the 7 s threshold, so in AUTO mode the load call repeats
		// every frame until the level changes.
		if(aTimer<10)
			aTimer+=Time.deltaTime;
		
		if(aTimer>1&&aStep==0){
			
			if(StoryControl.languageMode == "KOR")
				say_11_kor.gameObject.active = true;
			if(StoryControl.languageMode == "ENG")
				say_11_eng.gameObject.active = true;
			if(StoryControl.languageMode == "JAP")
				say_11_jap.gameObject.active = true;
			
			if(StoryControl.languageMode == "REC" && !oneShot){
				audioPlayScript.SendMessage("Play",11);
				oneShot = true;
			}
			
			doorChange(true);
			AudioSource.PlayClipAtPoint(clickSound,target.position);
			aStep = 1;
		}
		
		if(aTimer>7){
			if(StoryControl.playMode == "AUTO")
				Application.LoadLevel("scene_12");
			
			if(StoryControl.playMode == "TOUCH" && aStep == 1){
				GameObject.Find("arrowR").animation.Play("arrowR_ani");
				aStep = 2;
			}
		}
	}
	
	public void doorChange(object change){
		
		// object.Equals matches only a boxed true; false, null or any other value shows door1 and
		// hides door2.
		if(object.Equals(change, true)){
			door1.active = false;
			door2.active = true;
		}else{
			door1.active = true;
			door2.active = false;
		}
		
	}
	
}

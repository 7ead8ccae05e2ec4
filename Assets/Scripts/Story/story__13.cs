/*
 * Scene 13 as a coroutine timeline: after one second Start shows the caption or in REC mode
 * requests clip 13. In TOUCH mode it waits for the narration break, sets pause_scene13 to PAUSE,
 * reveals fingerEvent and plays the arrow 15 s later; in AUTO mode it starts three animations
 * after 5 s and loads scene_14 18 s after that. Update turns the flag into audio calls.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class story__13 : MonoBehaviour {

	public static string pause_scene13; // 영상일시정지변수

	public Transform say_13_eng;
	public Transform say_13_jap;
	public Transform say_13_kor;

	public GameObject fingerEvent;

	public float aTimer;
	public int aStep;

	public GameObject audioPlayScript; // 플레이 오브젝트
	public bool oneShot;

	public IEnumerator Start(){

		aStep = 0;
		StoryControl.sceneNum = 13;
		audioPlayScript = GameObject.Find ("Main Camera222");

		// A static field survives scene loads, so it is cleared before any wait.
		pause_scene13 = null;

		yield return new WaitForSeconds(1);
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

		if(StoryControl.playMode == "TOUCH"){

			if(StoryControl.languageMode == "KOR")
				yield return new WaitForSeconds(10);
			if(StoryControl.languageMode == "JAP")
				yield return new WaitForSeconds(7.5f);
			if(StoryControl.languageMode == "ENG")
				yield return new WaitForSeconds(7);

			pause_scene13 = "PAUSE";
			fingerEvent.gameObject.active = true;

			yield return new WaitForSeconds(15);
			GameObject.Find("arrowR").animation.Play("arrowR_ani");
		}

		if(StoryControl.playMode == "AUTO"){

			yield return new WaitForSeconds(5);
			GameObject.Find("GameObject1").animation.Play("TwoNest_1");
			GameObject.Find("bg2_paticle").animation.Play("white4_1");
			GameObject.Find("hero").animation.Play("hero2_1");

			yield return new WaitForSeconds(18);
			Application.LoadLevel("scene_14");
		}
		
	}

	public void Update (){

		if(pause_scene13 == "PAUSE"){
			say_13_kor.audio.Pause();
			say_13_jap.audio.Pause();
			say_13_eng.audio.Pause();
		}else if(pause_scene13 == "PLAY"){
			if(StoryControl.languageMode == "KOR")
				say_13_kor.audio.Play();
			if(StoryControl.languageMode == "JAP")
				say_13_jap.audio.Play();
			if(StoryControl.languageMode == "ENG")
				say_13_eng.audio.Play();

			pause_scene13 = null;
		}
	}

}

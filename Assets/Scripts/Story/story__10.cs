/*
 * Times scene 10 from Update by advancing aTimer: after one second it shows the subtitle for the
 * language mode or sends Play with 10 to the audio object, and after 22 seconds it loads scene_11
 * or shows the arrow.
 */
using UnityEngine;

[System.Serializable]
public class story__10 : MonoBehaviour {
	public Transform EnglishSubtitle;
	public Transform JapaneseSubtitle;
	public Transform KoreanSubtitle;
	public float aTimer;
	public int aStep;
	public GameObject audioPlayScript;
	public bool oneShot;
	
	public void Start() {
		aStep = 0;
		StoryControl.sceneNum = 10;
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	
	public void Update() {
		// The timer stops at 25, which is still above 22, so the ending check stays true on every
		// later frame.
		if (aTimer < 25) {aTimer += Time.deltaTime;}
						
		
		
		if (aTimer > 1 && aStep == 0 ) {
			if (StoryControl.languageMode == "KOR") {KoreanSubtitle.gameObject.active = true;}
			if (StoryControl.languageMode == "ENG") {EnglishSubtitle.gameObject.active = true;}
			if (StoryControl.languageMode == "JAP") {JapaneseSubtitle.gameObject.active = true;}
			if (StoryControl.languageMode == "REC" && !oneShot) {audioPlayScript.SendMessage("Play",10); oneShot = true;}
			aStep = 1;		
		}
				

		
		if (aTimer > 22) {
				if (StoryControl.playMode == "AUTO") {Application.LoadLevel("scene_11");}
				// Moving aStep to 2 makes the arrow animation start only once.
				if (StoryControl.playMode == "TOUCH" && aStep == 1) {GameObject.Find("arrowR").animation.Play("arrowR_ani"); aStep = 2;}
			}

						
		
	}
}

/*
 * Drives scene 5 from aTimer. One second in, it shows the current language's speech, or in REC
 * mode asks Main Camera222 once to play clip 5. Past 30 seconds it loads scene_6 in AUTO mode or
 * plays the arrowR animation in TOUCH mode.
 */
using UnityEngine;

public class IntroScene5 : MonoBehaviour {
	//story5 엔딩씬
	
	public Transform say_5_eng;
	public Transform say_5_jap;
	public Transform say_5_kor;
	
	public float aTimer;
	public int aStep;
	
	public GameObject audioPlayScript;
	
	public bool oneShot;
	
	public void Start()
	{
		aStep = 0;
		StoryControl.sceneNum =5;
		audioPlayScript = GameObject.Find("Main Camera222");
		
	}
	public void Update()
	{
		// aTimer stops near 32, so the 30 second check below stays true on every later frame;
		// aStep 2 keeps the arrow from restarting.
		if(aTimer <32)
		{
			aTimer += Time.deltaTime;
		}
		if(aTimer > 1 && aStep == 0)
		{
			if(StoryControl.languageMode =="KOR")
			{
				say_5_kor.gameObject.active = true;
			}
			if(StoryControl.languageMode =="ENG")
			{
				say_5_eng.gameObject.active = true;
			}
			if(StoryControl.languageMode =="JAP")
			{
				say_5_jap.gameObject.active = true;
			}
			
			if(StoryControl.languageMode =="REC" && !oneShot)
			{
				audioPlayScript.SendMessage("Play",5);
				oneShot = true;
			}
			
			aStep = 1;
		}
		if(aTimer > 30)
		{
			if(StoryControl.playMode =="AUTO")
			{
				Application.LoadLevel("scene_6");
			}
			if(StoryControl.playMode =="TOUCH")
			{
				if(aStep == 1)
				{
					GameObject.Find("arrowR").animation.Play("arrowR_ani"); //touch모드일때 유도
					aStep = 2;
				}
			}
		}
	}
}

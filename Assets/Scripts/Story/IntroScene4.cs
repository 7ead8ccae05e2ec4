/*
 * Plays scene 4 from a frame timer. One second in, it shows the speech for the current language,
 * or in REC mode asks Main Camera222 to play clip 4 once. After 25 seconds it loads scene_5 in
 * AUTO mode or starts the arrowR animation in TOUCH mode.
 */
using UnityEngine;

public class IntroScene4 : MonoBehaviour {
	public Transform say_4_eng;
	public Transform say_4_jap;
	public Transform say_4_kor;
	
	public float aTimer;
	public int aStep;
	
	public GameObject audioPlayScript;
	
	public bool oneShot;
	
	public void Start()
	{
		aStep = 0;
		StoryControl.sceneNum = 4;
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	public void Update()
	{
		if(aTimer <30)
		{
			aTimer += Time.deltaTime;
		}
		if(aTimer > 1 && aStep == 0)
		{
			if(StoryControl.languageMode =="KOR")
			{
				say_4_kor.gameObject.active = true;
			}
			if(StoryControl.languageMode =="ENG")
			{
				say_4_eng.gameObject.active = true;
			}
			if(StoryControl.languageMode =="JAP")
			{
				say_4_jap.gameObject.active = true;
			}
			
			if(StoryControl.languageMode =="REC" && !oneShot)
			{
				audioPlayScript.SendMessage("Play",4);
				oneShot = true;
			}
			aStep = 1;
		}
		if(aTimer > 25)
		{
			if(StoryControl.playMode =="AUTO")
			{
				Application.LoadLevel("scene_5");
			}
			if(StoryControl.playMode =="TOUCH")
			{
				// aStep moves to 2 so the arrow animation starts only once, though the 25 second
				// check stays true every frame.
				if(aStep == 1)
				{
					GameObject.Find("arrowR").animation.Play("arrowR_ani"); //interaction 유도
					aStep = 2;
				}
			}
		}
	}
}

/*
 * Drives scene 3 from aTimer. One second in, it shows the current language's speech, or in REC
 * mode asks Main Camera222 once to play clip 3. Past 17 seconds it loads scene_4 in AUTO mode or
 * plays the arrowR animation once in TOUCH mode.
 */
using UnityEngine;

public class story__3 : MonoBehaviour {
	public Transform say_3_eng;
	public Transform say_3_jap;
	public Transform say_3_kor;
	public float aTimer;
	public int aStep;

	public GameObject audioPlayScript;
	
	public bool oneShot;

	public void Start()
	{
		aStep = 0;
		StoryControl.sceneNum = 3;
		audioPlayScript = GameObject.Find("Main Camera222");
	}
	public void Update()
	{
		// The clock stops near 19, past the 17 second check below.
		if(aTimer <19)
		{
			aTimer += Time.deltaTime;
		}
		if(aTimer > 1 && aStep == 0)
		{
			if(StoryControl.languageMode =="KOR")
			{
				say_3_kor.gameObject.active = true;
			}
			if(StoryControl.languageMode =="ENG")
			{
				say_3_eng.gameObject.active = true;
			}
			if(StoryControl.languageMode =="JAP")
			{
				say_3_jap.gameObject.active = true;
			}
			
			if(StoryControl.languageMode =="REC" && !oneShot)
			{
				audioPlayScript.SendMessage("Play",3);
				oneShot = true;
			}
			aStep = 1;
		}
		if(aTimer > 17)
		{
			if(StoryControl.playMode =="AUTO")
			{
				Application.LoadLevel("scene_4");
			}
			if(StoryControl.playMode =="TOUCH")
			{
				if(aStep == 1)
				{
					GameObject.Find("arrowR").animation.Play("arrowR_ani"); //interaction 유도
					aStep = 2;
				}
			}
		}
	}
	
}

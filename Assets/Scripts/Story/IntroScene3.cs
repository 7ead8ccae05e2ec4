/*
 * Plays scene 3 on two clocks. Update counts aTimer to show the speech for the current language
 * after one second, and in AUTO mode loads scene_4 past 23.5 seconds. Meanwhile the @event
 * coroutine, started from Start, brings in the mage smoke after a delay set by mode and language.
 */
using UnityEngine;
using System.Collections;

public class IntroScene3 : MonoBehaviour {
	public Transform say_3_kor;
	public Transform say_3_eng;
	public Transform say_3_jap;
	public GameObject mageSmoke;
	
	public float aTimer;
	public int aStep;
	
	public GameObject audioPlayScript;
	
	public bool oneShot;
	
	public GameObject autoMage;
	
	public IEnumerator @event()
	{
		
		// In TOUCH mode each language waits its own time (10, 9.4 or 11.3 seconds). It then pauses
		// that speech audio, shows the smoke and destroys eyeCube.
		if(StoryControl.playMode == "TOUCH")
		{
			if(StoryControl.languageMode =="KOR")
			{
				yield return new WaitForSeconds(10);
				say_3_kor.audio.Pause();
				
				mageSmoke.gameObject.SetActiveRecursively(true);
				Destroy(GameObject.Find("eyeCube"));
			}
			if(StoryControl.languageMode =="ENG")
			{
				yield return new WaitForSeconds(9.4f);
				say_3_eng.audio.Pause();
				
				mageSmoke.gameObject.SetActiveRecursively(true);
				Destroy(GameObject.Find("eyeCube"));
			}
			if(StoryControl.languageMode =="JAP")
			{
				yield return new WaitForSeconds(11.3f);
				say_3_jap.audio.Pause();
				
				mageSmoke.gameObject.SetActiveRecursively(true);
				Destroy(GameObject.Find("eyeCube"));
			}
		}
		// This tests languageMode REC, not playMode, so REC takes this path in either play mode.
		// The smoke shows at 5 seconds and is replaced by autoMage at 10.
		if(StoryControl.playMode == "AUTO" || StoryControl.languageMode == "REC")
		{
			yield return new WaitForSeconds(5);
			mageSmoke.gameObject.SetActiveRecursively(true);
			
			yield return new WaitForSeconds(5);
			autoMage.gameObject.SetActiveRecursively(true);
			Destroy(mageSmoke);
		}
		
	}
	
	public void Start()
	{
		aStep = 0;
		StoryControl.sceneNum = 3;
		audioPlayScript = GameObject.Find("Main Camera222");
		
		StartCoroutine(@event());
	}
	public void Update()
	{
		// The clock stops adding once it reaches 24, which is above the 23.5 threshold below.
		if(aTimer <24)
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
		if(aTimer > 23.5f && StoryControl.playMode =="AUTO")
		{
			Application.LoadLevel("scene_4");
		}
	}
}

/*
 * Starts the magic either on a click or automatically. In TOUCH mode, Start shows the finger hint
 * after one second and sets touchStart to ON so Update waits for a click on this object; in other
 * modes magic runs after 1.5 seconds. magic shows the current language's speech and sets
 * mage4.magicMode to ON to trigger the mage's flicker. It then plays the transformation animations
 * and swaps this object for horseCar.
 */
using UnityEngine;
using System.Collections;

public class pumpkin4 : MonoBehaviour {
public Transform say_45_eng;
	public Transform say_45_jap;
	public Transform say_45_kor;
	
	public bool oneShot;
	public GameObject audioPlayScript;
	
	public AudioClip cSound;
	
	public GameObject fingerTextuer;
	/// <summary>
	/// Null until Start sets it, so no click is accepted before the hint appears.
	/// </summary>
	private string touchStart;
	
	public GameObject aniTarget;
	public GameObject aniTargetMage;
	public string aniName;
	public string aniNameMage;
	
	public GameObject mouseParticle;
	
	public GameObject horseCar;
	public GameObject myObj;
	
	public IEnumerator Start()
	{
		audioPlayScript = GameObject.Find("Main Camera222");
		
		if(StoryControl.playMode == "TOUCH")
		{
			yield return new WaitForSeconds(1);
			fingerTextuer.gameObject.SetActiveRecursively(true);
			touchStart = "ON";
		}else
		{
			yield return new WaitForSeconds(1.5f);
			StartCoroutine(magic());
		}
		
		
		
	}
	public void Update()
	{
		Transform cameraP = GameObject.Find("Main Camera222").transform;
		
		if(touchStart == "ON")
		{
			if(Input.GetMouseButtonDown(0) && isFocused (transform))
			{
				AudioSource.PlayClipAtPoint(cSound,cameraP.position);
				StartCoroutine(magic());
			}
		}
	}

	public bool isFocused ( Transform obj)
	{
		bool	tResult	=	false;
		RaycastHit	tHit;
		Ray tRay	=	Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(tRay,out tHit,Mathf.Infinity))
		{
			tResult	=	tHit.transform==obj;
		}
		return	tResult;
	}
	
	public IEnumerator magic()
	{
		if(StoryControl.languageMode =="KOR")
		{
			say_45_kor.gameObject.active = true;
		}
		if(StoryControl.languageMode =="ENG")
		{
			say_45_eng.gameObject.active = true;
		}
		if(StoryControl.languageMode =="JAP")
		{
			say_45_jap.gameObject.active = true;
		}
		
		if(StoryControl.languageMode =="REC" && !oneShot)
		{
			// Clip 4 is requested here, once per instance.
			audioPlayScript.SendMessage("Play",4);
			oneShot = true;
		}
		// Turning touchStart OFF here keeps a second click from starting another run.
		touchStart = "OFF";
		
		mage4.magicMode = "ON";
		
		aniTargetMage.animation.Play(aniNameMage);
		
		yield return new WaitForSeconds(1);
		Destroy(fingerTextuer.gameObject);
		
		aniTarget.animation.Play(aniName);
		
		mouseParticle.SetActiveRecursively(true);
		
		
		
		GameObject.Find("mouseBody").animation.Play("mouse5_change2");
		GameObject.Find("mBody").animation.Play("mouse5_change");
		
		// horseCar is activated 5 seconds after the animations, and this object is deactivated 0.1
		// seconds after that.
		yield return new WaitForSeconds(5);
		horseCar.SetActiveRecursively(true);
		yield return new WaitForSeconds(0.1f);
		myObj.SetActiveRecursively(false);
		
		yield return new WaitForSeconds(2);
	}
}

/*
 * Drives a unit's texture two ways: an idle loop flickering between unit1 and unit2 that restarts
 * itself, and, in "TOUCH" play mode, a click on the unit that plays cSound, a quick flicker and an
 * optional animation. aStep keeps one idle loop running; bStep blocks new clicks until the click
 * response clears it. Both coroutines write the same material, so when they overlap the last write
 * decides what is shown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class unitCh2_1_click : MonoBehaviour
{
			private	int 	aStep;
			private	int 	bStep;
	
	public 	AudioClip 		cSound;

	public	Texture2D		unit1;
	public	Texture2D		unit2;
	public 	float			Delay1 = 0.9f;
	public 	float			Delay2 = 0.9f;
	public 	float			Delay3 = 0.4f;
	public 	float			Delay4 = 0.5f;
	public 	float			Delay5 = 0.8f;
	public 	float			Delay6 = 2.5f;

	public	string			textureChange;
	public	string			playAni;
	public	string			aniName;
	public	GameObject		aniTarget;








	public virtual void Start ()    
	{
		aStep = 0;
		bStep = 0;
	}





	public virtual void Update ()    
	{
	Transform 		cam;
   		// Looked up by name every frame; only used as the point where cSound plays.
   		cam = GameObject.Find("Main Camera222").transform;


		if(StoryControl.playMode=="TOUCH")
		{
			if(bStep==0)
			{
				if(Input.GetMouseButtonDown(0))
				{
				// A click counts only when the mouse ray's first hit is this object.
				if(isFocused(transform))
				{
		  			AudioSource.PlayClipAtPoint(cSound,cam.position);
					bStep = 1;
					StartCoroutine(secondChange(textureChange));
					aniPlay(playAni);
				}
			}

			}

		}

		// firstChange sets aStep back to 0 at its end, so this restarts the loop; with the default
		// delays a pass lasts 0.9+0.9+0.4+0.5+0.8+2.5+2.5 = 8.5 seconds, wait6 being used twice.
		if(aStep == 0)
		{
			aStep = 1;
StartCoroutine(firstChange(Delay1,Delay2,Delay3,Delay4,Delay5,Delay6));
		}


	}








	public	virtual IEnumerator  firstChange (float wait1, float wait2, float wait3, float wait4, float wait5, float wait6)    
	{   
	
		yield return new WaitForSeconds(wait1);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds(wait2);
		renderer.material.mainTexture = unit1;
		yield return new WaitForSeconds(wait3);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds(wait4);
		renderer.material.mainTexture = unit1;
		yield return new WaitForSeconds(wait5);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds(wait6);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(wait6);
		
aStep = 0;
	}








	public	virtual bool  isFocused (Transform obj)    
	{    
		RaycastHit hit = new RaycastHit();
		bool focused = false;
		Ray ray;
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// No hit, or a hit on another object, leaves focused false.
		if (Physics.Raycast(ray, out hit, Mathf. Infinity))
			focused = hit.transform==obj;
		return focused;
	}


	public	virtual IEnumerator  secondChange (string play)    
	{   
		// Only "on" flickers, for about 0.27 seconds in all; any other value clears bStep at once.
		if(play =="on")
		{

		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = unit2;
		
		yield return new WaitForSeconds(0.02f);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(0.02f);
		
		bStep = 0;
	

		}	
		else
		{
		bStep = 0;
		}

	}





	public	virtual void  aniPlay (string play)    
	{        
			// When play is "on" this clears bStep right away, so a new click is accepted before
			// secondChange ends.
			if(play =="on")
			{
			aniTarget.animation.Play(aniName);
			bStep = 0;
		}
	}
}

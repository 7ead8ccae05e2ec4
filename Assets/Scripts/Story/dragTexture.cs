/*
 * Lets the player drag a GUITexture card and drop it on one of two screen zones, stepping through
 * six card faces. Update starts a drag when the button is pressed over the card, and on release
 * moves this object's transform to the cursor's viewport position, which the zone checks then
 * read. OnGUI draws the current face under the cursor while gogo is "AA". A drop in either zone
 * advances step by one; the zone only decides whether success or failure feedback plays.
 */
using UnityEngine;

[System.Serializable]
public class dragTexture : MonoBehaviour
{

		public Texture2D Step1Texture;	
		public Texture2D Step2Texture;	
		public Texture2D Step3Texture;	
		public Texture2D Step4Texture;	

		public Texture2D Step6Texture;	
		public Texture2D Step3AltTexture;	

		public Texture2D HighlightTexture;

		public GUITexture guitexture;

		/// <summary>
		/// gogo is "AA" while a drag is in progress and "BB" otherwise; the zone checks require
		/// "BB", so nothing is judged mid-drag.
		/// </summary>
		public string gogo = "BB";

		/// <summary>
		/// step runs 1 to 6 and wraps to 1, with one face each: 1 Step1Texture, 2 Step2Texture, 3
		/// Step3AltTexture, 4 Step3Texture, 5 Step4Texture, 6 Step6Texture.
		/// </summary>
		public int	step = 1;
		public int 	aStep = 1;

		public AudioClip okSound;
		public AudioClip noSound;

		public Camera myCam;	

		/// <summary>
		/// Size in pixels of the face drawn under the cursor in OnGUI.
		/// </summary>
		int 		cWidth = 220;
		int 		cHeight = 210;

















//  마우스 드래그에 따른 목소리 소스를 출력 한다.
	public virtual void Update ()    
	{

//  아스키코드 [esc]키로 포기.		
		if(Input.GetKeyDown(KeyCode.Escape))  
		{
			Application.Quit();
		}	



		// A drag starts only when the press lands on the card, which shows HighlightTexture until
		// release.
		if(guitexture.HitTest(Input.mousePosition))
		{
			if(Input.GetMouseButtonDown(0))
			{
				guitexture.texture = HighlightTexture;
				gogo ="AA";
			}
		}


		// Release is seen wherever the cursor is, but only ends a drag that began on the card.
		// With a full-screen camera, a drop at pixel (900, 100) on a 1000 by 600 screen gives
		// viewport x 0.9 and y about 0.17, the lower zone.
		if(Input.GetMouseButtonUp(0))
		{
			if(gogo =="AA")
			{
				gogo ="BB";
				transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);

				// Replaces the highlight with the face for the current step.
				if(step == 1)		guitexture.texture = Step1Texture;
				if(step == 2)		guitexture.texture = Step2Texture;
				if(step == 3)		guitexture.texture = Step3AltTexture;
				if(step == 4)		guitexture.texture = Step3Texture;
				if(step == 5)		guitexture.texture = Step4Texture;
				if(step == 6)		guitexture.texture = Step6Texture;
			}
		}

	

	
// Drop zones in viewport units are right of 0.8 and either above 0.7 or below 0.4; a drop anywhere
// else leaves step unchanged and the object where it was dropped.
if(transform.position.x>0.8f)
{		
	// Upper zone: success at steps 3 and 6, failure at 1, 2, 4 and 5.
	if(transform.position.y>0.7f && gogo =="BB")
		{
			if(step == 1)		
			{
				step=2;
				guitexture.texture = Step2Texture;
PlayFailureFeedback();
			}	
			else if(step == 2)
			{
				step=3;	
				guitexture.texture = Step3AltTexture;
		
															PlayFailureFeedback();
			}	
			else if(step == 3)		
			{
		PlaySuccessFeedback();
				step=4; 	
				guitexture.texture = Step3Texture;
		
			}
			else if(step == 4)		
			{
				step=5;	
				guitexture.texture = Step4Texture;
		
															PlayFailureFeedback();
			}			
			else if(step == 5)		
			{
				step=6; 	
				guitexture.texture = Step6Texture;
		
															PlayFailureFeedback();
			}			
			else if(step == 6)		
			{
				step=1;	
				guitexture.texture = Step1Texture;
			PlaySuccessFeedback();
		
			}					
		}
	// Lower zone gives the opposite result: success at 1, 2, 4 and 5, failure at 3 and 6.
	if(transform.position.y<0.4f  && gogo =="BB")
		{
			if(step == 1)		
			{
				step=2;
				guitexture.texture = Step2Texture; 
		PlaySuccessFeedback();
			}	
			else if(step == 2)
			{
				step=3;	
				guitexture.texture = Step3AltTexture;
		PlaySuccessFeedback();
			}	
			else if(step == 3)		
			{
				PlayFailureFeedback();	
				step=4; 	
				guitexture.texture = Step3Texture;
		
			}			
			else if(step == 4)		
			{
				step=5;	
				guitexture.texture = Step4Texture;
		PlaySuccessFeedback();
			}			
			else if(step == 5)		
			{
				step=6; 	
				guitexture.texture = Step6Texture;
		PlaySuccessFeedback();
			}			
			else if(step == 6)		
			{
				step=1;	
				guitexture.texture = Step1Texture;
				PlayFailureFeedback();
			}					
		}
	}
	}
	
		//  아주 좋아요 버튼을 출력하는 스크립트
	public virtual void PlaySuccessFeedback()    
	{    
		// GameObject.Find returns null when no object has this name, so the scene needs it, with
		// an Animation component.
		GameObject.Find("ooooo").animation.Play("xxxx");
		// Moving back to x 0.19 takes the object out of both zones, so one drop scores only once;
		// the failure feedback does the same.
		transform.position = new Vector3 (0.19f,0.5f,1f);
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0,1,-10));
	}	




	
	//  ohh 버튼을 출력하는 스크립트
	public virtual void PlayFailureFeedback()    
	{    
		GameObject.Find("xxxxx").animation.Play("xxxx");
		transform.position = new Vector3 (0.19f,0.5f,1f);
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0,1,-10));
	}	

	public virtual void OnGUI ()    
	{

// GUI space counts y from the top: on a 600 pixel screen with the cursor at y 100, the face's top
// edge is 600 - 100 - 80 = 420, and its left edge sits 50 pixels left of the cursor.
if(gogo =="AA")
{

if(step== 1 )	GUI.Label(new Rect (Input.mousePosition.x-50,Screen.height-Input.mousePosition.y-80,cWidth,cHeight ),Step1Texture);
if(step== 2 )	GUI.Label(new Rect (Input.mousePosition.x-50,Screen.height-Input.mousePosition.y-80,cWidth,cHeight ),Step2Texture);
if(step== 3 )	GUI.Label(new Rect (Input.mousePosition.x-50,Screen.height-Input.mousePosition.y-80,cWidth,cHeight ),Step3AltTexture);
if(step== 4 )	GUI.Label(new Rect (Input.mousePosition.x-50,Screen.height-Input.mousePosition.y-80,cWidth,cHeight ),Step3Texture);
if(step== 5 )	GUI.Label(new Rect (Input.mousePosition.x-50,Screen.height-Input.mousePosition.y-80,cWidth,cHeight ),Step4Texture);
if(step== 6 )	GUI.Label(new Rect (Input.mousePosition.x-50,Screen.height-Input.mousePosition.y-80,cWidth,cHeight ),Step6Texture);
}
		
  	}
		
}

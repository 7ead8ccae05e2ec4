/*
 * Animates a second story character that reacts to touch_mage6. While sin6Move is "NORMAL", a
 * click on it in TOUCH mode plays "sin6_2" on the object named "sinBody". Once changeStart is
 * raised, it activates a particle object and plays "sin6_1". The firstChange coroutine runs a long
 * texture sequence and then sets aStep to 2, which lets clicks in the "SUPER" state play a short
 * flicker and a jump; it ends by showing the right arrow in TOUCH mode or loading the next scene
 * otherwise. Static fields carry the signal between the two classes.
 */
using UnityEngine;
using System.Collections;

public class touch_sin6 : MonoBehaviour {

	public Texture2D				unit1				;
	public Texture2D				unit2				;
	public Texture2D				unit3				;
	public Texture2D				unit4				;
	public Texture2D				unit5				;
	
	public Texture2D				sUnit1				;
	public Texture2D				sUnit2				;
	public Texture2D				sUnit3				;
	public Texture2D				sUnit4				;
	public Texture2D				sUnit5				;
	public Texture2D				sUnit6				;
	public Texture2D				sUnit7				;
	public Texture2D				sUnit8				;
	public Texture2D				sUnit9				;
	
	public AudioClip cSound;
	
	public GameObject		particleStart;
	
	/// <summary>
	/// Shared by every instance; touch_mage6.storyPlay sets it to "SUPER".
	/// </summary>
	[System.NonSerialized]
	public static string sin6Move = "NORMAL";
	
	[System.NonSerialized]
	public static bool changeStart;
	
	/// <summary>
	/// 0 waits for changeStart, 1 means the start step has run, and 2 (set near the end of
	/// firstChange) enables SUPER-state clicks.
	/// </summary>
	private int aStep;
	
	// Use this for initialization
	void  Start () {
		aStep = 0;
		// Statics keep their values across scene loads, so they are reset here to begin each load
		// in "NORMAL" with no change pending.
		sin6Move = "NORMAL";
		changeStart = false;
	}

	public void reRotate(){
		animation.Play("rotating_3");
	}
	
	// Update is called once per frame
	void  Update () {
		 
		 if(changeStart){
			 // aStep moves to 1 in the same frame, so the particle and "sin6_1" start only once
			 // even though changeStart stays true.
			 if(aStep == 0){
				 particleStart.gameObject.active = true;
				
				 animation.Play("sin6_1");
				aStep = 1;
			 }
		 }
		 Transform mainCamera = GameObject.Find("Main Camera222").transform;
		 
		 
		 
		 // In the SUPER state, clicks are ignored until aStep reaches 2.
		 if(sin6Move == "SUPER"){
			 if(StoryControl.playMode == "TOUCH"){
				if(aStep == 2){
					 if(Input.GetMouseButtonDown(0) && isFocused(transform)){
						 AudioSource.PlayClipAtPoint(cSound, mainCamera.position);
						 StartCoroutine(secondChange());
						 GameObject.Find("sinBody").animation.Play("jh2_jump");
					 }
				 }
			 }
		 }
		 
		else if(StoryControl.playMode == "TOUCH"){
			// Reached only when sin6Move is not "SUPER", so clicks before the change play "sin6_2"
			// instead of the jump.
			if(Input.GetMouseButtonDown(0) && isFocused(transform)){
				 AudioSource.PlayClipAtPoint(cSound, mainCamera.position);
				 GameObject.Find("sinBody").animation.Play("sin6_2");
			 }
		}
	
	}
	
	

	
	
	
	
	
	 /// <summary>
	 /// Frame gaps shrink from 0.1 s to 0.05, 0.03, 0.02 and then 0.01 s, so each spin through
	 /// sUnit1–sUnit9 runs faster. Adding the waits gives about 2.24 s of frames plus 1 s, so aStep
	 /// becomes 2 roughly 3.24 s after this starts.
	 /// </summary>
	 IEnumerator firstChange() {	
		GameObject.Find("bg_magic").animation.Play("magic6_1");
		
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(0.2f);
			renderer.material.mainTexture = unit2;
			yield return new WaitForSeconds(0.4f);
			renderer.material.mainTexture = unit3;
		yield return new WaitForSeconds(0.5f);
			renderer.material.mainTexture = unit4;
			yield return new WaitForSeconds(0.2f);
			renderer.material.mainTexture = unit5;
			yield return new WaitForSeconds(0.1f);
		
		renderer.material.mainTexture = sUnit7;
		yield return new WaitForSeconds(0.1f);
		renderer.material.mainTexture = sUnit8;
		yield return new WaitForSeconds(0.1f);
		renderer.material.mainTexture = sUnit9;
		yield return new WaitForSeconds(0.1f);
		
		renderer.material.mainTexture = sUnit1;
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = sUnit2;
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = sUnit3;
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = sUnit4;
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = sUnit5;
		yield return new WaitForSeconds(0.05f);
		
		renderer.material.mainTexture = sUnit7;
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = sUnit8;
		yield return new WaitForSeconds(0.05f);
		renderer.material.mainTexture = sUnit9;
		yield return new WaitForSeconds(0.03f);
		
		renderer.material.mainTexture = sUnit1;
		
		yield return new WaitForSeconds(0.03f);
			renderer.material.mainTexture = sUnit2;
			yield return new WaitForSeconds(0.03f);
			renderer.material.mainTexture = sUnit3;
		yield return new WaitForSeconds(0.02f);
			renderer.material.mainTexture = sUnit4;
			yield return new WaitForSeconds(0.02f);
			renderer.material.mainTexture = sUnit5;
			yield return new WaitForSeconds(0.02f);
		
		renderer.material.mainTexture = sUnit7;
		yield return new WaitForSeconds(0.02f);
		renderer.material.mainTexture = sUnit8;
		yield return new WaitForSeconds(0.01f);
		renderer.material.mainTexture = sUnit9;
		yield return new WaitForSeconds(0.01f);
		
		renderer.material.mainTexture = sUnit1;
		
		
		yield return new WaitForSeconds(1);
		particleStart.gameObject.active = false;
		
		// From here on, clicks in the SUPER state are accepted.
		aStep = 2;
		
		// TOUCH mode waits 6 s and then plays the arrow animation; other modes wait 7 s and load
		// "scene_7" directly.
		if(StoryControl.playMode == "TOUCH"){
			yield return new WaitForSeconds(6);
			GameObject.Find("arrowR").animation.Play("arrowR_ani");
		}
		else	{
			yield return new WaitForSeconds(7);
			Application.LoadLevel("scene_7");
		}
	}
	
	
	 /// <summary>
	 /// Steps through sUnit2–sUnit5 and sUnit7–sUnit9 over 0.24 s in total and returns to sUnit1,
	 /// the frame that firstChange also ends on.
	 /// </summary>
	 IEnumerator secondChange() {
		
		
		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = sUnit2;
		
		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = sUnit3;
		yield return new WaitForSeconds(0.03f);
		renderer.material.mainTexture = sUnit4;
		yield return new WaitForSeconds(0.03f);
		renderer.material.mainTexture = sUnit5;
		yield return new WaitForSeconds(0.03f);
		
		renderer.material.mainTexture = sUnit7;
		yield return new WaitForSeconds(0.03f);
		renderer.material.mainTexture = sUnit8;
		yield return new WaitForSeconds(0.02f);
		renderer.material.mainTexture = sUnit9;
		yield return new WaitForSeconds(0.02f);
		
		renderer.material.mainTexture = sUnit1;
		
	}
	
	
	
	
	/// <summary>
	/// Same raycast test as touch_mage6.isFocused: true only when the nearest hit under the mouse
	/// is obj.
	/// </summary>
	public  bool isFocused (Transform obj) {
			//raycast to determine if we are focusing on this object
			RaycastHit hit = new RaycastHit();
			bool focused = false;
				
			Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
				if (Physics.Raycast( ray, out hit, Mathf.Infinity)) {
					focused = (hit.transform == obj);
				} 
				return focused;
		}
	

}

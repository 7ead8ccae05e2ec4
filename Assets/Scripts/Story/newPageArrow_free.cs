/*
 * Handles the story-page arrows: a press on an arrow swaps in its pushed image and plays cSound,
 * and a release over that image acts. Left shows beforeScene and hides the kor, eng and jap
 * objects. Right opens Free and hides the arrows, text and language controls. The static xDubble
 * blocks arrow input once an action fires and is cleared one second after Start. Scene 20 adds a
 * timed ending.
 */
using UnityEngine;
using System.Collections;

public class newPageArrow_free : MonoBehaviour {
	public GameObject theEnd;
	public GameObject sayBtn;
	public GameObject texAll;
	
	public GameObject  Free;
	
	public GUITexture  arrow_L;
	public GUITexture  arrow_R;
	
	public GUITexture  arrow_L_push;
	public GUITexture  arrow_R_push;
	
	public Transform   eng;
	public Transform   jap;
	public Transform   kor;
	
	public Transform   beforeScene;
	public Transform   nextScene;
	
	public AudioClip   cSound;
	static public int  xDubble;
	
	IEnumerator Start() {
		yield return new WaitForSeconds(1)	;
		xDubble = 0;		
		// AUTO needs no input: the ending begins 1 + 28 = 29 seconds after Start.
		if(StoryControl.sceneNum == 20 && StoryControl.playMode == "AUTO") {
			yield return new WaitForSeconds(28);
			StartCoroutine_Auto(theEndAni());
		}
		if(StoryControl.sceneNum == 20 && StoryControl.playMode == "TOUCH") {	
			yield return new WaitForSeconds(28);
			GameObject.Find("arrowR").animation.Play("arrowR_ani");
		}
	}

	void Update () {
		if(xDubble == 0) {
			if(arrow_L.gameObject.active == true && arrow_L.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
				arrow_L_push.gameObject	.active = true;
				arrow_L			.gameObject.active = false;
				AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -45));
			}
			
			// HitTest is against the pushed image, so the release must land where the press did.
			if(arrow_L_push.gameObject.active == true && arrow_L_push.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				kor					.gameObject.active = false;
				eng					.gameObject.active = false;
				jap					.gameObject.active = false;
				beforeScene			.gameObject.active = true;
				xDubble = 1;
			}
	
			
			if(arrow_R.gameObject.active == true && arrow_R.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
				arrow_R			.gameObject.active = false;
				arrow_R_push	.gameObject.active = true;
				AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -45));
			}
			
			if(arrow_R_push.gameObject.active == true && arrow_R_push.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				if(StoryControl.sceneNum == 20) StartCoroutine_Auto (theEndAni());
				
				Free					.SetActiveRecursively(true);

				arrow_L					.gameObject.active = false;	
				arrow_R					.gameObject.active = false;	
				// GameObject.Find returns only active objects, so these three must be active when
				// the arrow is released.
				GameObject.Find("sayButton").active = false;
				GameObject.Find("Language_btn").active = false;
				GameObject.Find("TEX").active = false;
				kor						.gameObject.active = false;
				eng						.gameObject.active = false;
				jap						.gameObject.active = false;
				xDubble = 1;
			}
		}
		
		// Any release hides both pushed arrows, outside scene 21. A press that drifts off the
		// arrow is cancelled this way, and that arrow is shown again.
		if(StoryControl.sceneNum != 21 && Input.GetMouseButtonUp(0)) {
			// The pushed arrow's normal image comes back only before any action; after an action
			// both stay hidden.
			if(xDubble == 0 && arrow_L_push.gameObject.active == true) arrow_L.gameObject.active = true;
			if(xDubble == 0 && arrow_R_push.gameObject.active == true) arrow_R.gameObject.active = true;
			arrow_L_push.gameObject.active = false;
			arrow_R_push.gameObject.active = false;
		}
	}
	
	
	/// <summary>
	/// Closes the curtains, shows theEnd and hides the sayBtn and texAll trees, then a second later
	/// destroys the object named arrowAll.
	/// </summary>
	IEnumerator theEndAni() {
		GameObject.Find("curtainL").animation.Play("curtain20_L");
		GameObject.Find("curtainR").animation.Play("curtain20_R");
		theEnd.gameObject.active = true;
		sayBtn.gameObject.SetActiveRecursively(false);
		texAll.gameObject.SetActiveRecursively(false);
		yield return new WaitForSeconds(1);
		DestroyObject(GameObject.Find("arrowAll"));
	}
}

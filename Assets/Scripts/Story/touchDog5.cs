/*
 * Runs the dog's transformation. In touch mode a click on this object, and in auto mode the first
 * frame, starts a coroutine. The coroutine shows the subtitle or requests playback, plays the
 * mage's animation and shows a particle effect for 1.2 seconds. It then shows newObj and hides
 * dogCube. isFocused raycasts from the main camera through the mouse position.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class touchDog5 : MonoBehaviour {
	public Transform SayEnglish;
	public Transform SayJapanese;
	public Transform SayKorean;
	public bool oneShot;
	public GameObject audioPlayScript;
	public AudioClip clickSound;
	public string aniname;
	public GameObject magicParticle;
	public GameObject newObj;
	public GameObject dogCube;
	public Texture2D fingerOpa;
	public void  Start (){
		// Auto mode puts the fingerOpa texture on this object's material.
		if(StoryControl.playMode == "AUTO") gameObject.renderer.material.mainTexture =fingerOpa;
	}
	public void  Update (){
		if(StoryControl.playMode == "TOUCH"){
			if (isFocused(transform)) {
				if( Input.GetMouseButtonDown(0)) {
					AudioSource.PlayClipAtPoint(clickSound,  new Vector3(0, 1, -45));
					StartCoroutine_Auto(particleMove());
				}
			}
		}
		else {
			// AUTO starts the sequence once; disabling stops Update, and the coroutine goes on.
			StartCoroutine_Auto(particleMove());
			enabled = false;
		}
	}
	public bool  isFocused ( Transform obj  ){
		RaycastHit hit = new RaycastHit();
		bool focused = false;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition); 
		if (Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			focused = (hit.transform == obj);
		}
		return focused;
	}
	public IEnumerator  particleMove (){
		// An active particle means a sequence is running, so clicks during that 1.2 s window start
		// nothing.
		if (!magicParticle.gameObject.active) {
			if(StoryControl.languageMode == "KOR")SayKorean.gameObject.active = true;
			if(StoryControl.languageMode == "ENG")SayEnglish.gameObject.active = true;
			if(StoryControl.languageMode == "JAP")SayJapanese.gameObject.active = true;
			if(StoryControl.languageMode == "REC" && !oneShot) {
				audioPlayScript.SendMessage("Play",4);
				oneShot = true;
			}
			GameObject.Find("mageBody").animation.Play("mage4_magic");
			yield return new WaitForSeconds(0.2f);
			mage4.mage4Step = 0;
			magicParticle.gameObject.active = true;
			yield return new WaitForSeconds(1.2f);
			magicParticle.gameObject.active = false;
			newObj.SetActiveRecursively(true);
			// newObj is shown 0.1 s before dogCube is hidden.
			yield return new WaitForSeconds(0.1f);
			dogCube.SetActiveRecursively(false);
		}
	}
}

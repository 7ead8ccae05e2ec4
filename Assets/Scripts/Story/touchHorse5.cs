/*
 * Plays the horse's animation and sets wheel.wheelA to "ON", after a one-second wait in auto mode
 * or on a click of this object in touch mode.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class touchHorse5 : MonoBehaviour {
	public AudioClip clickSound;
	public GameObject target;
	public string aniname;
	public Texture2D fingerOpa;
	/// <summary>
	/// Making Start a coroutine lets auto mode wait before acting.
	/// </summary>
	public IEnumerator  Start (){
		if(StoryControl.playMode == "AUTO"){
			gameObject.renderer.material.mainTexture =fingerOpa;
			yield return new WaitForSeconds(1);
			print("ASASASASASAS");
			target.animation.Play(aniname);
			wheel.wheelA = "ON";
		}
	}
	public void  Update (){
		if(StoryControl.playMode == "TOUCH"){
			if (isFocused(transform)) {
				if( Input.GetMouseButtonDown (0) ) {
					AudioSource.PlayClipAtPoint(clickSound,  new Vector3 (0,1,-45));
					target.animation.Play(aniname);
					wheel.wheelA = "ON";
					// Deactivating itself stops further clicks and Update calls.
					transform.gameObject.active = false;
				}
			}
		}
	}
	public bool  isFocused ( Transform obj  ){
		RaycastHit hit = new RaycastHit();
		bool focused = false;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit,  Mathf.Infinity)){
			// True only when the nearest hit is this object.
			focused = (hit.transform == obj);
		}
		return focused;
	}
}

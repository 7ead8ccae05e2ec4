/*
 * On a TOUCH-mode click on this object's collider, plays clickSound and starts animation aniname
 * on target. When objActiveMode is "on", it also shows obj for one second.
 */
using UnityEngine;
using System.Collections;

public class click_active_ani : MonoBehaviour {
	public AudioClip clickSound;
	public GameObject target;
	public string aniname;
	public string objActiveMode;
	public GameObject obj;	

	public void Update () {
	if(StoryControl.playMode == "TOUCH"){
		if(isFocused(transform) && Input.GetMouseButtonDown(0)){
			AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
			target.animation.Play(aniname);
			StartCoroutine(objActive(objActiveMode));
			}
		}
	}
	public bool isFocused(Transform obj){
		RaycastHit hit;
		bool focused = false;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) focused = (hit.transform == obj);
		return focused;
	}
	public IEnumerator objActive(string play){
		// Does nothing unless the mode is "on" and obj is hidden, so clicks within that second
		// don't restart the timer.
		if(play == "on" && !obj.gameObject.active){
			obj.gameObject.active = true;
			yield return new WaitForSeconds(1.0f);
			obj.gameObject.active = false;
		}
	}
}

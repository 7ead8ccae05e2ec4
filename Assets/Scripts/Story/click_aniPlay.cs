/*
 * In TOUCH mode, a click whose ray first hits this object's collider plays clickSound and starts
 * animation aniname on target.
 */
using UnityEngine;

public class click_aniPlay : MonoBehaviour {
	public AudioClip clickSound;
	public GameObject target;
	public string aniname;
		
	public void Update () {
		if(StoryControl.playMode == "TOUCH"){
			if(isFocused(transform) && Input.GetMouseButtonDown(0)){
				AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
				target.animation.Play(aniname);
				}
			}
	}
	public bool isFocused(Transform obj){
		RaycastHit hit;
		bool focused = false;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// hit.transform is the nearest collider, so objects in front of this one block the click.
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) focused = (hit.transform == obj);
		return focused;
	}
}

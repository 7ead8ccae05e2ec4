/*
 * Handles clicks like a single-target trigger but plays aninameString[i] on targetObj[i] for the
 * first two entries. Both arrays need at least two elements, paired by index.
 */
using UnityEngine;

public class click_two_aniPlay : MonoBehaviour {
	public AudioClip clickSound;
	public GameObject[] targetObj;
	public string[] aninameString;
	
	public void Update () {
		if(StoryControl.playMode == "TOUCH"){
			if(isFocused(transform) && Input.GetMouseButtonDown(0)){
				AudioSource.PlayClipAtPoint(clickSound,new Vector3(0,1,-45));
				targetObj[0].animation.Play(aninameString[0]);
				// The second animation plays only when that entry's gameObject tests true.
				if(targetObj[1].gameObject)	targetObj[1].animation.Play(aninameString[1]);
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
}

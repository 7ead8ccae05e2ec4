/*
 * In TOUCH mode, a click while the pointer is over this object plays clickSound at target and
 * calls doorChange(false) on the story__11 component of Astory.
 */
using UnityEngine;

[System.Serializable]
public class touch_door22 : MonoBehaviour {

	public Camera mycam;
	public AudioClip clickSound;
	public Transform target;

	public void Update (){
		
		if(StoryControl.playMode == "TOUCH" && isFocused(transform)){
			
			if(Input.GetMouseButtonDown(0)){
				AudioSource.PlayClipAtPoint(clickSound,target.position);
				((story__11)GameObject.Find("Astory").GetComponent(typeof(story__11))).doorChange(false);
			}	
		}
	}
	
	public bool isFocused(Transform obj){
		
		RaycastHit hit;
		hit = new RaycastHit();
		bool varFocus = false;
		
		Ray ray = mycam.ScreenPointToRay( Input.mousePosition);
		
		if( Physics.Raycast(ray, out hit, Mathf.Infinity)){
			
			// True only when the first collider hit from mycam through the pointer is obj itself;
			// a miss stays false.
			varFocus = hit.transform==obj;
			
		}
		
		return varFocus;
	}

}

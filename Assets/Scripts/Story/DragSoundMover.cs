/*
 * Lets the player drag this object under the mouse in TOUCH mode, playing cSound on grab and
 * c2Sound on release, then snapping it back to its parent's origin. moveMode is the only drag
 * state. A press on this collider sets "ACTION", and a release sets "NORMAL". While it is
 * "ACTION", the object follows the cursor every frame.
 */
using UnityEngine;

public class DragSoundMover : MonoBehaviour {
	public string moveMode = "NORMAL";
	public int markZ = 11;
	public AudioClip cSound;
	public AudioClip c2Sound;
	
	public void Start () {
		// Depth from the camera to the object, truncated to int; e.g. camera z -10 and object z 1
		// give markZ -11.
		markZ = (int)(Camera.main.transform.position.z - transform.position.z);
	}

	public void Update () {
		// Negating markZ gives the distance from the camera (11 in the example), so the dragged
		// object stays on its starting plane.
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -markZ));
		if(StoryControl.playMode == "TOUCH"){
			if(Input.GetMouseButtonDown(0) && isFocused(transform)){
				AudioSource.PlayClipAtPoint(cSound,new Vector3(0,1,-45));
				moveMode= "ACTION";
			}
			// drop
			if(Input.GetMouseButtonUp(0) && moveMode == "ACTION"){
				print("x:"+Input.mousePosition.x);
				print("y:"+Input.mousePosition.y);
				moveMode = "NORMAL";
				AudioSource.PlayClipAtPoint(c2Sound,new Vector3(0,1,-45));
				// Release returns the object to its parent's local origin instead of leaving it
				// where it was dropped.
				transform.localPosition=(new Vector3(0,0,0));
			}
		}
		// This sits outside the TOUCH check, so a drag already in progress keeps following the
		// cursor if playMode changes.
		if(moveMode == "ACTION")  transform.position = new Vector3(mousePos.x,mousePos.y, mousePos.z);
	}
	public bool isFocused(Transform obj){
		RaycastHit hit;
		bool focused = false;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Only the nearest collider hit counts, so anything in front of this object blocks focus.
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) focused = (hit.transform == obj);
		return focused;
	}
}

/*
 * Drag-and-drop in TOUCH mode. Pressing on this collider, tested through myCam, plays cSound and
 * makes the object follow the cursor at its starting depth. Releasing plays c2Sound and leaves the
 * object where it was dropped.
 */
using UnityEngine;

public class mesh_move : MonoBehaviour {
	public Camera myCam;
	public string moveMode = "NORMAL";
	public int markZ = 11;
	public AudioClip cSound;
	public AudioClip c2Sound;
	
	public void Start () {
		// Camera z minus object z, truncated; its negation is the distance passed to
		// ScreenToWorldPoint.
		markZ = (int)(Camera.main.transform.position.z - transform.position.z);
	}
	public void Update () {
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
			}
		}
		// Runs every frame while "ACTION", even if playMode leaves TOUCH during a drag.
		if(moveMode == "ACTION")  transform.position = new Vector3(mousePos.x,mousePos.y, mousePos.z);
	}
	public bool isFocused(Transform obj){
		RaycastHit hit;
		bool focused = false;
		Ray ray = myCam.ScreenPointToRay (Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) focused = (hit.transform == obj);
		return focused;
	}
}

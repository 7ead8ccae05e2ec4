/*
 * Makes a draggable mask that counts drops and plays its "mask1_1" animation from the second drop
 * on, or on any drop in AUTO mode. Grabbing stops whatever animation is running. destroyBg removes
 * two scene objects found by name, and then the mask itself.
 */
using UnityEngine;

public class maskMoving : MonoBehaviour {
	public Camera myCam;
	public string moveMode = "NORMAL";
	public int markZ = 11;
	private int aStep;
	
	public void Start(){
		markZ = (int)(Camera.main.transform.position.z - transform.position.z);
		aStep = 0;
	}
	
	public void startScene(){
		// aStep counts finished drops. The first drop (aStep 1) does nothing, and the second
		// (aStep 2) and every later one plays the clip. In AUTO the clip plays whatever the count
		// is.
		if(aStep >= 2 || StoryControl.playMode == "AUTO"){
			animation.Play("mask1_1");
		}
	}
	public void destroyBg(){
		Destroy(GameObject.Find("bg_1_mask"));
		Destroy(GameObject.Find("blackFace"));
		// Destroying this object last means nothing after it in this method depends on the mask
		// still existing.
		Destroy(gameObject);
	}

	public void Update () {
		// The drag position comes from Camera.main, while the hit test in isFocused uses myCam.
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -markZ));
		if(StoryControl.playMode == "TOUCH"){
			if(Input.GetMouseButtonDown(0) && isFocused(transform)){
				animation.Stop();
				moveMode= "ACTION";
			}
			// drop
			if(Input.GetMouseButtonUp(0) && moveMode == "ACTION"){
				print("x:"+Input.mousePosition.x);
				print("y:"+Input.mousePosition.y);
				
				moveMode = "NORMAL";
				aStep++;
				
				startScene();
			}
		}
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

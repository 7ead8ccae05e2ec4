/*
 * In TOUCH mode, a click that hits this object plays clickSound and moves target 2 units along z.
 * aStep 0 moves target toward negative z and sets aStep to 1; aStep 1 moves it back and sets it to
 * 0.
 */
using UnityEngine;

public class scale_touch2 : MonoBehaviour {
	public Camera 	mycam;
	public AudioClip clickSound;
	
	private bool goScale;
	private bool stopScale;
	
	private float goTime;
	private float stopTime;
	
	private float BOX_X = 500;
	private float BOX_Y = 500;
	
	public int aStep;
	public Transform   target;
	
	public void Start() {
		BOX_X = Screen.width;
		BOX_Y = Screen.height;
		aStep = 0;
	}
	
	public void Update () {
		if(StoryControl.playMode == "TOUCH" && isFocused(transform) && Input.GetMouseButtonDown(0)) {
			AudioSource.PlayClipAtPoint(clickSound, new Vector3(0, 1, -45));
			goScale = true;
			scaleChange();
		}
	}
	
	/// <summary>
	/// The click is on this object but target is what moves: target z 5 goes to 3, then back to 5.
	/// </summary>
	public void scaleChange() {
		if(aStep == 0) {
			float aPosiZ = target.transform.position.z - 2;
			Vector3 aPosi = target.transform.position;
			aPosi.z = aPosiZ;
			target.transform.position = aPosi;
			aStep = 1;
		} else {
			float aPosiZ1 = target.transform.position.z + 2;
			Vector3 aPosi1 = target.transform.position;
			aPosi1.z = aPosiZ1;
			target.transform.position = aPosi1;
			aStep = 0;
		}
	}

	/// <summary>
	/// True only when the nearest collider hit by the cursor ray belongs to obj.
	/// </summary>
	public bool isFocused(Transform obj) {
		RaycastHit rch = new RaycastHit();
		bool value = false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out rch, Mathf.Infinity)) {
			value = (rch.transform == obj) ? true : false;
		}
		return value;
	}		
}

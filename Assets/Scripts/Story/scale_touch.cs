/*
 * In TOUCH mode, a click that hits this object plays clickSound and moves the object 1.3 units
 * along z. aStep 0 moves it toward negative z and sets aStep to 1; aStep 1 moves it back and sets
 * it to 0.
 */
using UnityEngine;

public class scale_touch : MonoBehaviour {
	public Camera 	mycam;
	public AudioClip clickSound;
	
	private bool goScale;
	private bool stopScale;
	
	private float goTime;
	private float stopTime;
	
	private float BOX_X = 500;
	private float BOX_Y = 500;
	
	public int aStep;
	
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
	/// Two calls return the object to where it started: z 0 becomes -1.3, then 0 again.
	/// </summary>
	public void scaleChange() {
		if(aStep == 0) {
			float aPosiZ = transform.position.z - 1.3f;
			Vector3 aPosi = transform.position;
			aPosi.z = aPosiZ;
			transform.position = aPosi;
			aStep = 1;
		} else {
			float aPosiZ1 = transform.position.z + 1.3f;
			Vector3 aPosi1 = transform.position;
			aPosi1.z = aPosiZ1;
			transform.position = aPosi1;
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

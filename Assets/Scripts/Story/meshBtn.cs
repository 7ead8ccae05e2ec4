/*
 * Raycasts from mycam through the cursor and reports whether the nearest hit is this object.
 * Update makes that check on each left-button press.
 */
using UnityEngine;

public class meshBtn : MonoBehaviour {
	public Camera 	mycam;
	
	public void Update () {
		if(isFocused(transform) && Input.GetMouseButtonDown(0)) {
		}
	}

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

/*
 * In TOUCH mode, a click on this object (ray cast from its own mycam) plays clickSound at target.
 * It then calls doorChange(true) on the Scene9Story found on "Astory", hiding door1 and showing
 * door2.
 */
using System;
using UnityEngine;
[Serializable]
public class touch_door1 : MonoBehaviour
{
	public Camera mycam;

	public AudioClip clickSound;

	public Transform target;

	public virtual void Update()
	{
		if (StoryControl.playMode == "TOUCH" && isFocused(transform) && Input.GetMouseButtonDown(0))
		{
			AudioSource.PlayClipAtPoint(clickSound, target.position);
			((Scene9Story)GameObject.Find("Astory").GetComponent(typeof(Scene9Story))).doorChange(true);
		}
	}

	public virtual bool isFocused(Transform obj)
	{
		RaycastHit hit = default(RaycastHit);
		bool ok = false;
		Ray ray = mycam.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			ok = hit.transform == obj;
		}
		return ok;
	}
}

/*
 * In TOUCH mode, a click on this object plays a sound and sets Scene7Story.pause_scene7 to "PLAY"
 * so scene 7 resumes its narration. It then plays the mage animation and destroys the object, so
 * it acts once.
 */
using System;
using UnityEngine;
[Serializable]
public class fingerClick7 : MonoBehaviour
{
	public AudioClip clickSound;

	public virtual void Start()
	{
		// In AUTO mode Scene7Story plays the animation itself, so this object is removed.
		if (StoryControl.playMode == "AUTO")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
		if (StoryControl.playMode == "TOUCH" && isFocused(transform) && Input.GetMouseButtonDown(0))
		{
			AudioSource.PlayClipAtPoint(clickSound, new Vector3(0, 1, -45));
			Scene7Story.pause_scene7 = "PLAY";
			@event();
		}
	}

	public virtual bool isFocused(Transform obj)
	{
		RaycastHit hit = default(RaycastHit);
		bool ok = false;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			ok = hit.transform == obj;
		}
		return ok;
	}

	public virtual void @event()
	{
		GameObject.Find("mageBodyBig").animation.Play("mage7_1");
		UnityEngine.Object.Destroy(gameObject);
	}
}

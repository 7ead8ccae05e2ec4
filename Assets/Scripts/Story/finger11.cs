/*
 * Shows the speech object for the current languageMode and plays the prince11_1 animation on
 * princeBody, then destroys its own object. In AUTO mode this happens at once in Start. In TOUCH
 * mode it happens in Update when a press raycasts onto this object, which also plays cSound at the
 * Main Camera222 position. In REC mode it instead sends Play with 11 to Main Camera222.
 */
using System;
using UnityEngine;

[Serializable]
public class finger11 : MonoBehaviour
{
	public AudioClip cSound;

	public Transform SayEnglish;

	public Transform SayJapanese;

	public Transform SayKorean;

	public bool oneShot;

	public GameObject audioPlayScript;

	public virtual void Start()
	{
		this.audioPlayScript = UnityEngine.GameObject.Find("Main Camera222");
		if (StoryControl.playMode == "AUTO")
		{
			if (StoryControl.languageMode == "KOR")
			{
				this.SayKorean.gameObject.active = true;
			}
			if (StoryControl.languageMode == "ENG")
			{
				this.SayEnglish.gameObject.active = true;
			}
			if (StoryControl.languageMode == "JAP")
			{
				this.SayJapanese.gameObject.active = true;
			}
			// oneShot keeps the REC message from being sent twice by the same instance.
			if (StoryControl.languageMode == "REC" && !this.oneShot)
			{
				this.audioPlayScript.SendMessage("Play", 11);
				this.oneShot = true;
			}
			// Destroy takes effect after the current frame, so the animation call below still
			// runs.
			UnityEngine.Object.Destroy(this.gameObject);
			UnityEngine.GameObject.Find("princeBody").animation.Play("prince11_1");
		}
	}

	public virtual void Update()
	{
		Transform cam = UnityEngine.GameObject.Find("Main Camera222").transform;
		// TOUCH mode needs a press in this frame that lands on this object's own collider.
		if (StoryControl.playMode == "TOUCH" && Input.GetMouseButtonDown(0) && this.isFocused(this.transform))
		{
			AudioSource.PlayClipAtPoint(this.cSound, cam.position);
			if (StoryControl.languageMode == "KOR")
			{
				this.SayKorean.gameObject.active = true;
			}
			if (StoryControl.languageMode == "ENG")
			{
				this.SayEnglish.gameObject.active = true;
			}
			if (StoryControl.languageMode == "JAP")
			{
				this.SayJapanese.gameObject.active = true;
			}
			if (StoryControl.languageMode == "REC" && !this.oneShot)
			{
				this.audioPlayScript.SendMessage("Play", 11);
				this.oneShot = true;
			}
			UnityEngine.Object.Destroy(this.gameObject);
			UnityEngine.GameObject.Find("princeBody").animation.Play("prince11_1");
		}
	}

	/// <summary>
	/// Casts a ray from the mouse and compares the nearest hit with obj. It returns false when
	/// nothing is hit.
	/// </summary>
	public virtual bool isFocused(Transform obj)
	{
		RaycastHit raycastHit = default(RaycastHit);
		bool result = false;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (UnityEngine.Physics.Raycast(ray, out raycastHit, float.PositiveInfinity))
		{
			result = (raycastHit.transform == obj);
		}
		return result;
	}
}

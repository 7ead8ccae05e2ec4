/*
 * In TOUCH mode, a click on this object plays cSound at the "Main Camera222" position and starts a
 * short flipbook. The flipbook swaps the renderer's main texture through the textures listed in
 * secondChange and ends on sUnit1.
 */
using System;
using UnityEngine;
[Serializable]
public class touch_sin7 : MonoBehaviour
{
	public Texture2D sUnit1;

	public Texture2D sUnit2;

	public Texture2D sUnit3;

	public Texture2D sUnit4;

	public Texture2D sUnit5;

	public Texture2D sUnit6;

	public Texture2D sUnit7;

	public Texture2D sUnit8;

	public Texture2D sUnit9;

	public AudioClip cSound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Transform cam = GameObject.Find("Main Camera222").transform;
		if (StoryControl.playMode == "TOUCH" && Input.GetMouseButtonDown(0) && isFocused(transform))
		{
			AudioSource.PlayClipAtPoint(cSound, cam.position);
			StartCoroutine(secondChange());
		}
	}

	/// <summary>
	/// The delays add up to 0.24 s (0.04×2 + 0.03×4 + 0.02×2). WaitForSeconds resumes no sooner
	/// than the next frame, so at 60 fps each texture shows for about one or two frames. A click
	/// during a running sequence starts a second coroutine alongside it, and both write the
	/// texture.
	/// </summary>
	public virtual System.Collections.IEnumerator secondChange()
	{
		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = sUnit2;
		yield return new WaitForSeconds(0.04f);
		renderer.material.mainTexture = sUnit3;
		yield return new WaitForSeconds(0.03f);
		renderer.material.mainTexture = sUnit4;
		yield return new WaitForSeconds(0.03f);
		renderer.material.mainTexture = sUnit5;
		yield return new WaitForSeconds(0.03f);
		renderer.material.mainTexture = sUnit7;
		yield return new WaitForSeconds(0.03f);
		renderer.material.mainTexture = sUnit8;
		yield return new WaitForSeconds(0.02f);
		renderer.material.mainTexture = sUnit9;
		yield return new WaitForSeconds(0.02f);
		renderer.material.mainTexture = sUnit1;
	}

	/// <summary>
	/// True only when the first collider hit by a ray from Camera.main through the pointer belongs
	/// to this transform.
	/// </summary>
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
}

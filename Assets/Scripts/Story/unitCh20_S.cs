/*
 * On a TOUCH-mode click on this collider (tested through mycam), plays clickSound at audioTarget's
 * position and starts aniName on aniTarget. It then flashes this renderer's texture between unit2
 * and unit1 four times over 0.9 seconds, ending on unit1.
 */
using UnityEngine;
using System.Collections;

public class unitCh20_S : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public AudioClip clickSound;
	public Camera mycam;
	public string aniName;
	public GameObject aniTarget;
	public Transform audioTarget;
	
	public void Start () {
	}

	public void Update () {
		// Each click starts a new coroutine, so clicks less than 0.9 s apart run overlapping
		// sequences whose texture writes interleave.
		if(isFocused(transform) && Input.GetMouseButtonDown(0) && StoryControl.playMode == "TOUCH")	StartCoroutine(texChange());
	}
	public IEnumerator texChange(){
		AudioSource.PlayClipAtPoint(clickSound,audioTarget.position);
		aniTarget.animation.Play(aniName);
		// The waits are 0.2, 0.2, then five of 0.1 seconds, 0.9 s in all, and unit1 is the final
		// texture.
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds (0.2f);
		renderer.material.mainTexture = unit1;
		yield return new WaitForSeconds (0.2f);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds (0.1f);
		renderer.material.mainTexture = unit1;
		yield return new WaitForSeconds (0.1f);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds (0.1f);
		renderer.material.mainTexture = unit1;
		yield return new WaitForSeconds (0.1f);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds (0.1f);
		renderer.material.mainTexture = unit1;

	}
	public bool isFocused(Transform obj){
		RaycastHit hit;
		bool focused = false;
		Ray ray = mycam.ScreenPointToRay (Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)) focused = (hit.transform == obj);
		return focused;
	}
}

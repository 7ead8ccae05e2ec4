/*
 * Lets the player drag this object in TOUCH mode. Pressing on it records the pointer and sets
 * moveMode to "ACTION", and while in that mode Update keeps the object under the pointer at its
 * starting depth. Releasing records the end point and starts drag, which plays the dog animations
 * and a sound if the move was long enough.
 */
using System;
using UnityEngine;
[Serializable]
public class touch_tableMove : MonoBehaviour
{
	public Camera myCam;

	public string moveMode = "NORMAL";

	public int markZ = 11;

	public AudioClip cSound;

	public AudioClip c2Sound;

	public AudioClip c3Sound;

	private float DRAG1_X;

	private float DRAG2_X;

	private float DRAG1_Y;

	private float DRAG2_Y;

	private int aStep;

	public virtual System.Collections.IEnumerator drag()
	{
		// Start minus end, in screen pixels. Example: press at (300,200) and release at (320,250)
		// give x = -20 and y = -50, and y < -40 passes. A horizontal move needs more than 50
		// pixels either way, an upward move more than 40 and a downward move more than 50.
		float x = DRAG1_X - DRAG2_X;
		float y = DRAG1_Y - DRAG2_Y;
		if (x > 50 || x < -50 || y > 50 || y < -40)
		{
			// aStep becomes 1 after the reaction, which keeps later releases from repeating it.
			if (aStep == 0)
			{
				yield return new WaitForSeconds(0.2f);
				GameObject.Find("dogBody").animation.Play("dogBody5_1");
				GameObject.Find("dog").animation.Play("father_5_bigbig_move");
				AudioSource.PlayClipAtPoint(c3Sound, new Vector3(0, 1, -45));
				aStep = 1;
			}
		}
	}

	public virtual void Start()
	{
		// Depth from the camera, truncated to int: a camera at z -45 and an object at z -34 give
		// markZ -11, so ScreenToWorldPoint below uses a distance of 11.
		markZ = (int)(Camera.main.transform.position.z - transform.position.z);
		aStep = 0;
	}

	public virtual void Update()
	{
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -markZ));
		if (StoryControl.playMode == "TOUCH")
		{
			if (Input.GetMouseButtonDown(0) && isFocused(transform))
			{
				AudioSource.PlayClipAtPoint(cSound, new Vector3(0, 1, -45));
				DRAG1_X = Input.mousePosition.x;
				DRAG1_Y = Input.mousePosition.y;
				moveMode = "ACTION";
			}
			// The release counts anywhere on screen, as long as the press started on this object.
			if (Input.GetMouseButtonUp(0) && moveMode == "ACTION")
			{
				print("x:" + Input.mousePosition.x);
				print("y:" + Input.mousePosition.y);
				moveMode = "NORMAL";
				AudioSource.PlayClipAtPoint(c2Sound, new Vector3(0, 1, -45));
				DRAG2_X = Input.mousePosition.x;
				DRAG2_Y = Input.mousePosition.y;
				StartCoroutine(drag());
			}
		}
		// This sits outside the TOUCH check and runs only while moveMode is ACTION.
		if (moveMode == "ACTION")
		{
			transform.position = new Vector3(mousePos.x, mousePos.y, mousePos.z);
		}
	}

	public virtual bool isFocused(Transform obj)
	{
		RaycastHit hit = default(RaycastHit);
		bool ok = false;
		Ray ray = myCam.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			ok = hit.transform == obj;
		}
		return ok;
	}
}

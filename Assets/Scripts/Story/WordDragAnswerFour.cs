/*
 * Lets the player drag a word tile onto one of four answer areas, and a drop on the third area
 * plays the success sequence and then loads another scene. The string gogo holds the drag state:
 * "GG" from a press on the tile until the next release, and "HH" otherwise. Update starts and ends
 * the drag and judges the drop, and OnGUI draws the held image under the cursor while gogo is
 * "GG".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WordDragAnswerFour : MonoBehaviour
{
	public Texture2D HeldTexture;
	public Texture2D HighlightTexture;
	public GUITexture guitexture;
	public string gogo = "HH";
	public AudioClip okSound;
	public AudioClip noSound;
	public AudioClip dragSound;
	public Camera myCam;
	public int cWidth = 220;
	public int cHeight = 210;
	public int mPosX = 100;
	public int mPosY = 100;
	public GUITexture AnswerAreaOne;
	public GUITexture AnswerAreaTwo;
	public GUITexture AnswerAreaThree;
	public GUITexture AnswerAreaFour;
	public Transform nextWord;

	public virtual void Start()
	{
		gogo = "HH";
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			guitexture.texture = HighlightTexture;
			gogo = "GG";
			AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -10));
		}
		// Captured before the next block sets gogo back to "HH", so the drop check below can still
		// see that this release ended a drag.
		bool dropped = Input.GetMouseButtonUp(0) && gogo == "GG";
		if (Input.GetMouseButtonUp(0) && gogo == "GG") {
			gogo = "HH";
			// A GUITexture is placed in viewport space, which runs from 0 to 1, so a release at
			// (512, 384) on a 1024 by 768 screen puts the tile at (0.5, 0.5).
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
			guitexture.texture = HeldTexture;
		}
		if (dropped && AnswerAreaThree.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
			StartCoroutine_Auto(OnCorrectAnswer());
			AnswerAreaThree.texture = HighlightTexture;
		}
	}

	public virtual IEnumerator OnCorrectAnswer()
	{
		GameObject.Find("great").animation.Play("drag_great");
		nextWord.gameObject.active = true;
		GameObject.Find("curtan").animation.Play("quiz_curtanUp");
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
		// The one-second pause lets the animations and the sound start before the scene is
		// replaced.
		yield return new WaitForSeconds(1);
		Application.LoadLevel("dragQuiz_3");
	}

	public virtual void OnWrongAnswer()
	{
		GameObject.Find("bad").animation.Play("drag_bad");
		StoryControl.quizScore -= 1;
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0, 1, -10));
	}

	public virtual void OnGUI()
	{
		if (gogo == "GG") {
			// GUI y grows downward, so the mouse y is flipped. With the mouse at (400, 300) on a
			// 768-high screen, the label's corner lands at (300, 368).
			GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), HeldTexture);
		}
	}
}

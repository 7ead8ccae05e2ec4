/*
 * Drives a draggable word tile, with gogo set to "CC" while dragging and "DD" at rest. A drop on
 * the first answer area is correct, a drop on the third or fourth is wrong, and the second area is
 * not judged. A correct drop also highlights the first area and removes the GUITexture component
 * of the second area, then reveals nextWord and removes this tile.
 */
using UnityEngine;

[System.Serializable]
public class WordDragAnswerTwo : MonoBehaviour
{
	public Texture2D HeldTexture;
	public Texture2D HighlightTexture;
	public GUITexture guitexture;
	public string gogo = "DD";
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
		gogo = "DD";
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			guitexture.texture = HighlightTexture;
			gogo = "CC";
			AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -10));
		}
		// Taken before gogo is set back to "DD", so the release that ends the drag is the one
		// judged below.
		bool dropped = Input.GetMouseButtonUp(0) && gogo == "CC";
		if (Input.GetMouseButtonUp(0) && gogo == "CC") {
			gogo = "DD";
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
			guitexture.texture = HeldTexture;
		}
		if (dropped) {
			if (AnswerAreaOne.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnCorrectAnswer();
				AnswerAreaOne.texture = HighlightTexture;
				// Destroy on a component removes only that component and leaves its game object in
				// place.
				Destroy(AnswerAreaTwo);
			}
			if (AnswerAreaThree.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnWrongAnswer();
			}
			if (AnswerAreaFour.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnWrongAnswer();
			}
		}
	}

	public virtual void OnCorrectAnswer()
	{
		GameObject.Find("great").animation.Play("drag_great");
		nextWord.gameObject.active = true;
		// Deferred to the end of the frame, so the sound below and the texture and Destroy calls
		// that follow in Update still run.
		Destroy(gameObject);
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
	}

	public virtual void OnWrongAnswer()
	{
		GameObject.Find("bad").animation.Play("drag_bad");
		StoryControl.quizScore -= 1;
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0, 1, -10));
	}

	public virtual void OnGUI()
	{
		if (gogo == "CC") {
			GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), HeldTexture);
		}
	}
}

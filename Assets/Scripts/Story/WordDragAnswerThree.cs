/*
 * Drives a draggable word tile, with gogo set to "EE" while dragging and "FF" at rest. A drop on
 * the fourth answer area is correct and a drop on the third is wrong. Drops on the first or second
 * area are not judged, and the tile stays where it fell. A correct drop reveals nextWord and
 * removes the tile.
 */
using UnityEngine;

[System.Serializable]
public class WordDragAnswerThree : MonoBehaviour
{
	public Texture2D HeldTexture;
	public Texture2D HighlightTexture;
	public GUITexture guitexture;
	public string gogo = "FF";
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
		gogo = "FF";
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			guitexture.texture = HighlightTexture;
			gogo = "EE";
			AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -10));
		}
		// Copied before the next block resets gogo, so the release that ended the drag is still
		// judged in this frame.
		bool dropped = Input.GetMouseButtonUp(0) && gogo == "EE";
		if (Input.GetMouseButtonUp(0) && gogo == "EE") {
			gogo = "FF";
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
			guitexture.texture = HeldTexture;
		}
		if (dropped) {
			if (AnswerAreaThree.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnWrongAnswer();
			}
			if (AnswerAreaFour.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnCorrectAnswer();
				AnswerAreaFour.texture = HighlightTexture;
			}
		}
	}

	public virtual void OnCorrectAnswer()
	{
		GameObject.Find("great").animation.Play("drag_great");
		// nextWord is switched on before this tile is destroyed. Destroy is deferred to the end of
		// the frame, so the sound call after it still runs.
		nextWord.gameObject.active = true;
		Destroy(gameObject);
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
	}

	public virtual void OnWrongAnswer()
	{
		GameObject.Find("bad").animation.Play("drag_bad");
		// This is the same static score that the other answer scripts lower, one point per wrong
		// drop.
		StoryControl.quizScore -= 1;
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0, 1, -10));
	}

	public virtual void OnGUI()
	{
		if (gogo == "EE") {
			GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), HeldTexture);
		}
	}
}

/*
 * Drives a draggable word tile, with gogo set to "AA" while dragging and "BB" at rest. A drop on
 * the second answer area is correct, and a drop on the first, third or fourth is wrong. A correct
 * drop reveals nextWord and removes this tile. A wrong drop plays the fail animation and sound and
 * lowers the shared quiz score, while the tile stays where it was released.
 */
using UnityEngine;

[System.Serializable]
public class WordDragAnswerOne : MonoBehaviour
{
	public Texture2D HeldTexture;
	public Transform nextWord;
	public Texture2D HighlightTexture;
	public GUITexture guitexture;
	public string gogo = "CC";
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

	public virtual void Start()
	{
		gogo = "BB";
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
		if (guitexture.HitTest(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
			guitexture.texture = HighlightTexture;
			gogo = "AA";
			AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -10));
		}
		// This copy is read before the next block resets gogo to "BB", and the judging block below
		// depends on it.
		bool dropped = Input.GetMouseButtonUp(0) && gogo == "AA";
		if (Input.GetMouseButtonUp(0) && gogo == "AA") {
			gogo = "BB";
			transform.position = myCam.ScreenToViewportPoint(Input.mousePosition);
			guitexture.texture = HeldTexture;
		}
		// This runs in the same frame as the release above, so a drop is judged at once. A press
		// and release while resting is no drop and is not judged.
		if (dropped) {
			if (AnswerAreaOne.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnWrongAnswer();
			}
			if (AnswerAreaTwo.HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				OnCorrectAnswer();
				// This still runs after OnCorrectAnswer calls Destroy, because destruction is
				// deferred to the end of the frame.
				AnswerAreaTwo.texture = HighlightTexture;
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
		// Destroy takes effect only at the end of the frame, so the sound call below still runs.
		// PlayClipAtPoint uses its own temporary object, which outlives this one.
		Destroy(gameObject);
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -10));
	}

	public virtual void OnWrongAnswer()
	{
		GameObject.Find("bad").animation.Play("drag_bad");
		// Each wrong drop costs one point from the static score, which the other answer scripts
		// also lower.
		StoryControl.quizScore -= 1;
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0, 1, -10));
	}

	public virtual void OnGUI()
	{
		if (gogo == "AA") {
			GUI.Label(new Rect(Input.mousePosition.x - mPosX, Screen.height - Input.mousePosition.y - mPosY, cWidth, cHeight), HeldTexture);
		}
	}
}

/*
 * Judges a drop onto a target area. When the mouse is released over ans1, the target's type is
 * compared with the static liveAnswer: a match gives success feedback, and another of no1 to no5
 * gives failure feedback. Both statics are shared by every instance and reset by each instance's
 * Start. After a release liveAnswer is cleared, and after a correct answer destroyUnit reads
 * "DESTROY" for about 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class answerScript : MonoBehaviour
{
	static public string liveAnswer;
	static public string destroyUnit = "NORMAL";
	public GUITexture ans1;
	public string type;
	public AudioClip okSound;
	public AudioClip noSound;

	public virtual void Start()
	{
		destroyUnit = "NORMAL";
		liveAnswer = null;
	}

	public virtual void Update()
	{
		// Started every frame. While destroyUnit is "DESTROY", each run waits 0.2 s and then sets
		// it back.
		StartCoroutine_Auto(destroyMode());
		if (Input.GetMouseButtonUp(0)) {
			// Clearing is delayed, so every target can still read liveAnswer during this release
			// frame.
			StartCoroutine_Auto(liveAnswerRe());
		}
		if (ans1.HitTest(Input.mousePosition)) {
			// The type equals at most one of the five values, so at most one block applies. A null
			// or unlisted liveAnswer matches neither test and gives no feedback.
			if (Input.GetMouseButtonUp(0) && type == "no1") {
				if (liveAnswer == "no1") {
					OnCorrectAnswer();
				}
				if (liveAnswer == "no2" || liveAnswer == "no3" || liveAnswer == "no4" || liveAnswer == "no5") {
					OnWrongAnswer();
				}
			}
			if (Input.GetMouseButtonUp(0) && type == "no2") {
				if (liveAnswer == "no2") {
					OnCorrectAnswer();
				}
				if (liveAnswer == "no1" || liveAnswer == "no3" || liveAnswer == "no4" || liveAnswer == "no5") {
					OnWrongAnswer();
				}
			}
			if (Input.GetMouseButtonUp(0) && type == "no3") {
				if (liveAnswer == "no3") {
					OnCorrectAnswer();
				}
				if (liveAnswer == "no2" || liveAnswer == "no1" || liveAnswer == "no4" || liveAnswer == "no5") {
					OnWrongAnswer();
				}
			}
			if (Input.GetMouseButtonUp(0) && type == "no4") {
				if (liveAnswer == "no4") {
					OnCorrectAnswer();
				}
				if (liveAnswer == "no2" || liveAnswer == "no3" || liveAnswer == "no1" || liveAnswer == "no5") {
					OnWrongAnswer();
				}
			}
			if (Input.GetMouseButtonUp(0) && type == "no5") {
				if (liveAnswer == "no5") {
					OnCorrectAnswer();
				}
				if (liveAnswer == "no2" || liveAnswer == "no3" || liveAnswer == "no1" || liveAnswer == "no4") {
					OnWrongAnswer();
				}
			}
		}
	}

	public virtual void OnCorrectAnswer()
	{
		// Advances the shared page counter by one per correct answer.
		nextStep.nextPage += 1;
		GameObject.Find("great").animation.Play("drag_great");
		AudioSource.PlayClipAtPoint(okSound, new Vector3(0, 1, -45));
		destroyUnit = "DESTROY";
		Debug.Log("okok" + destroyUnit);
	}

	public virtual void OnWrongAnswer()
	{
		GameObject.Find("bad").animation.Play("drag_bad");
		AudioSource.PlayClipAtPoint(noSound, new Vector3(0, 1, -45));
		StoryControl.quizScore -= 1;
	}

	public virtual IEnumerator liveAnswerRe()
	{
		if (liveAnswer != null) {
			yield return new WaitForSeconds(0.02f);
			liveAnswer = null;
		}
	}

	public virtual IEnumerator destroyMode()
	{
		if (destroyUnit == "DESTROY") {
			yield return new WaitForSeconds(0.2f);
			destroyUnit = "NORMAL";
		}
	}
}

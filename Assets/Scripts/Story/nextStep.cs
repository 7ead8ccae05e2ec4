using UnityEngine;

/// <summary>
/// Quiz page counter. answerScript adds 1 for each correct drop.
/// </summary>
public class nextStep : MonoBehaviour {
	public static int nextPage;
}

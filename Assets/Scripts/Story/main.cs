using UnityEngine;

/// <summary>
/// Title menu script. StoryControl sets bgm when the story starts.
/// </summary>
public class main : MonoBehaviour {
	public static int bgm;
}

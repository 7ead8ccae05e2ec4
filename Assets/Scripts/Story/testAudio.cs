/*
 * Each left click toggles this object's audio source: at step 0 it pauses, at step 1 it plays.
 */
using UnityEngine;

public class testAudio : MonoBehaviour {
	public int step;
	public void Update () {
		
		if(Input.GetMouseButtonDown(0) && step == 0 ) {
			audio.Pause();
			step = 1;
		} else if(Input.GetMouseButtonDown(0) && step == 1 ) {
			audio.Play();
			step = 0;
		}
	}
}

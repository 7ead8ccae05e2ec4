/*
 * Loops this renderer's texture with swaps at 1.4 s (unit2), 1.8 (unit1), 2.6 (unit2), 4.4
 * (unit1), 6.1 (unit2) and 6.9 (unit1), then restarts with a 6.9-second cycle.
 */
using UnityEngine;

public class unitChange2_5 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		uTimer += Time.deltaTime;
		// The first swap waits 1.4 s from a zero timer, so unit1 shows first only if the material
		// starts with it.
		if(uTimer>1.4f && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>1.8f && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>2.6f && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>4.4f && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>6.1f && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>6.9f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Going back to 0 drops the frame's overshoot past 6.9.
			uTimer = 0;
		}
	}
}

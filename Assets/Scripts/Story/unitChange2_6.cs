/*
 * Loops this renderer's texture with swaps at 0.4 s (unit2), 1.4 (unit1), 2.1 (unit2), 3.4
 * (unit1), 6.3 (unit2) and 7.9 (unit1). It then restarts, so unit1 is held for 2.9 seconds before
 * the fifth swap.
 */
using UnityEngine;

public class unitChange2_6 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		// The steps test in order against the updated uStep, so one long frame can pass several of
		// them.
		uTimer += Time.deltaTime;
		if(uTimer>0.4f && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>1.4f && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>2.1f && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>3.4f && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>6.3f && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>7.9f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Going back to 0 drops the frame's overshoot past 7.9.
			uTimer = 0;
		}
	}
}

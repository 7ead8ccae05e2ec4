/*
 * Loops this renderer's texture with swaps at 0.2 s (unit2), 1 (unit1), 1.5 (unit2), 2.5 (unit1),
 * 3 (unit2) and 4.5 (unit1), then restarts with a 4.5-second cycle.
 */
using UnityEngine;

public class unitChange2_3 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		uTimer += Time.deltaTime;
		// Each check needs both the time and the matching uStep, so a frame fires at most the
		// steps whose times have already passed.
		if(uTimer>0.2f && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>1 && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>1.5f && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>2.5f && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>3 && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>4.5f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Going back to 0 drops the frame's overshoot past 4.5.
			uTimer = 0;
		}
	}
}

/*
 * Loops this renderer's texture with swaps at 1 s (unit2), 2 (unit1), 3 (unit2), 4 (unit1), 5.5
 * (unit2) and 9.5 (unit1). The cycle then restarts from 0, so unit2 is held for the last 4
 * seconds.
 */
using UnityEngine;

public class unitChange2_1 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		// Start does not reset uTimer, so the first cycle begins from its serialized value.
		uTimer += Time.deltaTime;
		if(uTimer>1 && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>2 && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>3 && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>4 && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>5.5f && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>9.5f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Resetting to 0 instead of subtracting 9.5 drops the frame's overshoot.
			uTimer = 0;
		}
	}
}

/*
 * Loops this renderer's texture with swaps at 0.5 s (unit2), 1.5 (unit1), 2.5 (unit2), 3.5
 * (unit1), 4 (unit2) and 8.5 (unit1). It then restarts, so the final unit2 is held for 4.5
 * seconds.
 */
using UnityEngine;

public class unitChange2_2 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		// Time accumulates every frame; the object has no pause switch.
		uTimer += Time.deltaTime;
		if(uTimer>0.5f && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>1.5f && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>2.5f && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>3.5f && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>4 && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>8.5f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Any overshoot past 8.5 is discarded when the timer goes back to 0.
			uTimer = 0;
		}
	}
}

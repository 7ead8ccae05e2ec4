/*
 * Loops this renderer's texture with swaps at 0.4 s (unit2), 1.3 (unit1), 2.4 (unit2), 2.9
 * (unit1), 3.7 (unit2) and 6.6 (unit1), then restarts. The final unit2 lasts 2.9 seconds.
 */
using UnityEngine;

public class unitChange2_4 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		// Start resets only uStep, so the first cycle begins from uTimer's serialized value.
		uTimer += Time.deltaTime;
		if(uTimer>0.4f && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>1.3f && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>2.4f && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>2.9f && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>3.7f && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>6.6f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Going back to 0 drops the frame's overshoot past 6.6.
			uTimer = 0;
		}
	}
}

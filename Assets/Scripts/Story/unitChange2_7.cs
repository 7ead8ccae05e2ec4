/*
 * Loops this renderer's texture with a swap every 0.4 s: unit2 at 0.4, unit1 at 0.8, and so on up
 * to unit1 at 2.4, after which the 2.4-second cycle restarts.
 */
using UnityEngine;

public class unitChange2_7 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		uTimer += Time.deltaTime;
		// Every threshold is a multiple of 0.4, so each step lasts 0.4 s apart from frame
		// overshoot.
		if(uTimer>0.4f && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>0.8f && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>1.2f && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>1.6f && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>2 && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>2.4f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Going back to 0 drops the overshoot, so cycles run slightly longer than 2.4 s.
			uTimer = 0;
		}
	}
}

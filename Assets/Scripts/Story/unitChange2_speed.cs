/*
 * Loops this renderer's texture with swaps at 0.4 s (unit2), 0.9 (unit1), 1.4 (unit2), 2 (unit1),
 * 3 (unit2) and 3.3 (unit1). It restarts at 5.2 s using a seventh step, with uStep running 0 to 6.
 */
using UnityEngine;

public class unitChange2_speed : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	
	public void Start () {
		uStep = 0;
	}

	public void Update () {
		uTimer += Time.deltaTime;
		if(uTimer>0.4f && uStep == 0){
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
		if(uTimer>0.9f && uStep == 1){
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}
		if(uTimer>1.4f && uStep == 2){
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}
		if(uTimer>2 && uStep == 3){
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}
		if(uTimer>3 && uStep == 4){
			renderer.material.mainTexture = unit2;
			uStep = 5;
		}
		if(uTimer>3.3f && uStep == 5){
			renderer.material.mainTexture = unit1;
			uStep = 6;
		}
		if(uTimer>5.2f && uStep == 6){
			// unit1 is already showing from step 5, so the span from 3.3 to 5.2 s is a pause
			// before the restart.
			renderer.material.mainTexture = unit1;
			uStep = 0;
			uTimer = 0;
		}
	}
}

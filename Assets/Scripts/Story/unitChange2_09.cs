/*
 * Loops this renderer's texture between unit1 and unit2 on a 6-second timeline, but only while the
 * shared static startMoveH is "GO". Swaps happen at 1, 3, 3.4, 4, 5 and 6 seconds, and the last
 * one restarts the cycle.
 */
using UnityEngine;

public class unitChange2_09 : MonoBehaviour {
	public Texture2D unit1;
	public Texture2D unit2;
	public float uTimer;
	public int uStep;
	public static string startMoveH = "STOP";
	
	public void Start () {
		uStep = 0;
		// The field is static and shared by every instance, so any instance's Start sets them all
		// back to STOP.
		startMoveH = "STOP";
	}

	public void Update () {
		if(startMoveH == "GO"){
			// While stopped, uTimer and uStep keep their values, so a later "GO" resumes
			// mid-cycle.
			uTimer += Time.deltaTime;
			// The checks run in order and see the updated uStep, so one long frame can pass
			// several steps at once.
			if(uTimer>1 && uStep == 0){
				renderer.material.mainTexture = unit2;
				uStep = 1;
			}
			if(uTimer>3 && uStep == 1){
				renderer.material.mainTexture = unit1;
				uStep = 2;
			}
			if(uTimer>3.4f && uStep == 2){
				renderer.material.mainTexture = unit2;
				uStep = 3;
			}
			if(uTimer>4&& uStep == 3){
				renderer.material.mainTexture = unit1;
				uStep = 4;
			}
			if(uTimer>5 && uStep == 4){
				renderer.material.mainTexture = unit2;
				uStep = 5;
			}
			if(uTimer>6 && uStep == 5){
				renderer.material.mainTexture = unit1;
				uStep = 0;
				uTimer = 0;
			}
		}
	}
}

/*
 * Runs a timed sequence on this object using aTimer and step. At 5 seconds it shows FirstTexture;
 * at 12 it shows SecondTexture, plays mageCube17_1 and hides mShadow; at 13.2 foot replaces unit.
 */
using UnityEngine;

public class changeMage : MonoBehaviour {
	public Transform   	mShadow;
	public float		aTimer;
	public int			step;
	public Texture2D 	FirstTexture;
	public Texture2D 	SecondTexture;
	
	public Transform   	unit;
	public Transform   	foot;
	

	
	public void Start() {
		// Resetting step restarts the sequence from its first threshold.
		step = 0;
	}
	
	public void Update () {
		if(aTimer < 15) aTimer += Time.deltaTime;
		
		if(aTimer > 5 && step == 0) {
			renderer.material.mainTexture = FirstTexture;
			step = 1;		
		}
		
		if(aTimer > 12 && step == 1) {
			renderer.material.mainTexture = SecondTexture;
			GameObject.Find("mageCube").animation.Play("mageCube17_1");
			mShadow.active = false;

			step = 2;		
		}
		
		if(aTimer > 13.2f && step == 2) {
			foot.active = true;
			unit.active = false;
			step = 3;		
		}
	}	
}

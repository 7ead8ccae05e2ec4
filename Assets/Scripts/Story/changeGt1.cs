/*
 * Swaps this object's material texture on a timed schedule. aTimer accumulates frame time and step
 * records the last swap, so each threshold's texture is applied at most once and only in order.
 */
using UnityEngine;

public class changeGt1 : MonoBehaviour {	
	public float	aTimer;
	public int		step;
	
	public Texture2D FirstTexture;
	public Texture2D SecondTexture;
	public Texture2D ThirdTexture;
	
	public void Start() {
		
	}
	
	public void Update () {
		// Accumulation stops once aTimer first reaches 21.
		if(aTimer < 21) aTimer += Time.deltaTime;
		
		if(aTimer > 16 && step == 0) {
			renderer.material.mainTexture = FirstTexture;
			step = 1;		
		}
		
		if(aTimer > 18 && step == 1) {
			renderer.material.mainTexture = SecondTexture;
			step = 2;		
		}
		
		if(aTimer > 20 && step == 2) {
			renderer.material.mainTexture = ThirdTexture;
			step = 3;		
		}
		
		if(aTimer > 1000 && step == 3) {
			renderer.material.mainTexture = SecondTexture;
			step = 4;		
		}

		if(aTimer > 2000 && step == 4) {
			renderer.material.mainTexture = ThirdTexture;
			step = 5;		
		}
	}	
}

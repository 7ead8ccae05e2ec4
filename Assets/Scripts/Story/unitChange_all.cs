/*
 * Loops a flicker on the material: firstChange alternates unit2 and unit1 after each of the first
 * six delays, waits Delay7, then clears aStep so Update starts it again. aStep keeps a single copy
 * running. With the defaults a pass lasts 0.9+0.9+0.4+0.5+0.8+2.5+1 = 7 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class unitChange_all : MonoBehaviour
{
		private	int 	aStep;

	public	Texture2D		unit1;
	public	Texture2D		unit2;
	public 	float			Delay1 = 0.9f;
	public 	float			Delay2 = 0.9f;
	public 	float			Delay3 = 0.4f;
	public 	float			Delay4 = 0.5f;
	public 	float			Delay5 = 0.8f;
	public 	float			Delay6 = 2.5f;
	public 	float			Delay7 = 1f;







	public virtual void Start ()    
	{
		aStep = 0;
	}






	public virtual void Update ()    
	{
		if(aStep == 0)
		{
			aStep = 1;
// Delays are read as each pass starts, so field changes apply from the next pass.
StartCoroutine(firstChange(Delay1,Delay2,Delay3,Delay4,Delay5,Delay6,Delay7));
		}
	}








	public	virtual IEnumerator  firstChange (float wait1, float wait2, float wait3, float wait4, float wait5, float wait6, float wait7)    
	{   
	
		yield return new WaitForSeconds(wait1);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds(wait2);
		renderer.material.mainTexture = unit1;
		yield return new WaitForSeconds(wait3);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds(wait4);
		renderer.material.mainTexture = unit1;
		yield return new WaitForSeconds(wait5);
		renderer.material.mainTexture = unit2;
		yield return new WaitForSeconds(wait6);
		renderer.material.mainTexture = unit1;
		
		yield return new WaitForSeconds(wait7);
		
aStep = 0;
	}
}

/*
 * Loops a flicker on the material: firstChange alternates unit2 and unit1 over six delays, shows
 * unit3 after Delay7, waits Delay8, then clears aStep so Update starts it again. With the defaults
 * a pass lasts 7.7 seconds; unit3 appears at 7.0 and stays through Delay8 and the next pass's
 * first 0.7, about 1.4 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class unitChange_all1 : MonoBehaviour
{
		private	int 	aStep;

	public	Texture2D		unit1;
	public	Texture2D		unit2;
	public	Texture2D		unit3;

	public 	float			Delay1 = 0.7f;
	public 	float			Delay2 = 0.8f;
	public 	float			Delay3 = 0.9f;
	public 	float			Delay4 = 1f;
	public 	float			Delay5 = 1.1f;
	public 	float			Delay6 = 1.2f;
	public 	float			Delay7 = 1.3f;
	public 	float			Delay8 = 0.7f;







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
StartCoroutine(firstChange(Delay1,Delay2,Delay3,Delay4,Delay5,Delay6,Delay7,Delay8));
		}
	}








	public	virtual  IEnumerator  firstChange (float wait1, float wait2, float wait3, float wait4, float wait5, float wait6, float wait7, float wait8)    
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
		renderer.material.mainTexture = unit3;
		
		yield return new WaitForSeconds(wait8);
		
aStep = 0;
	}
}

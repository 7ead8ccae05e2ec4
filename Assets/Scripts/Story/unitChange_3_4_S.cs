/*
 * Steps the material through unit2, unit1 and unit3 at set times from 0.4 to 5 seconds, then
 * resets and repeats; uStep lets each threshold fire once per cycle.
 */
using UnityEngine;

[System.Serializable]
public class unitChange_3_4_S : MonoBehaviour
{
	public Texture2D 	unit1;
	public Texture2D 	unit2;
	public Texture2D 	unit3;

	public 	float	  uTimer;
	public 	int	  uStep;










	public virtual void Start ()    
	{
		uStep = 0;
	}








	public virtual void Update ()    
	{
		// The timer only grows while below 10; the cycle resets it just past 5.
		if (!(uTimer>=10))	uTimer += Time.deltaTime;
	
		if (uTimer>0.4f  && uStep==0)
		{
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
	
		if (uTimer>1 && uStep==1)
		{
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}

		if (uTimer>1.5f && uStep==2)
		{
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}

		if (uTimer>2 && uStep==3)
		{
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}

		if (uTimer>2.5f && uStep==4)
		{
			renderer.material.mainTexture = unit3;
			uStep = 5;
		}

		if (uTimer>3 && uStep==5)
		{
			renderer.material.mainTexture = unit1;
			uStep = 6;
		}

		if (uTimer>4 && uStep==6)
		{
			renderer.material.mainTexture = unit3;
			uStep = 7;
		}

		if (uTimer>5 && uStep==7)
		{
			// unit3 is already showing from 4 seconds and stays after the reset until the 0.4
			// second step, so later cycles open on unit3.
			renderer.material.mainTexture = unit3;
			uStep = 0;
			uTimer = 0;
		}
	}
}

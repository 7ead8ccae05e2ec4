/*
 * Cycles the material through unit2, unit1, unit3 and back to unit1 on an 8.5 second timer, and
 * with each change plays a clip on the object named "T1": "8T3" with unit2, "8T2" with unit1,
 * "8T1" with unit3.
 */
using UnityEngine;

[System.Serializable]
public class unitChange_new : MonoBehaviour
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
		uTimer += Time.deltaTime;
	
		if (uTimer>1 && uStep==0)
		{
			renderer.material.mainTexture = unit2;
				GameObject.Find("T1").animation.Play("8T3");
			uStep = 1;
		}
	
		if (uTimer>3 && uStep==1)
		{
			renderer.material.mainTexture = unit1;
				GameObject.Find("T1").animation.Play("8T2");
			uStep = 2;
		}

		if (uTimer>5 && uStep==2)
		{
			renderer.material.mainTexture = unit2;
				GameObject.Find("T1").animation.Play("8T3");
			uStep = 3;
		}

		// Shares the 5 second threshold with the step before, so both run in one frame, with unit1
		// and the "8T2" call coming last.
		if (uTimer>5 && uStep==3)
		{
			renderer.material.mainTexture = unit1;
				GameObject.Find("T1").animation.Play("8T2");
			uStep = 4;
		}

		if (uTimer>5.5f && uStep==4)
		{
			renderer.material.mainTexture = unit3;
				GameObject.Find("T1").animation.Play("8T1");
			uStep = 5;
		}

		if (uTimer>8.5f && uStep==5)
		{
			renderer.material.mainTexture = unit1;
				GameObject.Find("T1").animation.Play("8T2");
			uStep = 0;
			uTimer = 0;
		}
	}
}

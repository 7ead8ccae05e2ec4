/*
 * Cycles the material through unit2, unit1, unit3 and back to unit1 on a timer, repeating every
 * 8.5 seconds; uStep makes each threshold fire once per cycle.
 */
using UnityEngine;

[System.Serializable]
public class unitChange_3_1 : MonoBehaviour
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
			uStep = 1;
		}
	
		if (uTimer>3 && uStep==1)
		{
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}

		// This and the next check share the 5 second threshold and run in order, so both fire in
		// one frame and unit1 is left showing.
		if (uTimer>5 && uStep==2)
		{
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}

		if (uTimer>5 && uStep==3)
		{
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}

		if (uTimer>5.5f && uStep==4)
		{
			renderer.material.mainTexture = unit3;
			uStep = 5;
		}

		if (uTimer>8.5f && uStep==5)
		{
			renderer.material.mainTexture = unit1;
			uStep = 0;
			uTimer = 0;
		}
	}
}

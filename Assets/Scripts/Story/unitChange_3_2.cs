/*
 * Swaps the material texture on a timer: unit2 at 2 and 3 seconds with unit1 between, unit3 at 5,
 * unit1 at 7.5, when timer and uStep reset to repeat. uStep makes each threshold fire once per
 * cycle.
 */
using UnityEngine;

[System.Serializable]
public class unitChange_3_2 : MonoBehaviour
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
	
		if (uTimer>2 && uStep==0)
		{
			renderer.material.mainTexture = unit2;
			uStep = 1;
		}
	
		if (uTimer>2.5f && uStep==1)
		{
			renderer.material.mainTexture = unit1;
			uStep = 2;
		}

		if (uTimer>3 && uStep==2)
		{
			renderer.material.mainTexture = unit2;
			uStep = 3;
		}

		if (uTimer>4 && uStep==3)
		{
			renderer.material.mainTexture = unit1;
			uStep = 4;
		}

		if (uTimer>5 && uStep==4)
		{
			renderer.material.mainTexture = unit3;
			uStep = 5;
		}

		if (uTimer>7.5f && uStep==5)
		{
			renderer.material.mainTexture = unit1;
			uStep = 0;
			uTimer = 0;
		}
	}
}

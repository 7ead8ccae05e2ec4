/*
 * Shows unit2 after 1 second, unit3 after 2 and unit1 after 5, then resets timer and uStep so the
 * cycle repeats.
 */
using UnityEngine;

[System.Serializable]
public class unitChange_3_3 : MonoBehaviour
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
	
	
		if (uTimer>2 && uStep==1)
		{
			renderer.material.mainTexture = unit3;
			uStep = 2;
		}

	
		if (uTimer>5 && uStep==2)
		{
			renderer.material.mainTexture = unit1;
			uStep = 0;
			// Resetting to 0 drops any overshoot past 5 seconds.
			uTimer = 0;
		}
	}
}

/*
 * Sets wheel.wheelA to STOP and, when run as a coroutine, activates touchDog 1.8 seconds later.
 */
using UnityEngine;
using System.Collections;

public class horseCarCube : MonoBehaviour 
{
	public GameObject touchDog;

	
	public IEnumerator wheelStop()
	{
		wheel.wheelA = "STOP";
		yield return new WaitForSeconds(1.8f);
		touchDog.gameObject.SetActiveRecursively(true);
	}
}

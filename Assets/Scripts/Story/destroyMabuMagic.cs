/*
 * Removes its own game object 1.5 seconds after it starts.
 */
using UnityEngine;
using System.Collections;

public class destroyMabuMagic : MonoBehaviour {
	
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(1.5f);
		Destroy(gameObject);
	}
}

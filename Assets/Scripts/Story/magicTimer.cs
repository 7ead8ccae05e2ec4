/*
 * Each frame starts another coroutine that sets transform.active to false 1.5 seconds later.
 */
using UnityEngine;
using System.Collections;

public class magicTimer : MonoBehaviour {	
		public IEnumerator timer()
		{
			yield return new WaitForSeconds(1.5f);
			gameObject.transform.active = false;
		}
		public void Update()
		{
			StartCoroutine(timer());
		}
		
}

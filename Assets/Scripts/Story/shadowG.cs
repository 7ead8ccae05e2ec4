/*
 * Each frame closes Time.deltaTime*20 of the gap to shdowGPosition, about a third at 60 fps.
 */
using UnityEngine;

public class shadowG : MonoBehaviour {
	public void Update () {

		GameObject aTarget = GameObject.Find("shdowGPosition");
		transform.position = Vector3.Lerp(transform.position, aTarget.transform.position, Time.deltaTime*20);	

	}
}

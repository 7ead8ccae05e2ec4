/*
 * Each frame closes Time.deltaTime*20 of the gap to shdowAPosition, about a third at 60 fps.
 */
using UnityEngine;

public class shadowA : MonoBehaviour {
	public void Update () {

		GameObject aTarget = GameObject.Find("shdowAPosition");
		transform.position = Vector3.Lerp(transform.position, aTarget.transform.position, Time.deltaTime*20);	

	}
}

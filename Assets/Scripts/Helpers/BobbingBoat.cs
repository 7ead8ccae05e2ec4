/*
 * Each frame, sets the object's world height on a cosine wave and tilts it on two sine waves, so
 * it rocks in place.
 */
using UnityEngine;

public class BobbingBoat : MonoBehaviour
{
	// Bob up and down, world-space style.
	void Update () {
		Vector3	worldPos = transform.position;
		// Height swings between -0.21 and -0.09 around -0.15, repeating about every 6.3 seconds.
		worldPos.y = Mathf.Cos( Time.time ) * 0.06f - 0.15f;
		transform.position = worldPos;

		Vector3	euler = transform.eulerAngles;
		euler.x = Mathf.Sin( Time.time ) * 5.0f;
		euler.z = Mathf.Sin( Time.time * 0.8f ) * 5.0f;
		transform.eulerAngles = euler;
	}
}

/*
 * Drives this object's animation and the one on the object named "wheel-mini" from two static
 * command strings. "ON" starts the forward or reverse clips, and "STOP" stops both.
 */
using UnityEngine;

public class wheel : MonoBehaviour {
	public static string wheelA = "STOP";
	public static string wheelB = "STOP";

	public void Update () {
		if(wheelA == "ON"){
			animation.Play("wheel4_1");
			GameObject.Find("wheel-mini").animation.Play("wheel4_mini");
			// Moving to "ON2" makes Play fire once instead of restarting the clip every frame.
			wheelA = "ON2";
			}
		else if(wheelA == "STOP"){
			// Stop is called again on every frame that wheelA stays "STOP".
			animation.Stop();
			GameObject.Find("wheel-mini").animation.Stop();
			}
		
		if(wheelB == "ON"){
			animation.Play("wheel4_1_re");
			GameObject.Find("wheel-mini").animation.Play("wheel4_mini_re");
			wheelB = "ON2";
			}
		else if(wheelA == "STOP"){
			animation.Stop();
			GameObject.Find("wheel-mini").animation.Stop();
			}
	}
}

/*
 * aniCombo plays mouseMan4_1 on the object named mBody.
 */
using UnityEngine;

public class mouseAniCombo : MonoBehaviour
{ 
	public void aniCombo()
	{
		GameObject.Find("mBody").animation.Play("mouseMan4_1");
	}
}

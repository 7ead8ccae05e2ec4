/*
 * Plays aniString1 on target1 and aniString2 on target2 whenever mouseAni is called.
 */
using UnityEngine;

[System.Serializable]
public class mouse_ani : MonoBehaviour {

	public GameObject target1;
	public GameObject target2;

	public string aniString1;
	public string aniString2;

	public void mouseAni (){
	
		target1.animation.Play (aniString1);
		target2.animation.Play (aniString2);
	}

}
